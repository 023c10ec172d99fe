/*
 * Runs a dialog for naming groups of three shortcut keys (OK, NG and reason popup). The groups are
 * kept as Group elements under a Config root in KeyGroup.xml, in the ProductName folder of the
 * user profile. The constructor binds its public properties to the form's controls by name, loads
 * the file into the grid and preselects the row whose keys equal the static Key1, Key2 and Key3.
 * Control events are hooked only in the form's Load handler, so nothing done while loading fires
 * them. Selecting a row copies it into the text boxes; Save adds or updates the group named in
 * txtName in both the file and the grid, Delete removes it, and Select copies the boxes back into
 * the statics and closes with OK.
 */
using WELVOBEX.Framework.DB.MSSQL;
using GALVEVIA.MyControl;
using GALVEVIA.Tools;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace GALVEVIA.Processor.UI.SPC
{
    /// <summary>
    /// Drives a form passed in from outside: every control it touches comes from that form. The
    /// grid must have columns named group_name, key1, key2 and key3 in that order, because rows are
    /// added by position but read by name.
    /// </summary>
    internal class SetKeyGroup
    {
        /// <summary>
        /// Shared by every instance. They are read as the keys to preselect when the data loads,
        /// and overwritten with the text boxes' values when Select is clicked, so the caller reads
        /// them back after a DialogResult of OK.
        /// </summary>
        public static string Key1 = string.Empty, Key2 = string.Empty, Key3 = string.Empty;

        private Form mForm;

        public WPFTextBox txtName { get; set; }
        public WPFTextBox txtShortcutKey_Good { get; set; }
        public WPFTextBox txtShortcutKey_NG { get; set; }
        public WPFTextBox txtShortcutKey_Popup { get; set; }
        public DataGridView grdData { get; set; }
        public Button btnSave { get; set; }
        public Button btnDelete { get; set; }
        public Button btnSelect { get; set; }
        public Button btnCancel { get; set; }

        /// <summary>
        /// Index of the grid row loaded into the text boxes, or -1 when none is. The selection
        /// handler compares against it to skip reloading the same row, and Delete and Select do
        /// nothing while it is -1.
        /// </summary>
        private int mCurRow = -1;
        /// <summary>
        /// Row that LoadData matched to the static keys, or -1. The Load handler selects it again
        /// after the events are hooked, so the selection handler then fills the text boxes from it.
        /// </summary>
        private int mShowedSelectRow = -1;

        internal SetKeyGroup(Form pForm)
        {
            mForm = pForm;

            // Each public property gets the first control anywhere in the form's control tree
            // whose Name equals the property name; a property with no such control stays null.
            foreach (var item in GetType().GetProperties())
            {
                var findControls = pForm?.Controls.Find(item.Name, true);
                if (findControls != null && findControls.Length > 0)
                    item.SetValue(this, findControls.First());
            }

            ExternalMethods.DoubleBuffered(pForm, true);

            // The form's own public InitGrid, if it has one, runs before LoadData adds any rows.
            MethodInfo methodInfo = pForm.GetType().GetMethod("InitGrid");
            if (methodInfo != null)
                methodInfo.Invoke(pForm, null);
            methodInfo = null;

            mForm.Paint += mForm_Paint;

            Init();
            LoadData();
            // afterSize is filled in by the Load handler and read by the timer, both through this
            // closure.
            Size afterSize = Size.Empty;
            // System.Timers.Timer raises Elapsed on a worker thread, so the size is set back
            // through Invoke on the form's thread. The timer stops itself first so it runs only
            // once.
            var tmr = new System.Timers.Timer(100);
            tmr.Elapsed += (sender, e) =>
            {
                tmr.Stop();
                mForm.Invoke(new Action(() =>
                {
                    mForm.Size = afterSize;
                }));
            };

            mForm.Load += (sender, e) =>
            {
                // The form is shrunk to an empty size while it loads and gets its designed size
                // back 100 ms after it is shown.
                afterSize = mForm.Size;
                mForm.Size = Size.Empty;
                // Events are hooked here, after LoadData, so the rows added and selected while
                // loading did not fire SelectionChanged. Selecting mShowedSelectRow again now
                // does, which loads that row into the text boxes and sets the Save button to
                // Update.
                CreateEvent();

                if (mShowedSelectRow >= 0)
                {
                    grdData.ClearSelection();
                    grdData.Rows[mShowedSelectRow].Selected = true;
                }
                else grdData.ClearSelection();
            };
            mForm.Shown += (sender, e) =>
            {
                tmr.Start();
                grdData.Focus();
            };
        }

        private void ShortcutKey_GotFocus(object sender, EventArgs e)
        {
            // Runs when any of the three shortcut boxes gets focus; the focused box is passed to
            // LogicManagement.ChangeIME.
            LogicManagement.ChangeIME((sender as WPFTextBox));
        }
        /// <summary>
        /// Replaces the box's whole text with what KeyboardChar.ConvertShort returns for the
        /// pressed key's code, cast to a byte, so each box shows one key.
        /// </summary>
        private void ShortcutKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null)
                return;
            if (e.KeyCode == Keys.Escape) // ESC Key는 막는다. ESC는 Dialog를 닫는 Key
                return;

            (sender as WPFTextBox).Text = KeyboardChar.ConvertShort((byte)e.KeyCode);
        }

        /// <summary>
        /// Draws a 2-pixel frame inside the form's edges, light grey on the top and left and darker
        /// grey on the right and bottom. The far edges are drawn pen.Width in from Width and Height
        /// so they stay inside the form.
        /// </summary>
        private void mForm_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(200, 200, 200), 2))
            {
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(mForm.Width - (int)pen.Width, 0));
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, mForm.Height - (int)pen.Width));

                pen.Color = Color.FromArgb(127, 127, 127);
                e.Graphics.DrawLine(pen, new Point(mForm.Width - (int)pen.Width, 0), new Point(mForm.Width - (int)pen.Width, mForm.Height - (int)pen.Width));
                e.Graphics.DrawLine(pen, new Point(0, mForm.Height - (int)pen.Width), new Point(mForm.Width - (int)pen.Width, mForm.Height - (int)pen.Width));
            }
        }

        /// <summary>
        /// Checks that the name and all three keys are filled and that the keys differ, focusing
        /// the first box at fault; Save is called only when every check passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The name is checked trimmed, as Save and Delete match on the trimmed name, so an
            // all-space name is refused.
            if (txtName.Text.Trim().Length <= 0)
            {
                mForm.ShowMessageBox("Enter the group name correctly.", "Input Error");
                txtName.Focus();
                return;
            }

            // The key boxes are checked without trimming, in the order OK, NG, reason popup.
            if (txtShortcutKey_Good.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the shortcut Key 'OK' correctly.", "Input Error");
                txtShortcutKey_Good.Focus();
                return;
            }
            if (txtShortcutKey_NG.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the shortcut Key 'NG' correctly.", "Input Error");
                txtShortcutKey_NG.Focus();
                return;
            }

            if (txtShortcutKey_Popup.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the shortcut Key 'Reason Popup' correctly.", "Input Error");
                txtShortcutKey_Popup.Focus();
                return;
            }

            WPFTextBox[] boxes = { txtShortcutKey_Good, txtShortcutKey_NG, txtShortcutKey_Popup };
            // Compares each pair once: (OK, NG), (OK, popup), (NG, popup), with an exact,
            // case-sensitive comparison. For example, OK "A", NG "B" and popup "A" pass the first
            // pair, fail at (OK, popup), and focus the OK box.
            for (int i = 0; i < boxes.Length - 1; i++)
            {
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    if (boxes[i].Text == boxes[j].Text)
                    {
                        mForm.ShowMessageBox("Duplicate values exist.", "Input Error");
                        boxes[i].Focus();
                        return;
                    }
                }
            }

            Save();
        }

        /// <summary>
        /// Called once from the form's Load handler; a second call would attach every handler
        /// again.
        /// </summary>
        private void CreateEvent()
        {
            txtShortcutKey_Good.KeyDown += ShortcutKey_KeyDown;
            txtShortcutKey_NG.KeyDown += ShortcutKey_KeyDown;
            txtShortcutKey_Popup.KeyDown += ShortcutKey_KeyDown;

            txtShortcutKey_Good.GotFocus += ShortcutKey_GotFocus;
            txtShortcutKey_NG.GotFocus += ShortcutKey_GotFocus;
            txtShortcutKey_Popup.GotFocus += ShortcutKey_GotFocus;

            btnSave.Click += btnSave_Click;
            // Delete asks first, with No as the default button, and does nothing when no row is
            // current.
            btnDelete.Click += (sender, e) =>
            {
                if (mCurRow < 0) return;
                if (mForm.ShowMessageBox("Are you sure you want to delete?", "Confirm", 0, MessageBoxIcon.Error, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

                Delete();

            };
            // Select returns the text boxes' values, not the grid cells, through the static keys,
            // so edits not yet saved are returned as well. It needs a current row.
            btnSelect.Click += (sender, e) =>
            {
                if (grdData.RowCount <= 0 || mCurRow < 0) return;

                Key1 = txtShortcutKey_Good.Text;
                Key2 = txtShortcutKey_NG.Text;
                Key3 = txtShortcutKey_Popup.Text;
                mForm.DialogResult = DialogResult.OK;
                mForm.Close();
            };
            btnCancel.Click += (sender, e) =>
            {
                mForm.DialogResult = DialogResult.Cancel;
                mForm.Close();
            };
            // Skips a row that is already loaded. When the selection is cleared, it only resets
            // mCurRow to -1 and leaves the boxes as they are.
            grdData.SelectionChanged += (sender, e) =>
            {
                if (grdData.RowCount <= 0 || grdData.SelectedRows.Count <= 0 || mCurRow == grdData.SelectedRows[0].Index)
                {
                    if (grdData.SelectedRows.Count <= 0) mCurRow = -1;
                    return;
                }

                mCurRow = grdData.SelectedRows[0].Index;

                txtName.Text = grdData["group_name", mCurRow].Value.ToString();
                txtShortcutKey_Good.Text = grdData["key1", mCurRow].Value.ToString();
                txtShortcutKey_NG.Text = grdData["key2", mCurRow].Value.ToString();
                txtShortcutKey_Popup.Text = grdData["key3", mCurRow].Value.ToString();

                // Each loaded value is also kept in its box's Tag, the same Tags that Save
                // refreshes after writing.
                txtName.Tag = txtName.Text;
                txtShortcutKey_Good.Tag = txtShortcutKey_Good.Text;
                txtShortcutKey_NG.Tag = txtShortcutKey_NG.Text;
                txtShortcutKey_Popup.Tag = txtShortcutKey_Popup.Text;

                btnSave.Text = "Update";
                btnDelete.Enabled = true;
            };

            // A double-click makes the selected row current and then acts as a click on Select.
            grdData.CellDoubleClick += (sender, e) =>
            {
                if (grdData.RowCount <= 0 || grdData.SelectedRows.Count <= 0)
                    return;

                mCurRow = grdData.SelectedRows[0].Index;
                btnSelect.PerformClick();
            };

            // When focus leaves the name box, a trimmed name that exactly matches a row selects
            // that row. Through SelectionChanged this loads the row's keys, unless it is already
            // the current row. An unknown name clears the selection, which sets mCurRow to -1 and
            // puts the buttons in Add mode.
            txtName.LostFocus += (sender, e) =>
            {
                if (txtName.Text.Trim().Length <= 0)
                {
                    btnSave.Text = "Add";
                    return;
                }
                // 기존에 존제하는 그룹명일경우, 수정으로 버튼타이틀변경
                for (int i = 0; i < grdData.RowCount; i++)
                {
                    if (grdData["group_name", i].Value.ToString() == txtName.Text.Trim())
                    {
                        btnSave.Text = "Update";
                        btnDelete.Enabled = true;
                        grdData.ClearSelection();
                        grdData.Rows[i].Selected = true;
                        grdData.Invalidate();
                        return;
                    }
                }


                grdData.ClearSelection();
                grdData.Invalidate();
                btnSave.Text = "Add";
                btnDelete.Enabled = false;
            };
        }

        /// <summary>
        /// Removes the group from the file by name and from the grid by the mCurRow index, so both
        /// must point at the same group. The file step is skipped when the file does not exist.
        /// </summary>
        private void Delete()
        {
            var document = new XmlDocument();
            string filePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Application.ProductName + "\\KeyGroup.xml");

            if (System.IO.File.Exists(filePath))
            {
                document.Load(filePath);
                // Only the first Group whose Name equals the trimmed name is removed. Breaking out
                // right after RemoveChild keeps the loop off the changed child list.
                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {
                    if (node.Attributes["Name"].InnerText == txtName.Text.Trim())
                    {
                        document.DocumentElement.RemoveChild(node);
                        break;
                    }
                }
                document.Save(filePath);
            }

            if (grdData.Rows.Count <= 0 || mCurRow < 0)
                return;


            // After removal, the row now at the same index (formerly the next one) is selected, or
            // the last row if the deleted one was last. With 3 rows and index 2 deleted, curRow 2
            // is not below 2, so row 1 is selected. An empty grid clears the boxes and returns to
            // Add mode.
            int curRow = mCurRow;
            grdData.Rows.RemoveAt(mCurRow);
            grdData.ClearSelection();
            if (curRow < grdData.RowCount)
            {
                grdData.Rows[curRow].Selected = true;
            }
            else
            {
                if (grdData.RowCount > 0)
                    grdData.Rows[grdData.RowCount - 1].Selected = true;
                else
                {
                    txtName.Text = string.Empty;
                    txtShortcutKey_Good.Text = string.Empty;
                    txtShortcutKey_NG.Text = string.Empty;
                    txtShortcutKey_Popup.Text = string.Empty;
                    btnSave.Text = "Add";
                    btnDelete.Enabled = false;
                }
            }
        }

        private void Init()
        {
            btnDelete.Enabled = false;
        }

        /// <summary>
        /// Rows are added in file order, and a group missing Key1, Key2 or Key3 gets an empty cell
        /// for it. Any exception, such as a missing Name attribute or a malformed file, is shown in
        /// a message box, and the rows added before it stay in the grid.
        /// </summary>
        private void LoadData()
        {
            try
            {
                string filePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Application.ProductName + "\\KeyGroup.xml");

                if (System.IO.File.Exists(filePath))
                {
                    var document = new XmlDocument();
                    document.Load(filePath);

                    foreach (XmlNode node in document.DocumentElement.ChildNodes)
                    {
                        object[] row = { string.Empty, string.Empty, string.Empty, string.Empty };
                        row[0] = node.Attributes["Name"].InnerText;
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            switch (node2.Name)
                            {
                                case "Key1": row[1] = node2.InnerText; break;
                                case "Key2": row[2] = node2.InnerText; break;
                                case "Key3": row[3] = node2.InnerText; break;
                            }
                        }
                        grdData.Rows.Add(row);
                    }

                    // The first row whose three keys equal the static keys exactly is selected and
                    // remembered for the Load handler.
                    for (int i = 0; i < grdData.RowCount; i++)
                    {
                        if (grdData["key1", i].Value.ToString() == Key1 && grdData["key2", i].Value.ToString() == Key2 && grdData["key3", i].Value.ToString() == Key3)
                        {
                            grdData.Rows[i].Selected = true;
                            mShowedSelectRow = i;
                            btnSave.Text = "Update";
                            break;
                        }
                    }
                    // txtName is not filled from that row here, because SelectionChanged is not
                    // hooked yet. While the name is blank the button reads Add, until the Load
                    // handler reselects the row.
                    if (txtName.Text.Trim().Length <= 0)
                        btnSave.Text = "Add";
                }
                // With no matching row, the static keys are put straight into the boxes, so a key
                // set not saved under any name can be saved under a new one.
                if (mShowedSelectRow < 0)
                {
                    txtShortcutKey_Good.Text = Key1;
                    txtShortcutKey_NG.Text = Key2;
                    txtShortcutKey_Popup.Text = Key3;
                    txtShortcutKey_Good.Tag = txtShortcutKey_Good.Text;
                    txtShortcutKey_NG.Tag = txtShortcutKey_NG.Text;
                    txtShortcutKey_Popup.Tag = txtShortcutKey_Popup.Text;
                }
            }
            catch (Exception ex)
            {
                mForm.ShowMessageBox(ex.Message, "Error");
                return;
            }
        }

        /// <summary>
        /// Updates the group whose Name matches the trimmed txtName, or else appends a new one, in
        /// the file and the grid alike, then writes the whole file back.
        /// </summary>
        private void Save()
        {
            try
            {
                var document = new XmlDocument();
                string filePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Application.ProductName + "\\KeyGroup.xml");

                if (System.IO.File.Exists(filePath))
                {
                    document.Load(filePath);
                }
                else
                {
                    // A new file gets its folder created if needed, an XML declaration and an
                    // empty Config root. DocumentElement is still null here, so InsertBefore
                    // simply appends the declaration.
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filePath)))
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filePath));

                    XmlDeclaration xmldecl = document.CreateXmlDeclaration("1.0", "UTF-8", null);
                    XmlElement root = document.DocumentElement;
                    document.InsertBefore(xmldecl, root);

                    var node = document.CreateElement("Config");
                    document.AppendChild(node);
                }

                bool isIns = false;
                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {
                    // isIns3 records whether the matched group already has a Key3 element. A group
                    // without one gets Key3 appended, so entries holding only Key1 and Key2 gain
                    // it.
                    bool isIns3 = false;
                    if (node.Attributes["Name"].InnerText == txtName.Text.Trim())
                    {
                        foreach (XmlNode node2 in node.ChildNodes)
                        {
                            switch (node2.Name)
                            {
                                case "Key1": node2.InnerText = txtShortcutKey_Good.Text; break;
                                case "Key2": node2.InnerText = txtShortcutKey_NG.Text; break;
                                case "Key3": isIns3 = true; node2.InnerText = txtShortcutKey_Popup.Text; break;
                            }
                        }

                        if (isIns3 == false)
                        {
                            var node3 = document.CreateElement("Key3");
                            node3.InnerText = txtShortcutKey_Popup.Text;
                            node.AppendChild(node3);
                        }

                        isIns = true;
                        // The grid row to update is found by name, not by mCurRow, so an update
                        // also works when no row is selected.
                        for (int i = 0; i < grdData.RowCount; i++)
                        {
                            if (grdData["group_name", i].Value.ToString() == txtName.Text.Trim())
                            {
                                grdData["key1", i].Value = txtShortcutKey_Good.Text;
                                grdData["key2", i].Value = txtShortcutKey_NG.Text;
                                grdData["key3", i].Value = txtShortcutKey_Popup.Text;
                                break;
                            }
                        }
                        break;
                    }
                }

                // A new group is appended at the end of the file and the grid, and its row is
                // selected. The selection handler loads it as the current row, so Save reads
                // Update and Delete is enabled.
                if (!isIns)
                {
                    var node = document.CreateElement("Group");
                    var xmlAttribute = document.CreateAttribute("Name");
                    xmlAttribute.InnerText = txtName.Text.Trim();
                    node.Attributes.Append(xmlAttribute);

                    var eNode = document.CreateElement("Key1");
                    eNode.InnerText = txtShortcutKey_Good.Text;
                    node.AppendChild(eNode);
                    eNode = document.CreateElement("Key2");
                    eNode.InnerText = txtShortcutKey_NG.Text;
                    node.AppendChild(eNode);
                    eNode = document.CreateElement("Key3");
                    eNode.InnerText = txtShortcutKey_Popup.Text;
                    node.AppendChild(eNode);

                    document.DocumentElement.AppendChild(node);

                    grdData.Rows.Add(new object[] {
                        txtName.Text.Trim(),
                        txtShortcutKey_Good.Text,
                        txtShortcutKey_NG.Text,
                        txtShortcutKey_Popup.Text});

                    grdData.ClearSelection();
                    grdData.Rows[grdData.RowCount - 1].Selected = true;
                }

                // The grid has already been changed by this point; if writing the file throws, the
                // message box shows the error and the grid keeps the new values.
                document.Save(filePath);

                // The Tags now hold the saved keys, as they do after a row is loaded.
                txtShortcutKey_Good.Tag = txtShortcutKey_Good.Text;
                txtShortcutKey_NG.Tag = txtShortcutKey_NG.Text;
                txtShortcutKey_Popup.Tag = txtShortcutKey_Popup.Text;

                mForm.ShowMessageBox("The task is complete.", "Confirm", 0, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                mForm.ShowMessageBox(ex.Message, "Error");
                return;
            }
        }
    }
}
