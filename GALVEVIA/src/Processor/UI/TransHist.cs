/*
 * Turns a supplied WinForms form into a transaction-history query screen. The constructor fills
 * each public control property with the form's control of the same name, found by recursive
 * search. It then turns on double buffering, attaches event handlers, runs the form's InitGrid
 * method if there is one, and prepares the shared DBManagement instance. Query checks the date
 * range and then calls GetData, which runs a query built from the trimmed filter texts and binds
 * the result to the grid. Properties must be bound before Init and CreateEvent run, because both
 * use the controls directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GALVEVIA.Processor.UI
{
    internal class TransHist
    {
        /// <summary>
        /// Host form from the constructor; it owns the message boxes, shows the cursor changes and
        /// is closed by the cancel button.
        /// </summary>
        private Form mForm = null;

        public MyControl.OrderDateTImePicker odtOrderDate { get; set; }
        public MyControl.WPFTextBox txtEqpID { get; set; }
        public MyControl.WPFTextBox txtLotID { get; set; }
        public MyControl.WPFTextBox txtTrayID { get; set; }
        public MyControl.WPFTextBox txtProductID { get; set; }
        public DataGridView grdData { get; set; }
        public Button btnQuery { get; set; }
        public Button btnCancel { get; set; }

        internal TransHist(Form pForm)
        {
            mForm = pForm;

            // DBManagement is shared, so its connection is closed only when none of the four named
            // forms is still among the main form's controls.
            mForm.FormClosing += (object sender, FormClosingEventArgs e) => 
            {
                if (LogicManagement.Instance.MainForm.Controls.OfType<Form>().Where(_frm => _frm.Name == "FrmInspectionHist" || _frm.Name == "FrmSetReviewInfo" || _frm.Name == "FrmUserRegistration" || _frm.Name == "FrmSetDispatch").Count() <= 0)
                {
                    DBManagement.Instance.Close();
                }
            };

            // Matching is by name, so every property needs a control whose Name equals the
            // property name; a property with no match stays null and later use of it throws.
            foreach (var _prop in GetType().GetProperties())
            {
                var _ctrls = pForm?.Controls.Find(_prop.Name, true);
                if (_ctrls?.Length > 0)
                {
                    // If several controls share the name, the first one found is used.
                    _prop.SetValue(this, _ctrls.First(), null);
                    ExternalMethods.DoubleBuffered(_ctrls.First(), true);
                }
            }

            ExternalMethods.DoubleBuffered(pForm, true);
            Init();
            CreateEvent();
            // InitGrid is looked up as a public method with no parameters; a form without it is
            // skipped silently.
            var _invoke = pForm.GetType().GetMethod("InitGrid");
            if (_invoke != null)
            {
                _invoke.Invoke(pForm, null);
            }
            _invoke = null;

            // Database setup runs last, after the controls and handlers are in place.
            DBManagement.Instance.Init();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Both strings are parsed again for each check; a negative span means the end
                // comes before the start.
                if ((DateTime.Parse(odtOrderDate.ToDateTime) - DateTime.Parse(odtOrderDate.FromDateTime)).TotalMinutes < 0)
                {
                    ExternalMethods.ShowMessageBox(mForm, "Enter the start and end of the period correctly.", "Error", 0, MessageBoxIcon.Hand, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    return;
                }
                else if ((DateTime.Parse(odtOrderDate.ToDateTime) - DateTime.Parse(odtOrderDate.FromDateTime)).TotalDays > 31)
                {
                    ExternalMethods.ShowMessageBox(mForm, "The inquiry period cannot exceed 31 days.", "Error", 0, MessageBoxIcon.Hand, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The raw date strings are passed on unchanged, not the parsed values.
                GetData(txtEqpID.Text.Trim(), txtLotID.Text.Trim(), txtTrayID.Text.Trim(), txtProductID.Text.Trim(), odtOrderDate.FromDateTime, odtOrderDate.ToDateTime);
            }
            catch (SqlException ex)
            {
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Hand, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                // GetData handles its own errors, so this mainly catches DateTime.Parse failing on
                // a badly formed date string.
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Hand, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
        }

        private void CreateEvent()
        {
            btnQuery.Click += new EventHandler(btnQuery_Click);
            btnCancel.Click += (object sender, EventArgs e) => { mForm.Close(); };

            // Enter calls PerformClick on the query button, so keyboard queries go through the
            // same date checks as a mouse click.
            txtEqpID.KeyDown += (object sender, KeyEventArgs e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnQuery.PerformClick();
                }
            };
            txtLotID.KeyDown += (object sender, KeyEventArgs e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnQuery.PerformClick();
                }
            };
            txtTrayID.KeyDown += (object sender, KeyEventArgs e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnQuery.PerformClick();
                }
            };
            txtProductID.KeyDown += (object sender, KeyEventArgs e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnQuery.PerformClick();
                }
            };
        }

        private void GetData(string pEqpID, string pLotID, string pTrayID, string pProductID, string pFrom, string pTo)
        {
            try
            {
                // The wait cursor is set on both the main form and this form, and every exit path
                // below puts both back to default.
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;

                grdData.DataSource = DBManagement.Instance.GetData(MyData.Queries.SelectTransHist(pEqpID, pLotID, pTrayID, pProductID, pFrom, pTo), 0);
                // Selecting a cell is only safe when the grid has at least one row; indexing an
                // empty grid would throw.
                if (grdData.RowCount > 0)
                {
                    grdData[0, 0].Selected = true;
                }
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
            }
            catch (SqlException ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Hand, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Hand, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Requires the five controls to be bound already and applies double buffering to them.
        /// </summary>
        private void Init()
        {
            ExternalMethods.DoubleBuffered(txtEqpID, true);
            ExternalMethods.DoubleBuffered(txtProductID, true);
            ExternalMethods.DoubleBuffered(btnQuery, true);
            ExternalMethods.DoubleBuffered(btnCancel, true);
            ExternalMethods.DoubleBuffered(grdData, true);
        }
    }
}
