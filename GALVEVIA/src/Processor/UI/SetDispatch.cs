/*
 * Runs a dispatch settings screen whose controls live on a host form. The constructor binds each
 * public property to the host control with the same name, wires the handlers and loads the
 * equipment and review PC lists from the database. Selecting an equipment row loads its dispatch
 * list. Add and Remove then stage changes only in that grid: a null Tag marks a new row, a hidden
 * row marks a pending removal, and an enabled Apply button marks unsaved work. Every write
 * (equipment, review PC or dispatch change) needs an admin login, is sent to the host as a request
 * message, and is copied into the grids only after the reply carries a success code. The mCurRow
 * array records which row of each list is loaded into the edit boxes, and the selection handlers,
 * refresh methods and delete paths all read and reset it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GALVEVIA.MyData;

namespace GALVEVIA.Processor.UI
{
    public class SetDispatch
    {
        /// <summary>
        /// Host form that owns the bound controls. It is also the owner of message boxes and login
        /// dialogs, and its cursor is switched during database and host work.
        /// </summary>
        private Form mForm;

        /// <summary>
        /// Each public property is filled in the constructor from the host control with the same
        /// name, so renaming either side breaks the binding. The handlers use these properties
        /// without null checks, so every one of them needs a matching control.
        /// </summary>
        public GroupBox gbxEqp { get; set; }
        public MyControl.WPFTextBox txtEqpID { get; set; }
        public MyControl.WPFTextBox txtImagePath { get; set; }
        public MyControl.WPFTextBox txtEqpMemo { get; set; }
        public Button btnEqpAddUpdate { get; set; }
        public Button btnEqpDelete { get; set; }
        //
        public GroupBox gbxRpc { get; set; }
        public MyControl.WPFTextBox txtRPCIP { get; set; }
        public MyControl.WPFTextBox txtRPCID { get; set; }
        public MyControl.WPFTextBox txtRPCMemo { get; set; }
        public Button btnRpcAddUpdate { get; set; }
        public Button btnRpcDelete { get; set; }
        public Button btnRefreshEqp { get; set; }
        /// <summary>
        /// Equipment grid, read and written by the column names eqp_id, ftp_path and comment.
        /// </summary>
        public DataGridView grdEqp { get; set; }
        /// <summary>
        /// Dispatch grid for the loaded equipment, read by review_pc_ip and id. The Tag of each
        /// review_pc_ip cell holds the value last confirmed by the database or host.
        /// </summary>
        public DataGridView grdDispatching { get; set; }

        public Label lblDispatchingDesc { get; set; }
        public Button btnAddRpcTpDsp { get; set; }
        public Button btnRemoveRPCFrDsp { get; set; }
        public Button btnRefreshRpc { get; set; }
        /// <summary>
        /// Review PC grid, read by review_pc_ip, id and comment. Rows whose IP appears in the
        /// dispatch grid are drawn in lime.
        /// </summary>
        public DataGridView grdRPC { get; set; }
        /// <summary>
        /// IsExit and the closing handler read this button's Enabled state, so every path that
        /// changes the dispatch grid also sets it.
        /// </summary>
        public Button btnApply { get; set; }
        public Button btnCancel { get; set; }

        /// <summary>
        /// Index 0 belongs to grdEqp and index 1 to grdRPC. Both start at -1, meaning no row is
        /// loaded into the edit boxes.
        /// </summary>
        private int[] mCurRow = { -1, -1 };
        //
        internal SetDispatch(Form pForm)
        {
            // The form is stored first because the closing handler and every later method read it.
            this.mForm = pForm;
            //
            mForm.FormClosing += (sender, e) =>
            {
                // Apply stays enabled only while the dispatch list differs from what the host last
                // confirmed, so it doubles as the "unsaved changes" flag. Closing is cancelled
                // only when the user answers No to leaving without saving.
                if (btnApply.Enabled && IsExit() == DialogResult.No)
                {
                    // Cancelling keeps the form open with its staged dispatch edits and the
                    // enabled Apply button intact.
                    e.Cancel = true;
                    return;
                }
                e.Cancel = false;
                // The shared database connection is closed only when none of the named forms is
                // still hosted in the main form, because those forms may still be using it.
                if (LogicManagement.Instance.MainForm.Controls.OfType<Form>().Where(_frm => _frm.Name == "FrmInspectionHist" || _frm.Name == "FrmSetReviewInfo" || _frm.Name == "FrmUserRegistration" || _frm.Name == "FrmTransHist").Count() <= 0)
                {
                    // Pairs with the DBManagement.Instance.Init call made later in the
                    // constructor.
                    DBManagement.Instance.Close();
                }
            };
            //
            foreach (PropertyInfo item in GetType().GetProperties())
            {
                // Passing true to Find searches every nested container, so a control inside a
                // group box or panel is still found. When several controls share a name, the first
                // one is used.
                Control[] ctrls = pForm?.Controls.Find(item.Name, true);
                if (ctrls != null && ctrls.Length > 0)
                {
                    // SetValue throws ArgumentException when the found control is not of the
                    // property's declared type, so each name must map to a control of that type.
                    item.SetValue(this, ctrls.First(), null);
                    ExternalMethods.DoubleBuffered(ctrls.First(), true);
                }
            }
            ExternalMethods.DoubleBuffered(pForm, true);
            //
            CreateEvent();
            // InitGrid is called by name and only if the form defines it. It must set up the grid
            // columns before any rows are loaded.
            MethodInfo info = pForm.GetType().GetMethod("InitGrid");
            // GetMethod(string) finds only a public method and throws AmbiguousMatchException if
            // the name is overloaded. Invoke with null arguments requires InitGrid to take no
            // parameters.
            if (info != null)
            {
                info.Invoke(pForm, null);
            }
            info = null;
            // Must run before Init, because Init's first loads query the database.
            DBManagement.Instance.Init();
            // Apply starts disabled and grey because no dispatch change exists yet.
            ExternalMethods.Disable(btnApply);
            ExternalMethods.SetBackColor(btnApply, Color.FromArgb(89, 89, 89));
            //
            Init();
        }
        //
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Stays empty when no row is hidden, which the check below treats as no removals.
            string removeRPCs = string.Empty;
            //
            IEnumerable<DataGridViewRow> rows = grdDispatching.Rows.OfType<DataGridViewRow>().Where(_row => !_row.Visible);
            // Hidden rows are the staged removals. Only a confirmed row, one with a Tag, is ever
            // hidden by the Remove button.
            if (rows.Count() > 0)
            {
                // Each removed IP is wrapped in single quotes and the results are joined by
                // commas. Example: hidden rows A and B give 'A','B'.
                removeRPCs = "'" + string.Join("','", rows.Select(_row => _row.Cells["review_pc_ip"].Value.ToString())) + "'";
            }
            //
            string addRPCs = string.Empty;
            // Visible rows without a Tag are the staged additions. Visible rows that have a Tag go
            // into neither list.
            rows = grdDispatching.Rows.OfType<DataGridViewRow>().Where(_row => _row.Visible && _row.Cells["review_pc_ip"].Tag == null);
            if (rows.Count() > 0)
            {
                // Additions are joined by commas without quotes, so new rows X and Y give X,Y.
                // When both lists are empty, no request is sent and Apply keeps its state.
                addRPCs = string.Join(",", rows.Select(_row => _row.Cells["review_pc_ip"].Value.ToString()));
            }
            //
            if ((removeRPCs.Length > 0 || addRPCs.Length > 0) && mCurRow[0] >= 0)
            {   //Dispatching RPC 정보가 변경되었으면
                // The change is sent for the equipment row remembered in mCurRow[0], not for the
                // text in the equipment ID box. With no equipment loaded there is none to send.
                ExecuteDispatchingRule(grdEqp["eqp_id", mCurRow[0]].Value.ToString(), removeRPCs, addRPCs);
            }
            else { /*그외는 변경없이 종료*/ }
        }

        /// <summary>
        /// Draws a one-pixel light grey border just inside the grid's client edges.
        /// </summary>
        private void grid_Paint(object sender, PaintEventArgs e)
        {
            // The pen is disposed when the block ends, each time the grid paints.
            using (Pen pen = new Pen(Color.FromArgb(192, 192, 192), 1))
            {
                // A one-pixel rectangle covers its width plus one pixel, so Width - 1 keeps the
                // right and bottom lines inside the control. A grid 200 px wide gets vertical
                // lines at x = 0 and x = 199.
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, ((DataGridView)sender).Width - 1, ((DataGridView)sender).Height - 1));
            }
        }
        //
        private void grdEqp_SelectionChanged(object sender, EventArgs e)
        {
            // mCurRow[0] holds the last equipment row that was loaded. Reloading runs only when
            // the selected index differs from it, so code that wants to force a reload of the same
            // index first sets it to -1.
            if (grdEqp.RowCount > 0 && grdEqp.SelectedRows != null && grdEqp.SelectedRows.Count > 0)
            {
                if (mCurRow[0] != grdEqp.SelectedRows[0].Index)
                {
                    // Both the main form and the host form show the wait cursor while the dispatch
                    // list is read. They are reset at the end of this block only.
                    Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                    mForm.Cursor = Cursors.WaitCursor;
                    //
                    mCurRow[0] = grdEqp.SelectedRows[0].Index;
                    // The edit boxes are filled from the grid row, not read again from the
                    // database.
                    txtEqpID.Text = grdEqp["eqp_id", mCurRow[0]].Value.ToString();
                    txtImagePath.Text = grdEqp["ftp_path", mCurRow[0]].Value.ToString();
                    txtEqpMemo.Text = grdEqp["comment", mCurRow[0]].Value.ToString();
                    // The label shows the equipment ID on its first line, above the fixed caption.
                    lblDispatchingDesc.Text = $"{txtEqpID.Text}\r\nDispatching Review PC";
                    //
                    btnEqpAddUpdate.Text = "Update";
                    // Reloading the dispatch list discards any unapplied additions or removals for
                    // the previously selected equipment.
                    GetDispatching(grdEqp["eqp_id", mCurRow[0]].Value.ToString());
                    //
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    // GetDispatching also clears the review PC highlights and relights those in
                    // the new list, and it disables Apply.
                    mForm.Cursor = Cursors.Default;
                }
            }
        }
        //
        private void grdRPC_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing happens when the grid is empty or has no selected row, as during
            // ClearSelection in the refresh methods.
            if (grdRPC.RowCount > 0 && grdRPC.SelectedRows != null && grdRPC.SelectedRows.Count > 0)
            {
                // mCurRow[1] plays the same role for the review PC grid. A value of -1 means no
                // row has been loaded.
                if (mCurRow[1] != grdRPC.SelectedRows[0].Index)
                {
                    // Recorded before the boxes are filled, because the Add-to-dispatch button
                    // reads the review PC from this index.
                    mCurRow[1] = grdRPC.SelectedRows[0].Index;
                    //
                    txtRPCID.Text = grdRPC["id", mCurRow[1]].Value.ToString();
                    txtRPCIP.Text = grdRPC["review_pc_ip", mCurRow[1]].Value.ToString();
                    // The caption is then switched to Update because the boxes now hold an
                    // existing review PC. Delete checks that caption.
                    txtRPCMemo.Text = grdRPC["comment", mCurRow[1]].Value.ToString();
                    //
                    btnRpcAddUpdate.Text = "Update";
                }
            }
        }
        //
        private void CreateEvent()
        {
            // btnApply_Click collects the staged additions and removals and sends them.
            btnApply.Click += new EventHandler(btnApply_Click);
            // Draws the same light grey border as grid_Paint, using the button's own size.
            btnApply.Paint += (sender, e) =>
            {
                using (Pen pen = new Pen(Color.FromArgb(192, 192, 192), 1))
                {
                    e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, btnApply.Width - 1, btnApply.Height - 1));
                }
            };
            //
            btnCancel.Click += (sender, e) =>
            {
                // Close raises the FormClosing handler registered in the constructor, which may
                // ask about unsaved dispatch changes.
                mForm.Close();
            };
            //
            btnAddRpcTpDsp.Click += (sender, e) =>
            {
                // Requires a loaded review PC row. mCurRow[1] stays -1 until a review PC row has
                // been selected.
                if (grdRPC.RowCount > 0 && grdRPC.SelectedRows != null && grdRPC.SelectedRows.Count > 0 && mCurRow[1] >= 0)
                {
                    // Becomes true when the add leaves the dispatch grid different from its
                    // confirmed state.
                    bool existsChange = false;
                    // The IP and ID come from the row recorded in mCurRow[1], the last loaded
                    // review PC row.
                    string selRevPcIp = grdRPC["review_pc_ip", mCurRow[1]].Value.ToString();
                    string selRevPcId = grdRPC["id", mCurRow[1]].Value.ToString();
                    //
                    ExternalMethods.SetForeColor(grdRPC["review_pc_ip", mCurRow[1]], Color.Lime);
                    // The review PC is highlighted at once, before Apply, to show that it is now
                    // in the dispatch list.
                    ExternalMethods.SetForeColor(grdRPC["id", mCurRow[1]], Color.Lime);
                    ExternalMethods.SetForeColor(grdRPC["comment", mCurRow[1]], Color.Lime);
                    // Selected cells of a highlighted row use a darker green in place of lime.
                    grdRPC["review_pc_ip", mCurRow[1]].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                    grdRPC["id", mCurRow[1]].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                    grdRPC["comment", mCurRow[1]].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                    //
                    for (int _row = 0; _row < grdDispatching.RowCount; _row++)
                    {
                        // An IP that is already in the dispatch grid, visible or hidden, is not
                        // added a second time.
                        if (grdDispatching["review_pc_ip", _row].Value.ToString() == selRevPcIp)
                        {
                            // Showing a hidden row undoes its staged removal. For a row that is
                            // already visible, nothing changes.
                            grdDispatching.Rows[_row].Visible = true;
                            // Clearing the IP records that a row was found, so the branch below
                            // does not add a new one.
                            selRevPcIp = string.Empty;
                            break;
                        }
                    }
                    // Still non-empty only when no dispatch row had this IP.
                    if (selRevPcIp.Length > 0)
                    {
                        // A new row gets no Tag, which marks it as unconfirmed for both Apply and
                        // removal.
                        grdDispatching.Rows.Add(selRevPcId, selRevPcIp);
                        // A new row always differs from the confirmed list, so the full scan is
                        // skipped.
                        existsChange = true;
                    }
                    else
                    {   //최초 설정 정책과 다른 점이 있는지 체크 - 없으면 불필요하게 Apply 동작 생략
                        // Re-adding a pending removal can restore the confirmed state. Apply is
                        // re-enabled only if some row is still new, hidden, or has a value that no
                        // longer matches its Tag.
                        for (int _row = 0; _row < grdDispatching.RowCount; _row++)
                        {
                            // Example: row A has Tag A and is visible, and row B has Tag B and is
                            // hidden. Adding B again shows it, so every row is visible with a
                            // matching Tag and Apply goes back to disabled. If a new row C had
                            // been added earlier, its null Tag would keep Apply enabled.
                            if (grdDispatching["review_pc_ip", _row].Tag == null || !grdDispatching.Rows[_row].Visible || grdDispatching["review_pc_ip", _row].Tag.ToString() != grdDispatching["review_pc_ip", _row].Value.ToString())
                            {
                                existsChange = true;
                                break;
                            }
                        }
                    }
                    //
                    if (existsChange)
                    {
                        // The lime background and the enabled state together mark Apply as ready.
                        ExternalMethods.SetBackColor(btnApply, Color.Lime);
                        ExternalMethods.Enable(btnApply);
                    }
                    else
                    {
                        // Nothing differs from the confirmed list, so Apply returns to the
                        // disabled grey state it has after a fresh load.
                        ExternalMethods.Disable(btnApply);
                        ExternalMethods.SetBackColor(btnApply, Color.FromArgb(89, 89, 89));
                    }
                }
            };
            //
            btnRemoveRPCFrDsp.Click += (sender, e) =>
            {
                // Only a visible row can be removed. Hidden rows are already pending removals.
                if (grdDispatching.RowCount > 0 && grdDispatching.SelectedCells != null && grdDispatching.SelectedCells.Count > 0 && grdDispatching.Rows[grdDispatching.SelectedCells[0].RowIndex].Visible)
                {   //Visible이 true인 것만 허용 - false인 것은 표시되지 않으므로 해당 없음
                    // The row of the first selected cell is the one removed.
                    int row = grdDispatching.SelectedCells[0].RowIndex;
                    string revPcIp = grdDispatching["review_pc_ip", row].Value.ToString();
                    //
                    for (int _rev = 0; _rev < grdRPC.RowCount; _rev++)
                    {
                        // The matching review PC row loses its highlight and returns to the grid's
                        // default colors. Only the first match is changed.
                        if (grdRPC["review_pc_ip", _rev].Value.ToString() == revPcIp)
                        {
                            ExternalMethods.SetForeColor(grdRPC["review_pc_ip", _rev], grdRPC.DefaultCellStyle.ForeColor);
                            ExternalMethods.SetForeColor(grdRPC["id", _rev], grdRPC.DefaultCellStyle.ForeColor);
                            ExternalMethods.SetForeColor(grdRPC["comment", _rev], grdRPC.DefaultCellStyle.ForeColor);
                            grdRPC["review_pc_ip", _rev].Style.SelectionForeColor = grdRPC.DefaultCellStyle.SelectionForeColor;
                            grdRPC["id", _rev].Style.SelectionForeColor = grdRPC.DefaultCellStyle.SelectionForeColor;
                            grdRPC["comment", _rev].Style.SelectionForeColor = grdRPC.DefaultCellStyle.SelectionForeColor;
                            break;
                        }
                    }
                    //
                    if (grdDispatching["review_pc_ip", row].Tag != null)
                    {   //최초 설정 정책이 있으면 hide 처리[해당 rpc ip 정책 목록에 표시 숨김 - 설정은 apply 버튼을 통해 반영]
                        // Hiding keeps the row and its Tag, so btnApply_Click can list it among
                        // the removals and Add can bring it back.
                        grdDispatching.Rows[row].Visible = false;
                    }
                    else
                    {   //최초 설정 정책이 없으면 삭제 처리[설정 시 추가되었던 항목이므로 Apply 버튼을 통해 서버 반영 처리되지 않았으니 화면에서만 제거]
                        // An unconfirmed row was never on the host, so dropping it from the screen
                        // is enough.
                        grdDispatching.Rows.RemoveAt(row);
                    }
                    //
                    for (int _row = row; _row < grdDispatching.RowCount; _row++)
                    {
                        // After RemoveAt, the row that followed now sits at this index. After
                        // hiding, the loop starts at the hidden row and passes over it. Example:
                        // with rows 0 to 3, removing row 1 makes the search begin at the old row
                        // 2, now at index 1.
                        if (grdDispatching.Rows[_row].Visible)
                        {
                            grdDispatching.Rows[_row].Selected = true;
                            // -1 signals that a row was selected, so the fallback below is
                            // skipped.
                            row = -1;
                            break;
                        }
                    }
                    // If no visible row follows, the search goes backward instead, or falls back
                    // to the last row.
                    if (row >= 0)
                    {
                        grdDispatching.ClearSelection();
                        // The index is still inside the grid, so the nearest visible row at or
                        // above it is chosen.
                        if (row <= grdDispatching.RowCount - 1)
                        {
                            // Searches upward from the removed or hidden position. If every row
                            // above is hidden, nothing stays selected.
                            for (int _row = row; _row >= 0; _row--)
                            {
                                if (grdDispatching.Rows[_row].Visible)
                                {
                                    grdDispatching.Rows[_row].Selected = true;
                                    break;
                                }
                            }
                            
                        }
                        else if (grdDispatching.RowCount > 0)
                        {
                            // Reached when the removed row was the last one, so its index now
                            // equals RowCount. The new last row is selected.
                            grdDispatching.Rows[grdDispatching.RowCount - 1].Selected = true;
                        }
                    }
                    //
                    //최초 설정 정책과 다른 점이 있는지 체크 - 없으면 불필요하게 Apply 동작 생략
                    bool existsChange = false;
                    // Uses the same test as the Add handler: a row that is new, hidden, or whose
                    // value differs from its Tag counts as a change. Example: removing the only
                    // new row leaves only confirmed visible rows, so Apply is disabled again.
                    for (int _row = 0; _row < grdDispatching.RowCount; _row++)
                    {
                        if (grdDispatching["review_pc_ip", _row].Tag == null || !grdDispatching.Rows[_row].Visible || grdDispatching["review_pc_ip", _row].Tag.ToString() != grdDispatching["review_pc_ip", _row].Value.ToString())
                        {
                            existsChange = true;
                            break;
                        }
                    }
                    //
                    if (existsChange)
                    {
                        // Lime background and enabled state mark Apply as ready, as in the Add
                        // handler.
                        ExternalMethods.SetBackColor(btnApply, Color.Lime);
                        ExternalMethods.Enable(btnApply);
                    }
                    else
                    {
                        ExternalMethods.Disable(btnApply);
                        ExternalMethods.SetBackColor(btnApply, Color.FromArgb(89, 89, 89));
                    }
                }
            };
            //
            btnEqpAddUpdate.Click += (sender, e) =>
            {
                // Both the equipment ID and the image path are required, and blank values are
                // rejected before the admin login.
                if (txtEqpID.Text.Trim().Length <= 0)
                {
                    // Input errors are shown with the host form as owner, and focus goes back to
                    // the box that needs a value.
                    ExternalMethods.ShowMessageBox(mForm, "Enter the eqp id correctly.", "Input Error", 0, MessageBoxIcon.Error);
                    txtEqpID.Focus();
                    return;
                }
                // Checked only after the ID passes, so one message is shown at a time.
                if (txtImagePath.Text.Trim().Length <= 0)
                {
                    ExternalMethods.ShowMessageBox(mForm, "Enter the NAS Image root path correctly.", "Input Error", 0, MessageBoxIcon.Error);
                    txtImagePath.Focus();
                    return;
                }
                //
                ExecuteEqp((btnEqpAddUpdate.Text == "Add" ? eAction.Add : eAction.Update), txtEqpID.Text.Trim(), txtImagePath.Text.Trim(), txtEqpMemo.Text.Trim());
            };
            // Delete passes the contents of the edit boxes to ExecuteEqp, as Add and Update do.
            btnEqpDelete.Click += (sender, e) =>
            {
                // The caption reads "Update" only when the ID matches a listed equipment, so
                // Delete does nothing for an unregistered ID.
                if (btnEqpAddUpdate.Text != "Update")
                {   //eqp 항목 선택 없이 Delete가 발생되는 방지
                    return;
                }
                // Button2 makes No the default answer, so pressing Enter does not delete.
                if (ExternalMethods.ShowMessageBox(mForm, "Are you sure you want to delete the equipment?", "Confirm", 0, MessageBoxIcon.Hand, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                // The path and memo are sent along with the ID, even for a delete.
                ExecuteEqp(eAction.Delete, txtEqpID.Text.Trim(), txtImagePath.Text.Trim(), txtEqpMemo.Text.Trim());
            };
            //
            btnRpcAddUpdate.Click += (sender, e) =>
            {
                // Only the IP is required. The review PC ID and memo may be blank.
                if (txtRPCIP.Text.Trim().Length <= 0)
                {
                    ExternalMethods.ShowMessageBox(mForm, "Enter the review pc ip correctly.", "Input Error", 0, MessageBoxIcon.Error);
                    txtRPCIP.Focus();
                    return;
                }
                //
                ExecuteRpc((btnRpcAddUpdate.Text == "Add" ? eAction.Add : eAction.Update), txtRPCIP.Text.Trim(), txtRPCID.Text.Trim() ?? "", txtRPCMemo.Text.Trim());
            };
            btnRpcDelete.Click += (sender, e) =>
            {
                // Same guard as for equipment: Update appears only when the IP box matches a
                // listed review PC.
                if (btnRpcAddUpdate.Text != "Update")
                {   //rpc 항목 선택 없이 Delete가 발생되는 방지
                    return;
                }
                if (ExternalMethods.ShowMessageBox(mForm, "Are you sure you want to delete the review pc?", "Confirm", 0, MessageBoxIcon.Hand, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                // Only Delete puts "OP_" before the ID. Add and Update send the ID as typed.
                ExecuteRpc(eAction.Delete, txtRPCIP.Text.Trim(), "OP_" + txtRPCID.Text.Trim(), txtRPCMemo.Text.Trim());
            };
            //
            btnRefreshEqp.Click += (sender, e) =>
            {
                // The reload clears the edit boxes and selects the previously loaded equipment
                // again. That reloads its dispatch list, so staged dispatch edits are dropped
                // without a prompt.
                GetDataEqp();
                grdEqp.Focus();
            };
            btnRefreshRpc.Click += (sender, e) =>
            {
                // Highlighting in the new list is worked out from the rows currently in the
                // dispatch grid.
                GetDataRpc();
                grdRPC.Focus();
            };
            //
            grdEqp.SelectionChanged += new EventHandler(grdEqp_SelectionChanged);
            // Both selection handlers are attached before Init runs the first loads. GetDataEqp
            // and GetDataRpc detach and reattach them around each rebuild.
            grdRPC.SelectionChanged += new EventHandler(grdRPC_SelectionChanged);
            //
            grdEqp.Paint += new PaintEventHandler(grid_Paint);
            // All three grids share the same border painter.
            grdDispatching.Paint += new PaintEventHandler(grid_Paint);
            grdRPC.Paint += new PaintEventHandler(grid_Paint);
            //
            gbxEqp.Paint += new PaintEventHandler(groupBox_Paint);
            // Both group boxes use the frame drawn in groupBox_Paint.
            gbxRpc.Paint += new PaintEventHandler(groupBox_Paint);
            //
            txtEqpID.LostFocus += (sender, e) =>
            {   //만약 입력한 eqp id 가 이미 등록이 되어 있으면 Update로 변경
                // Runs each time the ID box loses focus, so the caption tracks the typed ID even
                // without a grid selection.
                for (int _row = 0; _row < grdEqp.RowCount; _row++)
                {
                    // Only the typed text is trimmed. Grid values are compared as stored.
                    if (txtEqpID.Text.Trim() == grdEqp["eqp_id", _row].Value.ToString())
                    {
                        // Update also enables Delete, which checks this caption.
                        btnEqpAddUpdate.Text = "Update";
                        return;
                    }
                }
                // No listed ID matched, so the next save registers a new equipment.
                btnEqpAddUpdate.Text = "Add";
            };
            txtRPCIP.LostFocus += (sender, e) =>
            {   //만약 입력한 rpc ip 가 이미 등록이 되어 있으면 Update로 변경
                // Same rule as for the equipment ID box, matched on the review PC IP.
                for (int _row = 0; _row < grdRPC.RowCount; _row++)
                {
                    if (txtRPCIP.Text.Trim() == grdRPC["review_pc_ip", _row].Value.ToString())
                    {
                        // An exact IP match turns the next save into an update of that review PC.
                        btnRpcAddUpdate.Text = "Update";
                        return;
                    }
                }
                // No listed IP matched, so the next save registers a new review PC and Delete does
                // nothing.
                btnRpcAddUpdate.Text = "Add";
            };
        }

        /// <summary>
        /// Custom group box frame. The top edge is drawn at half the caption height so the line
        /// passes through the text. The caption area is then filled with the background and the
        /// text redrawn over it.
        /// </summary>
        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            // The handler is attached only to group boxes, so the cast yields a GroupBox here.
            GroupBox gbx = sender as GroupBox;
            // Clearing first erases the default frame and caption, so only the custom drawing
            // shows.
            e.Graphics.Clear(gbx.BackColor);
            //
            SizeF strs = e.Graphics.MeasureString(gbx.Text, gbx.Font);
            // Example: a caption 16 px tall puts the frame top at y = 8, and the height shrinks by
            // the same 8 px plus 1.
            Rectangle rect = new Rectangle(0, (int)(strs.Height / 2), gbx.Width - 1, gbx.Height - (int)(strs.Height / 2) - 1);
            using (Pen pen = new Pen(Color.FromArgb(195, 195, 195)))
            {
                e.Graphics.DrawRectangle(pen, rect);
                // The strip behind the caption is filled with the back color, which cuts the frame
                // line where the text goes.
                using (SolidBrush brush = new SolidBrush(gbx.BackColor))
                {
                    // The caption is placed at twice the left padding, and the erased strip is
                    // widened by the right padding so the line stops short of the text.
                    e.Graphics.FillRectangle(brush, new RectangleF(new PointF(gbx.Padding.Left * 2, 0), new SizeF(strs.Width + gbx.Padding.Right, strs.Height)));
                    brush.Color = gbx.ForeColor;
                    // TextRenderer draws with GDI, at the same left offset as the erased strip.
                    TextRenderer.DrawText(e.Graphics, gbx.Text, gbx.Font, new Point(gbx.Padding.Left * 2, 0), gbx.ForeColor);
                }
            }
        }
        //
        private async void ExecuteDispatchingRule(string pEqpID, string RemoveRPC, string pAddRPC)
        {
            // Each change needs a fresh admin login. The login form comes from the FHD namespace
            // when this form lives in an FHD namespace, and from UHD otherwise.
            try
            {
                // The FHD and UHD login forms are used the same way. Only the type differs.
                if (mForm.GetType().Namespace.Contains("FHD"))
                {
                    using (GALVEVIA.UI.FHD.FrmLoginAdmin frm = new GALVEVIA.UI.FHD.FrmLoginAdmin())
                    {
                        // Owner ties the modal login dialog to this form.
                        frm.Owner = mForm;
                        // Any result other than OK, such as closing the dialog, ends here with
                        // nothing sent.
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            // Focus returns to the dispatch grid, and the staged changes and
                            // enabled Apply remain.
                            grdDispatching.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    // Same login flow for forms outside an FHD namespace.
                    using (GALVEVIA.UI.UHD.FrmLoginAdmin frm = new GALVEVIA.UI.UHD.FrmLoginAdmin())
                    {
                        frm.Owner = mForm;
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            grdDispatching.Focus();
                            return;
                        }
                    }
                }
                // The wait cursor is set only after login, so the cursor is normal while
                // credentials are typed.
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;
                //
                string message = $"ACT_USER={LoginAdmin.USER_ID} EQP_ID={pEqpID} RM_RPC={RemoveRPC} AD_RPC={pAddRPC}";
                // Stays empty until the host callback stores a reply. The wait loop below checks
                // its length.
                string rcvMsg = string.Empty;
                //
                Action<string> responseAction = msg =>
                {
                    // Runs when the host layer delivers the reply, and keeps it for the checks
                    // after the wait.
                    rcvMsg = msg;
                };
                // The reply arrives through the callback, which sets rcvMsg. The last argument is
                // passed to the host layer together with the request.
                HostManagement.Instance.Request("DSIF", message, responseAction, 5);
                // Polls every 100 ms off the UI thread until a reply arrives or the host
                // connection drops. There is no limit of its own on the wait.
                await Task.Run(() =>
                {
                    // The loop ends when a reply arrives or HostManagement reports no connection.
                    // If the connection is already down, it ends at once with an empty reply.
                    while (HostManagement.Instance.Connected && rcvMsg.Length <= 0)
                    {
                        try
                        {
                            // Sleep blocks only the pool thread that runs this loop, so the form
                            // keeps painting while it waits.
                            Thread.Sleep(100);
                        }
                        catch (TaskCanceledException) { break; }
                        catch (OperationCanceledException) { break; }
                        catch (Exception) { throw; }
                    }
                });
                //
                if (rcvMsg.Length <= 0 || rcvMsg.StartsWith("DSIF "))
                {
                    // Cursors are reset before each message box in this method.
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    // An empty reply, or one that starts with the request name and a space, is
                    // reported as no response, and the staged changes remain.
                    ExternalMethods.ShowMessageBox(mForm, "The host is unresponsive.", "Timeout", 0, MessageBoxIcon.Error);
                    grdDispatching.Focus();
                    return;
                }
                // RTN_CD "0" is the only success code. Any other code shows the host's ERR_DESC,
                // and the screen keeps its pending state so the user can retry.
                if (ExternalMethods.Parsing(rcvMsg, "RTN_CD") != "0")
                {
                    // Cursors go back to normal before the host's error text is shown.
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    // ERR_DESC is read from the reply with the same parser as RTN_CD.
                    ExternalMethods.ShowMessageBox(mForm, ExternalMethods.Parsing(rcvMsg, "ERR_DESC"), "Error", 0, MessageBoxIcon.Error);
                    grdDispatching.Focus();
                    return;
                }
                //
                grdDispatching.ClearSelection();
                // Runs backward so that removing a row does not shift rows not yet checked.
                // Example: with hidden rows 1 and 3 out of 4, row 3 is removed first, then row 1.
                for (int _row = grdDispatching.RowCount - 1; _row >= 0; _row--)
                {
                    if (!grdDispatching.Rows[_row].Visible)
                    {
                        grdDispatching.Rows.RemoveAt(_row);
                    }
                }

                // Each remaining row's Tag is set to its value, which makes the confirmed list the
                // new baseline for change detection.
                for (int _row = 0; _row < grdDispatching.RowCount; _row++)
                {
                    // After this, later Add and Remove clicks compare against this value, and rows
                    // added before the apply no longer count as new.
                    grdDispatching["review_pc_ip", _row].Tag = grdDispatching["review_pc_ip", _row].Value.ToString();
                }
                //
                ExternalMethods.Disable(btnApply);
                // Apply goes back to grey and disabled, so closing the form no longer asks about
                // unsaved changes.
                ExternalMethods.SetBackColor(btnApply, Color.FromArgb(89, 89, 89));
                //
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                // The review PC highlights were already updated by Add and Remove, so they are
                // left as they are.
                ExternalMethods.ShowMessageBox(mForm, "The dispatch rule settings are complete.", "Confirm", 0, MessageBoxIcon.Information);
                grdDispatching.Focus();
                //
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A SqlException gets the DB Error caption, and any other exception gets Error. In
                // both cases the dispatch grid keeps its staged state.
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "DB Error", 0, MessageBoxIcon.Error);
                grdDispatching.Focus();
            }
            catch (Exception ex)
            {
                // Any other failure, including one from the login forms or the wait, is shown with
                // its message.
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
                grdDispatching.Focus();
            }
        }
        //
        private async void ExecuteEqp(eAction pAction, string pEqpID, string pImagePath, string pMemo)
        {
            // Uses the same login, request and reply checks as ExecuteDispatchingRule, with
            // request name EPIF and focus going back to the equipment grid.
            try
            {
                if (mForm.GetType().Namespace.Contains("FHD"))
                {
                    using (GALVEVIA.UI.FHD.FrmLoginAdmin frm = new GALVEVIA.UI.FHD.FrmLoginAdmin())
                    {
                        frm.Owner = mForm;
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            grdEqp.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    using (GALVEVIA.UI.UHD.FrmLoginAdmin frm = new GALVEVIA.UI.UHD.FrmLoginAdmin())
                    {
                        frm.Owner = mForm;
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            grdEqp.Focus();
                            return;
                        }
                    }
                }
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                // TYPE in the request below is the eAction value: Add sends TYPE=0, Update TYPE=1
                // and Delete TYPE=2. The path and memo are wrapped in square brackets, as in
                // FTP_PATH=[p] MEMO=[m].
                mForm.Cursor = Cursors.WaitCursor;
                //
                string message = $"TYPE={(int)pAction} ACT_USER={LoginAdmin.USER_ID} EQP_ID={pEqpID} FTP_PATH=[{pImagePath}] MEMO=[{pMemo}]";
                // Filled by the callback below, then polled off the UI thread as for dispatch
                // requests.
                string rcvMsg = string.Empty;
                //
                Action<string> responseAction = msg =>
                {
                    rcvMsg = msg;
                };
                // The reply comes back through responseAction.
                HostManagement.Instance.Request("EPIF", message, responseAction, 5);
                await Task.Run(() =>
                {
                    while (HostManagement.Instance.Connected && rcvMsg.Length <= 0)
                    {
                        try
                        {
                            Thread.Sleep(100);
                        }
                        catch (TaskCanceledException) { break; }
                        catch (OperationCanceledException) { break; }
                        catch (Exception) { throw; }
                    }
                });
                //
                if (rcvMsg.Length <= 0 || rcvMsg.StartsWith("EPIF "))
                {
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    ExternalMethods.ShowMessageBox(mForm, "The host is unresponsive.", "Timeout", 0, MessageBoxIcon.Error);
                    grdEqp.Focus();
                    return;
                }
                // Only RTN_CD "0" lets the grid change. Other codes leave the grid and the edit
                // boxes as they were.
                if (ExternalMethods.Parsing(rcvMsg, "RTN_CD") != "0")
                {
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    ExternalMethods.ShowMessageBox(mForm, ExternalMethods.Parsing(rcvMsg, "ERR_DESC"), "Error", 0, MessageBoxIcon.Error);
                    grdEqp.Focus();
                    return;
                }
                //
                if (pAction == eAction.Add)
                {
                    // The new row's column order must match the grid: eqp_id, ftp_path, comment.
                    grdEqp.Rows.Add(pEqpID, pImagePath, pMemo);
                    //
                    grdEqp.ClearSelection();
                    // Selecting the new last row fires grdEqp_SelectionChanged, which fills the
                    // edit boxes and loads that equipment's dispatch list.
                    grdEqp.Rows[grdEqp.RowCount - 1].Selected = true;
                }
                else if (pAction == eAction.Update)
                {
                    // Update edits the row of the ID sent, which may differ from the selected one.
                    // The ID itself is not changed, since a matching ID is what selects Update.
                    int row = grdEqp.Rows.OfType<DataGridViewRow>().First(_row => _row.Cells["eqp_id"].Value.ToString() == pEqpID).Index;
                    // Only the path and comment are written. The edit boxes already hold the same
                    // values.
                    grdEqp["ftp_path", row].Value = pImagePath;
                    grdEqp["comment", row].Value = pMemo;
                }
                else
                {
                    // First throws InvalidOperationException when no row has this ID, and the
                    // general catch then shows it.
                    int row = grdEqp.Rows.OfType<DataGridViewRow>().First(_row => _row.Cells["eqp_id"].Value.ToString() == pEqpID).Index;
                    //
                    grdEqp.Rows.RemoveAt(row);
                    //
                    grdEqp.ClearSelection();
                    // The row that followed the deleted one now sits at this index.
                    if (row < grdEqp.RowCount)
                    {
                        // Resetting to -1 forces the selection handler to reload, even though the
                        // new row may have the same index.
                        mCurRow[0] = -1;
                        // Selecting it fires the handler, which loads that row and its dispatch
                        // list.
                        grdEqp.Rows[row].Selected = true;
                    }
                    else if (grdEqp.RowCount > 0)
                    {
                        // The deleted row was the last one, so the new last row is loaded.
                        mCurRow[0] = -1;
                        grdEqp.Rows[grdEqp.RowCount - 1].Selected = true;
                    }
                    else
                    {   //등록된 목록이 없을 때
                        // With no equipment left, no selection event fires, so the boxes and the
                        // dispatch grid are emptied here.
                        mCurRow[0] = -1;
                        txtEqpID.Text = string.Empty;
                        txtImagePath.Text = string.Empty;
                        txtEqpMemo.Text = string.Empty;
                        grdDispatching.Rows.Clear();
                    }
                }
                //
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                // The success message depends on the action.
                if (pAction == eAction.Add)
                {
                    ExternalMethods.ShowMessageBox(mForm, "Equipment registration has been completed.", "Confirm", 0, MessageBoxIcon.Information);
                }
                else if (pAction == eAction.Update)
                {
                    ExternalMethods.ShowMessageBox(mForm, "The update of equipment information is completed.", "Confirm", 0, MessageBoxIcon.Information);
                }
                else
                {
                    ExternalMethods.ShowMessageBox(mForm, "Completed the removal of equipment.", "Confirm", 0, MessageBoxIcon.Information);
                }
                // Focus goes back to the equipment grid after the confirmation.
                grdEqp.Focus();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // A database error keeps the grid as it was before the request.
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "DB Error", 0, MessageBoxIcon.Error);
                grdEqp.Focus();
            }
            catch (Exception ex)
            {
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
                grdEqp.Focus();
            }
        }
        //
        private async void ExecuteRpc(eAction pAction, string pRPCIP, string pRPCID, string pMemo)
        {
            try
            {
                string message = string.Empty;
                // Same structure as ExecuteEqp, with request name RPIF and rows matched by review
                // PC IP.
                if (mForm.GetType().Namespace.Contains("FHD"))
                {
                    using (GALVEVIA.UI.FHD.FrmLoginAdmin frm = new GALVEVIA.UI.FHD.FrmLoginAdmin())
                    {
                        frm.Owner = mForm;
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            grdRPC.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    using (GALVEVIA.UI.UHD.FrmLoginAdmin frm = new GALVEVIA.UI.UHD.FrmLoginAdmin())
                    {
                        frm.Owner = mForm;
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            grdRPC.Focus();
                            return;
                        }
                    }
                }
                // The wait cursor is set after login, as in the other request methods.
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;
                //
                message = $"TYPE={(int)pAction} ACT_USER={LoginAdmin.USER_ID} REVIEW_PC_IP={pRPCIP} REVIEW_PC_ID={pRPCID} MEMO=[{pMemo}]";
                // Empty until the host's reply arrives through the callback below.
                string rcvMsg = string.Empty;
                //
                Action<string> responseAction = msg =>
                {
                    rcvMsg = msg;
                };
                // The reply comes back through responseAction.
                HostManagement.Instance.Request("RPIF", message, responseAction, 5);
                await Task.Run(() =>
                {
                    while (HostManagement.Instance.Connected && rcvMsg.Length <= 0)
                    {
                        try
                        {
                            Thread.Sleep(100);
                        }
                        catch (TaskCanceledException) { break; }
                        catch (OperationCanceledException) { break; }
                        catch (Exception) { throw; }
                    }
                });
                //
                if (rcvMsg.Length <= 0 || rcvMsg.StartsWith("RPIF "))
                {
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    ExternalMethods.ShowMessageBox(mForm, "The host is unresponsive.", "Timeout", 0, MessageBoxIcon.Error);
                    grdRPC.Focus();
                    return;
                }
                // Only RTN_CD "0" lets the review PC grid change.
                if (ExternalMethods.Parsing(rcvMsg, "RTN_CD") != "0")
                {
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    ExternalMethods.ShowMessageBox(mForm, ExternalMethods.Parsing(rcvMsg, "ERR_DESC"), "Error", 0, MessageBoxIcon.Error);
                    grdRPC.Focus();
                    return;
                }
                //
                if (pAction == eAction.Add)
                {
                    // The row is filled by column name after it is added, so it does not depend on
                    // column order.
                    grdRPC.Rows.Add();
                    grdRPC["review_pc_ip", grdRPC.RowCount - 1].Value = pRPCIP;
                    grdRPC["id", grdRPC.RowCount - 1].Value = pRPCID;
                    grdRPC["comment", grdRPC.RowCount - 1].Value = pMemo;
                    //
                    grdRPC.ClearSelection();
                    // Selecting the new row fires grdRPC_SelectionChanged, which loads it into the
                    // edit boxes.
                    grdRPC.Rows[grdRPC.RowCount - 1].Selected = true;
                }
                else if (pAction == eAction.Update)
                {
                    // Update rewrites the row of the IP sent, which may differ from the selected one.
                    int row = grdRPC.Rows.OfType<DataGridViewRow>().First(_row => _row.Cells["review_pc_ip"].Value.ToString() == pRPCIP).Index;
                    // The IP is written back unchanged, since it was used to find the row.
                    grdRPC["review_pc_ip", row].Value = pRPCIP;
                    grdRPC["id", row].Value = pRPCID;
                    grdRPC["comment", row].Value = pMemo;
                }
                else
                {
                    // Same lookup as for Update. When nothing matches, First throws and the
                    // general catch shows the message.
                    int row = grdRPC.Rows.OfType<DataGridViewRow>().First(_row => _row.Cells["review_pc_ip"].Value.ToString() == pRPCIP).Index;
                    //
                    for (int _rev = 0; _rev < grdDispatching.RowCount; _rev++)
                    {
                        // The deleted review PC is also taken out of the dispatch grid on screen,
                        // whether its row was confirmed, new or hidden. Only the first match is
                        // removed.
                        if (grdDispatching["review_pc_ip", _rev].Value.ToString() == pRPCIP)
                        {
                            grdDispatching.Rows.RemoveAt(_rev);
                            break;
                        }
                    }
                    //
                    grdRPC.Rows.RemoveAt(row);
                    //
                    grdRPC.ClearSelection();
                    // The row that followed the deleted one now sits at this index.
                    if (row < grdRPC.RowCount)
                    {
                        // Resetting to -1 forces the selection handler to reload the row that now
                        // sits at this index.
                        mCurRow[1] = -1;
                        // Selecting it fires the handler, which fills the edit boxes from that
                        // row.
                        grdRPC.Rows[row].Selected = true;
                    }
                    else if (grdRPC.RowCount > 0)
                    {
                        // The deleted row was the last one, so the new last row is loaded.
                        mCurRow[1] = -1;
                        grdRPC.Rows[grdRPC.RowCount - 1].Selected = true;
                    }
                    else
                    {   //등록된 목록이 없을 때
                        // With no review PC left, no selection event fires, so the edit boxes are
                        // cleared here.
                        mCurRow[1] = -1;
                        txtRPCIP.Text = string.Empty;
                        txtRPCID.Text = string.Empty;
                        txtRPCMemo.Text = string.Empty;
                    }
                }
                //
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                if (pAction == eAction.Add)
                {
                    ExternalMethods.ShowMessageBox(mForm, "Review PC registration has been completed.", "Confirm", 0, MessageBoxIcon.Information);
                }
                else if (pAction == eAction.Update)
                {
                    ExternalMethods.ShowMessageBox(mForm, "The update of review pc information is completed.", "Confirm", 0, MessageBoxIcon.Information);
                }
                else
                {
                    ExternalMethods.ShowMessageBox(mForm, "Completed the removal of review pc.", "Confirm", 0, MessageBoxIcon.Information);
                }
                grdRPC.Focus();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "DB Error", 0, MessageBoxIcon.Error);
                grdRPC.Focus();
            }
            catch (Exception ex)
            {
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
                grdRPC.Focus();
            }
        }
        //
        private void GetDataEqp()
        {
            // An error from the database read is shown, and the grid keeps whatever rows were
            // filled before it.
            try
            {
                // Both cursors are reset at the end of the try block or in a catch block.
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;

                // The boxes are cleared first. A selection made below fills them again.
                txtEqpID.Text = string.Empty;
                txtImagePath.Text = string.Empty;
                txtEqpMemo.Text = string.Empty;

                // The selected equipment ID is remembered so it can be re-selected after the
                // reload.
                string prevEqpId = string.Empty;
                // Read before the grid is cleared, while mCurRow[0] still points at a valid row.
                if(mCurRow[0] >= 0)
                {
                    prevEqpId = grdEqp["eqp_id", mCurRow[0]].Value.ToString();
                }
                // The handler is detached while rows are rebuilt so that filling the grid does not
                // reload the dispatch list for every row.
                grdEqp.SelectionChanged -= new EventHandler(grdEqp_SelectionChanged);
                // Each -= removes one matching subscription and does nothing when none is
                // attached.
                grdEqp.SelectionChanged -= new EventHandler(grdEqp_SelectionChanged);
                //
                mCurRow[0] = -1;
                // mCurRow[0] is reset just above, so the next selection always reloads, even at
                // the same index.
                grdEqp.Rows.Clear();
                // The DataTable is disposed once its rows have been copied into the grid.
                using (DataTable dt = DBManagement.Instance.GetData(Queries.SelectEqpList()))
                {
                    if (dt != null)
                    {
                        // A null table leaves the grid empty and sets the caption to Add.
                        grdEqp.RowCount = dt.Rows.Count;
                        // Setting RowCount adds empty rows, which this loop fills by column name.
                        for (int _row = 0; _row < dt.Rows.Count; _row++)
                        {
                            // ToString turns DBNull into an empty string, so a null column shows
                            // as blank.
                            grdEqp["eqp_id", _row].Value = dt.Rows[_row]["eqp_id"].ToString();
                            grdEqp["ftp_path", _row].Value = dt.Rows[_row]["ftp_path"].ToString();
                            grdEqp["comment", _row].Value = dt.Rows[_row]["comment"].ToString();
                        }
                    }
                    else
                    {
                        // With no table, the caption is set to Add so the next save registers a
                        // new equipment.
                        ExternalMethods.SetText(btnEqpAddUpdate, "Add");
                    }
                }
                // Reattached before the selection below, so that selection loads the edit boxes
                // and the dispatch list.
                grdEqp.SelectionChanged += new EventHandler(grdEqp_SelectionChanged);
                // With no row selected, the handler returns without doing anything.
                grdEqp.ClearSelection();
                //
                //재조회를 수행했을 때 선택되어 있던 eqp id가 있으면 선택
                if (grdEqp.RowCount > 0 && prevEqpId.Length > 0)
                {
                    // Stays at the loop end when the previous ID is missing, and nothing is
                    // selected in that case.
                    int row = 0;
                    for (row = 0; row < grdEqp.RowCount; row++)
                    {
                        // Example: if equipment E2 was loaded before the refresh and now sits at
                        // row 4, row 4 is selected and reloaded. If E2 is gone, the first-row
                        // fallback below applies.
                        if (grdEqp["eqp_id", row].Value.ToString() == prevEqpId)
                        {
                            grdEqp["eqp_id", row].Selected = true;
                            break;
                        }
                    }
                }
                // An empty list selects nothing, so the edit boxes stay cleared.
                if (grdEqp.RowCount > 0)
                {
                    if (grdEqp.SelectedRows == null || grdEqp.SelectedRows.Count <= 0)
                    {   //재조회를 수행했을 때 선택되어 있던 eqp id가 없으면 선택
                        // Selecting a cell selects its row here, and that fires the handler that
                        // was re-attached above.
                        grdEqp[0, 0].Selected = true;
                    }
                }
                // Not reached after an exception. The catch blocks reset the cursors instead.
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
            }
        }
        //
        private void GetDataRpc()
        {
            try
            {
                // Both cursors show the wait state while the list is read.
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;

                // The boxes are cleared first. The first-row selection below fills them again.
                txtRPCID.Text = string.Empty;
                txtRPCIP.Text = string.Empty;
                txtRPCMemo.Text = string.Empty;
                // The handler is detached while rows are rebuilt, as for equipment.
                grdRPC.SelectionChanged -= new EventHandler(grdRPC_SelectionChanged);
                // The same double removal as in GetDataEqp.
                grdRPC.SelectionChanged -= new EventHandler(grdRPC_SelectionChanged);
                //
                mCurRow[1] = -1;
                // mCurRow[1] is reset just above, so the first-row selection below always loads.
                grdRPC.Rows.Clear();
                // The DataTable is disposed once its rows have been copied into the grid.
                using (DataTable dt = DBManagement.Instance.GetData(Queries.SelectRpcList()))
                {
                    if (dt != null)
                    {
                        // Setting RowCount adds empty rows, which the loop fills by column name.
                        grdRPC.RowCount = dt.Rows.Count;
                        for (int _row = 0; _row < dt.Rows.Count; _row++)
                        {
                            // ToString on DBNull gives an empty string, so null columns show as
                            // blank.
                            grdRPC["review_pc_ip", _row].Value = dt.Rows[_row]["review_pc_ip"].ToString();
                            grdRPC["id", _row].Value = dt.Rows[_row]["id"].ToString();
                            grdRPC["comment", _row].Value = dt.Rows[_row]["comment"].ToString();
                            //
                            for (int _dis = 0; _dis < grdDispatching.RowCount; _dis++)
                            {
                                // Each review PC is compared with every row of the dispatch grid,
                                // including hidden ones.
                                if (dt.Rows[_row]["review_pc_ip"].ToString() == grdDispatching["review_pc_ip", _dis].Value.ToString())
                                {
                                    ExternalMethods.SetForeColor(grdRPC["review_pc_ip", _row], Color.Lime);
                                    ExternalMethods.SetForeColor(grdRPC["id", _row], Color.Lime);
                                    ExternalMethods.SetForeColor(grdRPC["comment", _row], Color.Lime);
                                    grdRPC["review_pc_ip", _row].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                                    grdRPC["id", _row].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                                    grdRPC["comment", _row].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                                    // One match is enough to highlight the row, so the inner
                                    // search stops.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no table, the caption is set to Add so the next save registers a
                        // new review PC.
                        ExternalMethods.SetText(btnRpcAddUpdate, "Add");
                    }
                }
                // Selection is cleared before the handler is re-attached, so only the first-row
                // selection below loads the edit boxes.
                grdRPC.ClearSelection();
                // Reattached after the rebuild so that user selections load the edit boxes again.
                grdRPC.SelectionChanged += new EventHandler(grdRPC_SelectionChanged);
                //
                if (grdRPC.RowCount > 0)
                {
                    // With the index reset to -1, this selection always loads row 0 into the edit
                    // boxes.
                    grdRPC[0, 0].Selected = true;
                }
                // Not reached after an exception. The catch blocks reset the cursors.
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
            }
        }
        //
        private bool GetDispatching(string pEqpID)
        {
            // Errors are shown here and false is returned. The dispatch grid may then be empty or
            // partly filled.
            try
            {
                // The result is true when at least one IP in the rule has no row in the review PC
                // grid.
                bool existsNotReg = false;
                //
                for (int _row = 0; _row < grdRPC.RowCount; _row++)
                {
                    // All highlights are cleared first, so only this equipment's review PCs end up
                    // lime.
                    ExternalMethods.SetForeColor(grdRPC["review_pc_ip", _row], grdRPC.DefaultCellStyle.ForeColor);
                    ExternalMethods.SetForeColor(grdRPC["id", _row], grdRPC.DefaultCellStyle.ForeColor);
                    ExternalMethods.SetForeColor(grdRPC["comment", _row], grdRPC.DefaultCellStyle.ForeColor);
                    grdRPC["review_pc_ip", _row].Style.SelectionForeColor = grdRPC.DefaultCellStyle.SelectionForeColor;
                    grdRPC["id", _row].Style.SelectionForeColor = grdRPC.DefaultCellStyle.SelectionForeColor;
                    grdRPC["comment", _row].Style.SelectionForeColor = grdRPC.DefaultCellStyle.SelectionForeColor;
                }
                //
                grdDispatching.Rows.Clear();
                // The rows are replaced by the stored rule for the given ID, so any staged edits
                // are lost.
                using (DataTable dt = DBManagement.Instance.GetData(Queries.SelectDispatchingRule(pEqpID)))
                {
                    if (dt != null)
                    {
                        // Setting RowCount adds empty rows, which the loop fills by column name.
                        grdDispatching.RowCount = dt.Rows.Count;
                        for (int _row = 0; _row < dt.Rows.Count; _row++)
                        {
                            grdDispatching["review_pc_ip", _row].Value = dt.Rows[_row]["review_pc_ip"].ToString();
                            // The Tag stores the IP as confirmed by the database. A null Tag later
                            // means "added on screen", and a mismatch means "changed".
                            grdDispatching["review_pc_ip", _row].Tag = dt.Rows[_row]["review_pc_ip"].ToString();
                            // The id column is filled from the same rule row. Only review_pc_ip
                            // carries a Tag.
                            grdDispatching["id", _row].Value = dt.Rows[_row]["id"].ToString();
                            //Register에 등록된 것만 처리
                            int _rev = 0;
                            // Example: with 3 review PC rows and no match, the loop leaves _rev at
                            // 3, which equals RowCount.
                            for (_rev = 0; _rev < grdRPC.RowCount; _rev++)
                            {
                                if (grdRPC["review_pc_ip", _rev].Value.ToString() == dt.Rows[_row]["review_pc_ip"].ToString())
                                {
                                    // A matching review PC is highlighted in lime, with darker
                                    // green for selected cells.
                                    ExternalMethods.SetForeColor(grdRPC["review_pc_ip", _rev], Color.Lime);
                                    ExternalMethods.SetForeColor(grdRPC["id", _rev], Color.Lime);
                                    ExternalMethods.SetForeColor(grdRPC["comment", _rev], Color.Lime);
                                    grdRPC["review_pc_ip", _rev].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                                    grdRPC["id", _rev].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                                    grdRPC["comment", _rev].Style.SelectionForeColor = Color.FromArgb(0, 192, 0);
                                    break;
                                }
                            }
                            // The loop runs to the end only when no review PC matched, which
                            // leaves _rev equal to RowCount.
                            existsNotReg |= (_rev == grdRPC.RowCount);
                        }
                    }
                    //else 정보가 없을 수도 있으니 처리할 필요 없음
                }
                if (grdDispatching.RowCount > 0)
                {
                    // The first rule row is selected, so Remove has a row to act on.
                    grdDispatching[0, 0].Selected = true;
                }
                //
                ExternalMethods.Disable(btnApply);
                // A freshly loaded list matches the database, so Apply is disabled.
                ExternalMethods.SetBackColor(btnApply, Color.FromArgb(89, 89, 89));
                //
                return existsNotReg;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The cursors are reset here because the caller resets them only on success.
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                //
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                //
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error);
                return false;
            }
        }
        //
        private void Init()
        {
            // The edit boxes, buttons and grids each get the same call again.
            ExternalMethods.DoubleBuffered(txtEqpID, true);
            ExternalMethods.DoubleBuffered(txtImagePath, true);
            ExternalMethods.DoubleBuffered(btnEqpAddUpdate, true);
            ExternalMethods.DoubleBuffered(btnEqpDelete, true);
            ExternalMethods.DoubleBuffered(btnRpcAddUpdate, true);
            ExternalMethods.DoubleBuffered(btnRpcDelete, true);
            //
            ExternalMethods.DoubleBuffered(btnAddRpcTpDsp, true);
            ExternalMethods.DoubleBuffered(btnRemoveRPCFrDsp, true);
            ExternalMethods.DoubleBuffered(btnApply, true);
            ExternalMethods.DoubleBuffered(btnCancel, true);
            ExternalMethods.DoubleBuffered(grdEqp, true);
            ExternalMethods.DoubleBuffered(grdDispatching, true);
            ExternalMethods.DoubleBuffered(grdRPC, true);

            //
            lblDispatchingDesc.Text = $"\r\nDispatching Review PC";

            //
            GetDataEqp();
            // Order matters: GetDataEqp selects an equipment and fills the dispatch grid first,
            // and GetDataRpc then highlights review PCs against it. While GetDataEqp runs, the
            // review PC grid is still empty, so its highlight pass finds nothing.
            GetDataRpc();
        }

        /// <summary>
        /// Returns Yes when there is nothing unsaved. Otherwise it asks the user, with No as the
        /// default answer.
        /// </summary>
        public DialogResult IsExit()
        {
            // Apply is enabled only while staged dispatch edits differ from the confirmed list.
            if (btnApply.Enabled)
            {
                // The message box result is returned as it is, so Yes means leave without saving
                // and No keeps the form open.
                return ExternalMethods.ShowMessageBox(mForm, $"The dispatch rule has changed.\r\nDo you want to exit without saving?", "Confirm", 0, MessageBoxIcon.Hand, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
            }
            // Nothing is unsaved, so leaving needs no prompt.
            return DialogResult.Yes;
        }
        //
        private enum eAction
        {
            /// <summary>
            /// The numeric value is sent as TYPE in the EPIF and RPIF requests, so reordering these
            /// members changes what is sent.
            /// </summary>
            Add = 0,
            Update,
            Delete
        }
    }
}
