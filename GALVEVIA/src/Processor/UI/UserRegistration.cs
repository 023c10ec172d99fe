/*
 * Manages a user list screen: it finds the form's controls by name, wires their events, and fills
 * a grid with users from the database. The constructor assigns each public property from the form
 * control with the same name, so Init and CreateEvent must run only after that lookup. The group
 * picker is a ListBox inside a container used as a popup; that container's visibility is toggled
 * from several handlers. Query filters by group key, user ID text and an optional period. Create,
 * update and delete open a user management dialog and then patch the grid from the static
 * UserManagement values that dialog leaves behind.
 */
using GALVEVIA.MyControl;
using GALVEVIA.MyData;
using GALVEVIA.UI.UHD;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace GALVEVIA.Processor.UI
{
    public class UserRegistration
    {
        /// <summary>
        /// Host form; used to close the screen, own the dialogs, set the wait cursor and pick
        /// variants by its namespace.
        /// </summary>
        private Form mForm;

        // controls
        public WPFTextBox txtGroup { get; set; }
        public Button btnGrpShowList { get; set; }
        public ListBox lstGrpList { get; set; }
        public WPFTextBox txtUserID { get; set; }
        public CheckBox chkPeriod { get; set; }
        public MyControl.OrderDateTImePicker odtOrderDate { get; set; }
        public DataGridView grdData { get; set; }
        public Button btnCreate { get; set; }
        public Button btnUpdate { get; set; }
        public Button btnDelete { get; set; }
        public Button btnQuery { get; set; }
        public Button btnCancel { get; set; }

        internal UserRegistration(Form pForm)
        {
            mForm = pForm;

            // Reflection walks every public property, and Find with true searches nested
            // containers, taking the first match. A property whose name matches no control stays
            // null, so every control used below must exist on the form under that exact name.
            foreach (var item in this.GetType().GetProperties())
            {
                var itm = pForm?.Controls.Find(item.Name, true);
                if (itm == null || itm.Length == 0)
                    continue;

                item.SetValue(this, itm.First(), null);

                itm.First().DoubleBuffered(true);
            }

            // Owner drawing hands item painting to the DrawItem handler registered in CreateEvent.
            lstGrpList.DrawMode = DrawMode.OwnerDrawFixed;
            pForm.DoubleBuffered(true);
            lstGrpList.DoubleBuffered(true);
            // The list's parent is the popup panel whose Visible flag the handlers toggle, so it
            // is double buffered as well.
            lstGrpList.Parent.DoubleBuffered(true);

            Init();
            CreateEvent();

            // InitGrid
            var mi = pForm.GetType().GetMethod("InitGrid");
            mi?.Invoke(pForm, null);
        }

        /// <summary>
        /// Appends one row built from the static UserManagement values, with NO as the new row
        /// count. For example, with 3 rows Rows.Add(1) makes RowCount 4, so NO is "4" at index 3.
        /// It is passed as the callback to one dialog variant in btnCreate_Click.
        /// </summary>
        internal void AddedUser()
        {
            grdData.Rows.Add(1);
            grdData["NO", grdData.RowCount - 1].Value = grdData.RowCount.ToString();
            grdData["user_id", grdData.RowCount - 1].Value = UserManagement.USER_ID;
            grdData["user_pw", grdData.RowCount - 1].Value = UserManagement.USER_PW;
            grdData["name", grdData.RowCount - 1].Value = UserManagement.USER_NAME;
            grdData["depart", grdData.RowCount - 1].Value = UserManagement.DEPART;
            grdData["group", grdData.RowCount - 1].Value = UserManagement.GROUP;
            grdData["cr_time", grdData.RowCount - 1].Value = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}";
            grdData["login_time", grdData.RowCount - 1].Value = string.Empty;
            grdData["comment", grdData.RowCount - 1].Value = UserManagement.MEMO;

            // Selecting the new user_id cell makes it SelectedCells[0], the cell that update and
            // delete read their row from.
            grdData.ClearSelection();
            grdData["user_id", grdData.RowCount - 1].Selected = true;
        }

        private void CreateEvent()
        {
            btnCreate.Click += btnCreate_Click;
            btnUpdate.Click += btnUpdate_Click;
            btnQuery.Click += btnQuery_Click;
            btnDelete.Click += btnDelete_Click;

            btnCancel.Click += (object sender, EventArgs e) =>
            {
                mForm.Close();
            };
            // Focus goes back to txtGroup so its key handling and Leave logic apply while the
            // popup is open.
            btnGrpShowList.Click += (object sender, EventArgs e) =>
            {
                lstGrpList.Parent.Visible = !lstGrpList.Parent.Visible;
                txtGroup.Focus();
            };

            // The period control is enabled only while the box is checked; btnQuery_Click reads
            // its dates only in that case too.
            chkPeriod.CheckedChanged += (object sender, EventArgs e) => { odtOrderDate.Enabled = chkPeriod.Checked; };
            // Draws the check box as a square of client height minus 2 at y 1; a height of 20
            // gives an 18 by 18 box at (0,1).
            chkPeriod.Paint += (object sender, PaintEventArgs e) =>
            {
                int bValue = chkPeriod.ClientSize.Height - 2;
                var rect = new Rectangle(new Point(0, 1), new Size(bValue, bValue));
                ControlPaint.DrawCheckBox(e.Graphics, rect, chkPeriod.Checked ? ButtonState.Checked : ButtonState.Normal);
            };
            txtUserID.KeyDown += (object sender, KeyEventArgs e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    btnQuery.PerformClick();
                }
            };
            // Keyboard control of the group popup: Enter and Escape close it, F4 toggles it, and
            // Down or Up opens it on the first or last item or moves the selection with
            // wraparound. With 3 items and index 2, Down goes to 0; with index 0, Up goes to 2.
            // Each selection change also writes the group text through SelectedIndexChanged.
            txtGroup.KeyDown += (object sender, KeyEventArgs e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (lstGrpList.Parent.Visible)
                        lstGrpList.Parent.Visible = false;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    if (lstGrpList.Parent.Visible)
                        lstGrpList.Parent.Visible = false;
                }
                else if (e.KeyCode == Keys.F4)
                {
                    lstGrpList.Parent.Visible = !lstGrpList.Parent.Visible;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (!lstGrpList.Parent.Visible)
                    {
                        lstGrpList.Parent.Visible = true;
                        lstGrpList.SelectedIndex = 0;
                    }
                    else
                    {
                        if (lstGrpList.SelectedIndex < lstGrpList.Items.Count - 1)
                            lstGrpList.SelectedIndex++;
                        else
                            lstGrpList.SelectedIndex = 0;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (!lstGrpList.Parent.Visible)
                    {
                        lstGrpList.Parent.Visible = true;
                        lstGrpList.SelectedIndex = lstGrpList.Items.Count - 1;
                    }
                    else
                    {
                        if (lstGrpList.SelectedIndex > 0)
                            lstGrpList.SelectedIndex--;
                        else
                            lstGrpList.SelectedIndex = lstGrpList.Items.Count - 1;
                    }
                }
            };
            // The popup stays open when focus moves to the toggle button, so that button's click
            // decides whether it closes.
            txtGroup.Leave += (object sender, EventArgs e) =>
            {
                if (!btnGrpShowList.Focused)
                    lstGrpList.Parent.Visible = false;
            };

            // Selected items get a WhiteSmoke background with text in the list's back color; other
            // items get the reverse.
            lstGrpList.DrawItem += (object sender, DrawItemEventArgs e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                e.Graphics.TextContrast = 12;

                e.DrawBackground();
                bool bIsSelected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);
                using (SolidBrush sb = new SolidBrush(bIsSelected ? Color.WhiteSmoke : lstGrpList.BackColor))
                {
                    e.Graphics.FillRectangle(sb, e.Bounds);

                    // The same brush is reused with its color swapped to give the text the
                    // opposite color of the fill.
                    sb.Color = !bIsSelected ? Color.WhiteSmoke : lstGrpList.BackColor;
                    TextRenderer.DrawText(e.Graphics, lstGrpList.GetItemText(lstGrpList.Items[e.Index]), e.Font, e.Bounds, sb.Color, TextFormatFlags.TextBoxControl);
                    e.DrawFocusRectangle();
                }
            };
            lstGrpList.KeyDown += (object sender, KeyEventArgs e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                    lstGrpList.Parent.Visible = false;
            };
            // Item height is the measured text height plus 2 pixels, and width is the measured
            // text width.
            lstGrpList.MeasureItem += (object sender, MeasureItemEventArgs e) =>
            {
                string text = (string)(sender as ListBox).Items[e.Index];
                SizeF size = e.Graphics.MeasureString(text, lstGrpList.Font);
                e.ItemHeight = (int)size.Height + 2;
                e.ItemWidth = (int)size.Width;
            };
            // A click copies the selected item into the group box and closes the popup.
            lstGrpList.MouseClick += (object sender, MouseEventArgs e) =>
            {
                if (lstGrpList.SelectedItem != null)
                    txtGroup.Text = lstGrpList.SelectedItem.ToString();
                lstGrpList.Parent.Visible = false;
            };
            // Hovering selects the item under the pointer. IndexFromPoint returns a negative value
            // over empty space, which is ignored, and any exception is swallowed.
            lstGrpList.MouseMove += (object sender, MouseEventArgs e) =>
            {
                try
                {
                    var index = lstGrpList.IndexFromPoint(e.Location);
                    if (index >= 0)
                        lstGrpList.SelectedIndex = index;
                }
                catch (Exception) { }
            };
            // Every selection change, from hover, arrow keys or click, rewrites the group text;
            // btnQuery_Click later finds the group key by matching this text.
            lstGrpList.SelectedIndexChanged += (object sender, EventArgs e) =>
            {
                if (lstGrpList.SelectedItem == null)
                    return;

                txtGroup.Text = lstGrpList.SelectedItem.ToString();
            };

            // Swaps the toggle button image each time the popup opens or closes, so it points up
            // while the list is shown.
            lstGrpList.Parent.VisibleChanged += (object sender, EventArgs e) =>
            {
                // Which arrow images are used depends on whether the form's namespace contains
                // "UHD".
                if (mForm.GetType().Namespace.Contains("UHD"))
                    btnGrpShowList.Image = lstGrpList.Parent.Visible ? Properties.Resources.Arrow_Up_48 : Properties.Resources.Arrow_Dn_48_Dn;
                else
                    btnGrpShowList.Image = lstGrpList.Parent.Visible ? Properties.Resources.Arrow_Up : Properties.Resources.Arrow_Dn;
            };
            // The rectangle is one pixel smaller than the panel so that its right and bottom edges
            // fall inside the panel.
            lstGrpList.Parent.Paint += (object sender, PaintEventArgs e) =>
            {
                using (Pen p = new Pen(Color.WhiteSmoke))
                {
                    e.Graphics.DrawRectangle(p, new Rectangle(0, 0, lstGrpList.Parent.Width - 1, lstGrpList.Parent.Height - 1));
                }
            };

            // A click on the form background closes the popup.
            mForm.Click += (object sender, EventArgs e) =>
            {
                lstGrpList.Parent.Visible = false;
            };
        }

        /// <summary>
        /// The FHD dialog variant receives AddedUser as a callback to append the new row. The other
        /// variant is shown without a callback, and its result is not used here.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (mForm.GetType().Namespace.Contains("FHD"))
            {
                using (var frmUserManagement = new GALVEVIA.UI.FHD.FrmUserManagement(UserManagement.eTxnType.Create, string.Empty, AddedUser))
                {
                    frmUserManagement.Owner = mForm;
                    var dialogResult = frmUserManagement.ShowDialog();
                    if (dialogResult != DialogResult.OK)
                        return;
                }
            }
            else
            {
                using (FrmUserManagement frmUserManagement = new FrmUserManagement(UserManagement.eTxnType.Create, string.Empty))
                {
                    frmUserManagement.Owner = mForm;
                    frmUserManagement.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Needs at least one row and a selected cell in a real row; otherwise nothing happens.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (grdData.RowCount <= 0 ||
                grdData.SelectedCells == null || grdData.SelectedCells.Count <= 0 ||
                grdData.SelectedCells[0].RowIndex < 0)
                return;

            // The row index and user ID are taken before the dialog opens, so the later writes go
            // to the row that was selected at that moment.
            var user_id = grdData["user_id", grdData.SelectedCells[0].RowIndex].Value.ToString();
            var row = grdData.SelectedCells[0].RowIndex;
            if (mForm.GetType().Namespace.Contains("FHD"))
            {
                using (var frmUserManagement = new GALVEVIA.UI.FHD.FrmUserManagement(UserManagement.eTxnType.Update, user_id, null))
                {
                    frmUserManagement.Owner = mForm;
                    var dialogResult = frmUserManagement.ShowDialog();
                    if (dialogResult != DialogResult.OK)
                        return;
                }
            }
            else
            {
                using (FrmUserManagement frmUserManagement = new FrmUserManagement(UserManagement.eTxnType.Update, user_id))
                {
                    frmUserManagement.Owner = mForm;
                    var dialogResult = frmUserManagement.ShowDialog();
                    if (dialogResult != DialogResult.OK)
                        return;
                }
            }

            // After OK, only the editable fields are copied back from UserManagement; NO, user_id,
            // cr_time and login_time keep their grid values.
            grdData["user_pw", row].Value = UserManagement.USER_PW;
            grdData["name", row].Value = UserManagement.USER_NAME;
            grdData["depart", row].Value = UserManagement.DEPART;
            grdData["group", row].Value = UserManagement.GROUP;
            grdData["comment", row].Value = UserManagement.MEMO;
        }

        /// <summary>
        /// Uses the same selection guard as update.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grdData.RowCount <= 0 ||
                grdData.SelectedCells == null || grdData.SelectedCells.Count <= 0 ||
                grdData.SelectedCells[0].RowIndex < 0)
                return;

            var row = grdData.SelectedCells[0].RowIndex;
            var col = grdData.SelectedCells[0].ColumnIndex;
            var user_id = grdData["user_id", grdData.SelectedCells[0].RowIndex].Value.ToString();
            if (mForm.GetType().Namespace.Contains("FHD"))
            {
                using (var frmUserManagement = new GALVEVIA.UI.FHD.FrmUserManagement(UserManagement.eTxnType.Delete, user_id, null))
                {
                    frmUserManagement.Owner = mForm;
                    var dialogResult = frmUserManagement.ShowDialog();
                    if (dialogResult != DialogResult.OK)
                        return;
                }
            }
            else
            {
                using (FrmUserManagement frmUserManagement = new FrmUserManagement(UserManagement.eTxnType.Delete, user_id))
                {
                    frmUserManagement.Owner = mForm;
                    var dialogResult = frmUserManagement.ShowDialog();
                    if (dialogResult != DialogResult.OK)
                        return;
                }
            }

            // Reselects a cell in the same column. If the deleted row was the last, the new last
            // row is chosen; otherwise the row that moved into that index is chosen. With 5 rows,
            // deleting index 4 selects index 3, and deleting index 1 selects the former index 2,
            // now at 1. An empty grid gets no selection.
            grdData.Rows.RemoveAt(row);
            if (row >= grdData.RowCount)
            {
                grdData.ClearSelection();
                if (grdData.RowCount > 0)
                    grdData[col, grdData.RowCount - 1].Selected = true;
            }
            else
            {
                grdData.ClearSelection();
                grdData[col, row].Selected = true;
            }
        }

        /// <summary>
        /// Loads users matching the group, the trimmed user ID text and, if checked, the period
        /// into the grid. Errors from parsing, lookup or the database are shown in a message box,
        /// and the connection is closed in every path.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string strFrom = string.Empty;
                string strTo = string.Empty;
                if (chkPeriod.Checked)
                {
                    // A To value earlier than From gives a negative span and is rejected.
                    if ((DateTime.Parse(odtOrderDate.ToDateTime) - DateTime.Parse(odtOrderDate.FromDateTime)).TotalMinutes < 0)
                    {
                        ExternalMethods.ShowMessageBox(mForm, "Enter the start and end of the period correctly.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // A span longer than 31 days is rejected; exactly 31 days passes, while 31
                    // days and 1 minute gives TotalDays above 31.
                    if ((DateTime.Parse(odtOrderDate.ToDateTime) - DateTime.Parse(odtOrderDate.FromDateTime)).TotalDays > 31)
                    {
                        ExternalMethods.ShowMessageBox(mForm, "The inquiry period cannot exceed 31 days.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // When the box is unchecked, both strings stay empty and are passed to the
                    // query as they are.
                    strFrom = odtOrderDate.FromDateTime;
                    strTo = odtOrderDate.ToDateTime;
                }

                mForm.Cursor = Cursors.WaitCursor;

                // Maps the displayed group name back to its key, so "ALL" gives "1,9". Text that
                // matches no entry makes First throw, which the general catch reports.
                var groupKey = (lstGrpList.DataSource as List<MyKeyValue>).Where(_kv => _kv.Value == txtGroup.Text).First().Key;

                // The grid is cleared before the database is opened, so a failed open leaves it
                // empty.
                grdData.Rows.Clear();
                DBManagement.Instance.Init();
                if (!DBManagement.Instance.IsOpen)
                {
                    mForm.Cursor = Cursors.Default;
                    // This message is shown on the main form from LogicManagement rather than on
                    // this screen.
                    ExternalMethods.ShowMessageBox(LogicManagement.Instance.MainForm, "Database에 문제가 있어 처리할 수 없습니다. 관리자에게 문의 바랍니다.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    return;
                }
                using (var data = DBManagement.Instance.GetData(Queries.SelectUsers(groupKey, txtUserID.Text.Trim(), strFrom, strTo), 0))
                {
                    if (data != null && data.Rows.Count > 0)
                    {
                        // All rows are added in one call and then filled by index. The password
                        // column is filled with asterisks, not the stored value.
                        grdData.Rows.Add(data.Rows.Count);
                        for (int i = 0; i < data.Rows.Count; i++)
                        {
                            grdData["NO", i].Value = (i + 1).ToString();
                            grdData["user_id", i].Value = data.Rows[i]["user_id"].ToString();
                            grdData["user_pw", i].Value = "********";
                            grdData["name", i].Value = data.Rows[i]["name"].ToString();
                            grdData["depart", i].Value = data.Rows[i]["depart"].ToString();
                            grdData["group", i].Value = data.Rows[i]["group"].ToString();
                            grdData["cr_time", i].Value = data.Rows[i]["cr_time"].ToString();
                            grdData["login_time", i].Value = data.Rows[i]["login_time"].ToString();
                            grdData["comment", i].Value = data.Rows[i]["comment"].ToString();
                        }
                    }

                    if (grdData.Rows.Count > 0)
                        grdData.Focus();

                    mForm.Cursor = Cursors.Default;
                }
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, se.Message, "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs on every exit path, including the validation returns inside the try.
                DBManagement.Instance.Close();
            }
        }

        /// <summary>
        /// Fills the group picker with three entries; the key "1,9" for ALL holds both group codes.
        /// The text box starts on the first entry, so an initial query searches both groups.
        /// </summary>
        private void Init()
        {
            List<MyKeyValue> llstGroups = new List<MyKeyValue>();
            llstGroups.Add(new MyKeyValue { Key = "1,9", Value = "ALL" });
            llstGroups.Add(new MyKeyValue { Key = "1", Value = "Administrators" });
            llstGroups.Add(new MyKeyValue { Key = "9", Value = "Users" });
            lstGrpList.DataSource = llstGroups;

            txtGroup.Text = llstGroups.First().Value;
        }
    }
}
