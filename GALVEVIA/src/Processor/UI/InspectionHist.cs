/*
 * Drives an inspection history window: it binds a form's controls, queries inspection rows for a
 * checked period and filters, and loads the selected row's message into ProductManagement. The
 * constructor binds controls by name, then runs Init, CreateEvent, the form's optional InitGrid
 * and DBManagement.Init in that order. A query resets mCurRow and rebinds the grid, and the first
 * row is then selected. The field mCurRow, shared by GetData and the selection handler, keeps a
 * row from being loaded twice in a row. Closing the form closes the database unless one of four
 * named forms is still open on the main form.
 */
using GALVEVIA.MyControl;
using GALVEVIA.MyData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GALVEVIA.Processor.UI
{
    internal class InspectionHist
    {
        #region Controls
        private Form mForm = null;
        public OrderDateTImePicker odtOrderDate { get; set; }
        public WPFTextBox txtEqpID { get; set; }
        public WPFTextBox txtProductID { get; set; }
        public WPFTextBox txtLotID { get; set; }
        public WPFTextBox txtTrayID { get; set; }
        public Button btnQuery { get; set; }
        public Button btnCancel { get; set; }
        public DataGridView grdData { get; set; }
        public Label lblTotCount { get; set; }
        #endregion
        #region Variables
        #endregion

        internal InspectionHist(Form pForm)
        {
            mForm = pForm;
            // The database is closed only when none of FrmSetReviewInfo, FrmUserRegistration,
            // FrmTransHist or FrmSetDispatch is among the main form's child controls.
            mForm.FormClosing += (sender, e) =>
            {
                if (LogicManagement.Instance.MainForm.Controls.OfType<Form>()
                    .Where(_frm => _frm.Name == "FrmSetReviewInfo" || _frm.Name == "FrmUserRegistration" ||
                    _frm.Name == "FrmTransHist" || _frm.Name == "FrmSetDispatch").Count() <= 0)
                {
                    DBManagement.Instance.Close();
                }
            };
            // Each public property is filled with the first control of the same name, searched
            // through all nested controls; a property with no match stays null, yet Init and
            // CreateEvent use these controls directly, so every one must exist on the form.
            foreach (PropertyInfo item in GetType().GetProperties())
            {
                Control[] ctrls = pForm?.Controls.Find(item.Name, true);
                if (ctrls != null && ctrls.Length > 0)
                {
                    item.SetValue(this, ctrls.First());
                    ExternalMethods.DoubleBuffered(ctrls.First(), true);
                }
            }
            ExternalMethods.DoubleBuffered(pForm, true);
            Init();
            CreateEvent();
            // InitGrid is an optional public, parameterless method on the form; it runs after the
            // handlers are attached.
            MethodInfo form_init = pForm.GetType().GetMethod("InitGrid");
            if (form_init != null)
                form_init.Invoke(pForm, null);
            form_init = null;
            DBManagement.Instance.Init();
        }
        /// <summary>
        /// Validates the period, clears any loaded product, then queries with trimmed filter texts.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A To before From gives negative minutes, e.g. From 10:00 and To 09:59 gives -1,
            // which is rejected.
            if ((DateTime.Parse(odtOrderDate.ToDateTime) - DateTime.Parse(odtOrderDate.FromDateTime)).TotalMinutes < 0)
            {
                ExternalMethods.ShowMessageBox(mForm, "Enter the start and end of the period correctly.", "Error", 0, MessageBoxIcon.Error);
                return;
            }
            // Exactly 31 days passes, but 31 days and one minute gives TotalDays above 31 and is
            // rejected.
            if ((DateTime.Parse(odtOrderDate.ToDateTime) - DateTime.Parse(odtOrderDate.FromDateTime)).TotalDays > 31)
            {
                ExternalMethods.ShowMessageBox(mForm, "The inquiry period cannot exceed 31 days.", "Error", 0, MessageBoxIcon.Error);
                return;
            }
            ProductManagement.Instance.Clear();
            ExternalMethods.InvokeInvalidate(Manager.Instance.MainForm);
            string eqp_id = txtEqpID.Text.Trim();
            string lot_id = txtLotID.Text.Trim();
            string tray_id = txtTrayID.Text.Trim();
            string product_id = txtProductID.Text.Trim();
            GetData(odtOrderDate.FromDateTime, odtOrderDate.ToDateTime, eqp_id, lot_id, tray_id, product_id);
        }
        /// <summary>
        /// Index of the row last loaded; -1 means none, so any selection loads.
        /// </summary>
        private int mCurRow = -1;
        private void grdData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Reselecting the row already loaded does nothing.
                if (grdData.RowCount > 0 && grdData.SelectedRows != null && grdData.SelectedRows.Count > 0 && mCurRow != grdData.SelectedRows[0].Index)
                {
                    Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                    mForm.Cursor = Cursors.WaitCursor;
                    // Set before Create, so if Create throws the same row won't retry until
                    // another row is chosen.
                    mCurRow = grdData.SelectedRows[0].Index;
                    ProductManagement.Instance.Create(grdData["message", mCurRow].Value.ToString());
                    // Blocks the UI thread, polling every millisecond, until
                    // ProductManagement.IsProcessing drops to zero.
                    Task.Run(() =>
                    {
                        while (Interlocked.Read(ref ProductManagement.Instance.IsProcessing) > 0)
                            Thread.Sleep(1);
                    }).Wait();
                    // Any non-null exception in result counts as failure; only the first one's
                    // message is shown.
                    IEnumerable<Exception> final_result = ProductManagement.Instance.result.Where(_e => _e != null);
                    if (final_result?.Count() > 0)
                    {
                        ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, final_result.First().Message, "Error", 0, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Builds the state from the row's eqp_id, e.g. "E01" gives "E01_NAS:Y".
                        LogicManagement.Instance.UpdateConnectState($"{grdData["eqp_id", mCurRow].Value.ToString()}_NAS:Y");
                        Manager.Instance.MainForm.Invalidate();
                    }
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    mForm.Cursor = Cursors.Default;
                }
            }
            catch (Exception error)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, error.Message, "Error", 0, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Wires the query, cancel and grid selection events; Enter in any of the four filter boxes
        /// runs the query as a click.
        /// </summary>
        private void CreateEvent()
        {
            btnQuery.Click += new EventHandler(btnQuery_Click);
            btnCancel.Click += (_sender, _e) =>
            {
                mForm.Close();
            };
            grdData.SelectionChanged += new EventHandler(grdData_SelectionChanged);
            txtEqpID.KeyDown += (_sender, _e) =>
            {
                if (_e.KeyCode == Keys.Enter)
                    btnQuery.PerformClick();
            };
            txtProductID.KeyDown += (_sender, _e) =>
            {
                if (_e.KeyCode == Keys.Enter)
                    btnQuery.PerformClick();
            };
            txtLotID.KeyDown += (_sender, _e) =>
            {
                if (_e.KeyCode == Keys.Enter)
                    btnQuery.PerformClick();
            };
            txtTrayID.KeyDown += (_sender, _e) =>
            {
                if (_e.KeyCode == Keys.Enter)
                    btnQuery.PerformClick();
            };
        }
        /// <summary>
        /// Loads the grid from Queries.SelectInspHist and updates the count; both catch blocks
        /// reset cursors and show the message.
        /// </summary>
        private void GetData(string pFromTime, string pToTime, string pEqpID, string pLotID, string pTrayID, string pProductID)
        {
            try
            {
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;
                // Resetting mCurRow lets the first row load even when it has the same index as the
                // previous selection.
                mCurRow = -1;
                // The handler is detached so rebinding DataSource doesn't load products while the
                // grid repopulates.
                grdData.SelectionChanged -= new EventHandler(grdData_SelectionChanged);
                grdData.SelectionChanged -= new EventHandler(grdData_SelectionChanged);
                grdData.DataSource = DBManagement.Instance.GetData(Queries.SelectInspHist(pEqpID, pFromTime, pToTime, pLotID, pTrayID, pProductID), 0);
                // The format adds thousands separators, e.g. 12345 rows gives "Total Count :
                // 12,345".
                lblTotCount.Text = $"Total Count : {grdData.RowCount:#,##0}";
                // Reattached before the selection below so that selection reaches
                // grdData_SelectionChanged.
                grdData.SelectionChanged += new EventHandler(grdData_SelectionChanged);
                grdData.ClearSelection();
                // An empty result leaves nothing selected and no product loaded.
                if (grdData.RowCount > 0)
                    grdData["insp_time", 0].Selected = true;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, e.Message, "Error", 0, MessageBoxIcon.Error);
            }
            catch (Exception error)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, error.Message, "Error", 0, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Turns on double buffering for the filter box, its parent and both buttons, beyond what
        /// the constructor's loop set.
        /// </summary>
        private void Init()
        {
            ExternalMethods.DoubleBuffered(txtEqpID, true);
            ExternalMethods.DoubleBuffered(txtProductID, true);
            ExternalMethods.DoubleBuffered(txtEqpID.Parent, true);
            ExternalMethods.DoubleBuffered(btnQuery, true);
            ExternalMethods.DoubleBuffered(btnCancel, true);
        }
    }
}
