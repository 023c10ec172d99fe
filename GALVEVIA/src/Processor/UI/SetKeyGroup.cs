/*
 * Runs a dialog for keeping named groups of five shortcut keys in KeyGroup.xml, stored in a folder
 * named after the product under the user's profile. The constructor binds this object's public
 * control properties to same-named controls on the host form by reflection, fills the grid from
 * the file, and preselects the first group whose five keys equal the static Key1–Key5. Picking a
 * grid row copies it into the text boxes. Save adds or updates a group by trimmed name in the XML
 * and the grid, then pushes the keys into Memory.Instance. Delete removes the group from both.
 * Select copies the boxes into Key1–Key5 and closes with OK, so the caller reads the chosen set
 * from those fields.
 */
using GALVEVIA.MyControl;
using GALVEVIA.Tools;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;
using System.Xml;

namespace GALVEVIA.Processor.UI
{
    internal class SetKeyGroup
    {
        /// <summary>
        /// Host form passed to the constructor; it owns every message box, is painted with the
        /// border and is resized and closed by this class.
        /// </summary>
        Form mForm;

        #region 셋키 Control

        /// <summary>
        /// Shared by every instance and read by the caller after the dialog closes. On open they
        /// pick the preselected row, or fill the key boxes when no row matches; Select overwrites
        /// them. They are fields, not properties, so the reflection loop in the constructor skips
        /// them.
        /// </summary>
        public static string Key1 = string.Empty;
        public static string Key2 = string.Empty;
        public static string Key3 = string.Empty;
        public static string Key4 = string.Empty;
        public static string Key5 = string.Empty;

        #endregion

        #region 주요 Control

        /// <summary>
        /// Filled by the constructor's reflection loop: each public property is set to the first
        /// control on the form, searched recursively, whose Name equals the property name. A
        /// property with no matching control stays null, and a control of the wrong type makes
        /// SetValue throw.
        /// </summary>
        public WPFTextBox txtName { get; set; }

        public WPFTextBox txtShortcutKey_Side1 { get; set; }
        public WPFTextBox txtShortcutKey_Side2 { get; set; }
        public WPFTextBox txtShortcutKey_Top { get; set; }
        public WPFTextBox txtShortcutKey_Bottom { get; set; }
        public WPFTextBox txtShortcutKey_InspEnd { get; set; }

        /// <summary>
        /// Cells are read by the column names group_name and key1–key5, while rows are added
        /// positionally, so the columns must exist in that order.
        /// </summary>
        public DataGridView grdData { get; set; }
        public Button btnSave { get; set; }
        public Button btnDelete { get; set; }
        public Button btnSelect { get; set; }
        public Button btnCancel { get; set; }

        #endregion
        #region 전역
        /// <summary>
        /// Index of the grid row whose values fill the text boxes, or -1 when none. It is set by
        /// selection changes, double-click and Save's add path, and it gates Delete and Select.
        /// </summary>
        int mCurRow = -1;
        /// <summary>
        /// Row matched against the static keys in LoadData. The Load handler reselects it once the
        /// handlers are wired.
        /// </summary>
        int mShowedSelectRow = -1;
        #endregion

        internal SetKeyGroup(Form pForm)
        {
            mForm = pForm;
            // GetProperties returns only properties, so the control properties below are bound and
            // the Key fields are not.
            foreach (var item in this.GetType().GetProperties())
            {
                var controls = pForm?.Controls.Find(item.Name, true);
                if (controls != null && controls.Length > 0)
                {
                    item.SetValue(this, controls.First(), null);
                }
            }

            ExternalMethods.DoubleBuffered(pForm, true);
            //===> DataGridView 초기화
            if (pForm.GetType().GetMethod("InitGrid") is MethodInfo)
            {
                pForm.GetType().GetMethod("InitGrid").Invoke(pForm, null);
            }

            mForm.Paint += new PaintEventHandler(mForm_Paint);

            // Init disables Delete before LoadData runs, so a match found there cannot enable it
            // directly.
            Init();
            LoadData();

            // Load stores the designed size and collapses the form, and Shown starts a 100 ms
            // timer that restores it. Elapsed runs on a thread-pool thread, so the resize is
            // marshalled through Invoke. Stopping the timer first makes it fire once. afterSize is
            // captured by both lambdas and set in Load before Shown starts the timer.
            Size afterSize = Size.Empty;
            System.Timers.Timer tmr = new System.Timers.Timer(100);
            tmr.Elapsed += (sender, e) =>
            {
                tmr.Stop();
                mForm.Invoke(new Action(() => mForm.Size = afterSize));
            };
            mForm.Load += (sender, e) =>
            {
                afterSize = mForm.Size;
                mForm.Size = Size.Empty;
                // Handlers are wired here, after LoadData has selected its row, so that earlier
                // selection did not copy any row into the text boxes.
                CreateEvent();
                if (mShowedSelectRow >= 0)
                {
                    // ClearSelection raises SelectionChanged with nothing selected, which sets
                    // mCurRow to -1. Reselecting the row then raises it again, and the new handler
                    // copies the row into the boxes and sets Update. For example, a match at row 2
                    // ends with mCurRow 2 and that group's name shown.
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

        /// <summary>
        /// Draws a 2-pixel bevel: light gray along the top and left, darker gray along the right
        /// and bottom. Each end is pulled in by the pen width, so on a 400-pixel-wide form the
        /// right edge is drawn at x = 398.
        /// </summary>
        void mForm_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(200, 200, 200), 2))
            {
                e.Graphics.DrawLine(p, new Point(0, 0), new Point(mForm.Width - (int)p.Width, 0));
                e.Graphics.DrawLine(p, new Point(0, 0), new Point(0, mForm.Height - (int)p.Width));

                // The same pen is reused with a new colour for the darker edges and is disposed
                // once by the using block.
                p.Color = Color.FromArgb(127, 127, 127);
                e.Graphics.DrawLine(p, new Point(mForm.Width - (int)p.Width, 0), new Point(mForm.Width - (int)p.Width, mForm.Height - (int)p.Width));
                e.Graphics.DrawLine(p, new Point(0, mForm.Height - (int)p.Width), new Point(mForm.Width - (int)p.Width, mForm.Height - (int)p.Width));
            }
        }

        /// <summary>
        /// Checks that the name and all five keys are non-empty and that the five keys are pairwise
        /// distinct before writing anything. Name emptiness is checked on the trimmed text, the
        /// name Save stores.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim().Length <= 0)
            {
                ExternalMethods.ShowMessageBox(mForm, "Enter the group name correctly.",
                    caption: "Input Error",
                    icon: MessageBoxIcon.Error);
                txtName.Focus(); return;
            }
            // Key boxes are checked untrimmed, unlike the name, because their text is what gets
            // stored and compared.
            if (txtShortcutKey_Side1.Text.Length <= 0)
            {
                ExternalMethods.ShowMessageBox(mForm, "Enter the shortcut Key 'SIDE1' correctly.",
                    caption: "Input Error",
                    icon: MessageBoxIcon.Error);
                txtShortcutKey_Side1.Focus(); return;
            }
            if (txtShortcutKey_Side2.Text.Length <= 0)
            {
                ExternalMethods.ShowMessageBox(mForm, "Enter the shortcut Key 'SIDE2' correctly.",
                    caption: "Input Error",
                    icon: MessageBoxIcon.Error);
                txtShortcutKey_Side2.Focus(); return;
            }
            if (txtShortcutKey_Top.Text.Length <= 0)
            {
                ExternalMethods.ShowMessageBox(mForm, "Enter the shortcut Key 'TOP' correctly.",
                    caption: "Input Error",
                    icon: MessageBoxIcon.Error);
                txtShortcutKey_Top.Focus(); return;
            }
            if (txtShortcutKey_Bottom.Text.Length <= 0)
            {
                ExternalMethods.ShowMessageBox(mForm, "Enter the shortcut Key 'BOTTOM' correctly.",
                    caption: "Input Error",
                    icon: MessageBoxIcon.Error);
                txtShortcutKey_Bottom.Focus(); return;
            }
            if (txtShortcutKey_InspEnd.Text.Length <= 0)
            {
                ExternalMethods.ShowMessageBox(mForm, "Enter the shortcut Key 'Inspection End' correctly.",
                    caption: "Input Error",
                    icon: MessageBoxIcon.Error);
                txtShortcutKey_InspEnd.Focus(); return;
            }
            WPFTextBox[] txts = new WPFTextBox[]
            {
                txtShortcutKey_Side1, txtShortcutKey_Side2, txtShortcutKey_Top, txtShortcutKey_Bottom, txtShortcutKey_InspEnd
            };
            // Compares each pair once, ten comparisons for five boxes, with exact case-sensitive
            // string equality. If Side1 and Top both hold the same key, focus goes to Side1, the
            // earlier box.
            for (int i = 0; i < txts.Length - 1; i++)
            {
                for (int j = i + 1; j < txts.Length; j++)
                {
                    if (txts[i].Text == txts[j].Text)
                    {
                        ExternalMethods.ShowMessageBox(mForm, "Duplicate values exist.",
                            caption: "Input Error",
                            icon: MessageBoxIcon.Error);
                        txts[i].Focus(); return;
                    }
                }
            }
            // Save runs only after every check passes, so nothing is written for rejected input.
            Save();
        }

        private void ShortcutKey_GotFocus(object sender, EventArgs e)
        {
            // Passes the focused key box to LogicManagement.ChangeIME each time one gains focus.
            LogicManagement.ChangeIME((WPFTextBox)sender);
        }

        private void ShortcutKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape leaves the box unchanged. Any other key replaces the whole text with
            // ConvertShort of the key code cast to a byte, so a box holds one key name at a time.
            if (sender == null) return;
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            ((WPFTextBox)sender).Text = KeyboardChar.ConvertShort((byte)e.KeyCode);
        }

        /// <summary>
        /// Must run once per form, since every call adds another copy of each handler. In this
        /// class it is called only from the Load handler.
        /// </summary>
        private void CreateEvent()
        {
            txtShortcutKey_Side1.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);
            txtShortcutKey_Side2.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);
            txtShortcutKey_Top.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);
            txtShortcutKey_Bottom.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);
            txtShortcutKey_InspEnd.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);

            txtShortcutKey_Side1.GotFocus += new EventHandler(ShortcutKey_GotFocus);
            txtShortcutKey_Side2.GotFocus += new EventHandler(ShortcutKey_GotFocus);
            txtShortcutKey_Top.GotFocus += new EventHandler(ShortcutKey_GotFocus);
            txtShortcutKey_Bottom.GotFocus += new EventHandler(ShortcutKey_GotFocus);
            txtShortcutKey_InspEnd.GotFocus += new EventHandler(ShortcutKey_GotFocus);

            btnSave.Click += new EventHandler(btnSave_Click);
            // Deletion needs a current row and a Yes answer; the confirm box defaults to No.
            btnDelete.Click += (sender, e) =>
            {
                if (mCurRow < 0) return;
                if (ExternalMethods.ShowMessageBox(mForm, "Are you sure you want to delete?",
                    caption: "Confirm",
                    icon: MessageBoxIcon.Error,
                    btns: MessageBoxButtons.YesNo,
                    defButton: MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
                Delete();
            };
            btnSelect.Click += (sender, e) =>
            {
                // Select needs a current row but copies the text boxes as they stand, including
                // edits not yet saved, into the static keys.
                if (grdData.RowCount <= 0 || mCurRow < 0) return;

                Key1 = txtShortcutKey_Side1.Text;
                Key2 = txtShortcutKey_Side2.Text;
                Key3 = txtShortcutKey_Top.Text;
                Key4 = txtShortcutKey_Bottom.Text;
                Key5 = txtShortcutKey_InspEnd.Text;

                mForm.DialogResult = DialogResult.OK;
                mForm.Close();
            };
            btnCancel.Click += (sender, e) =>
            {
                mForm.DialogResult = DialogResult.Cancel;
                mForm.Close();
            };
            grdData.SelectionChanged += (sender, e) =>
            {
                // Returns early when the grid is empty, nothing is selected (mCurRow is then reset
                // to -1), or the same row is still selected. Reselecting the current row therefore
                // does not overwrite edits in the boxes.
                if (grdData.RowCount <= 0 || grdData.SelectedRows.Count <= 0 || mCurRow == grdData.SelectedRows[0].Index) { if (grdData.SelectedRows.Count <= 0) { mCurRow = -1; } return; }
                mCurRow = grdData.SelectedRows[0].Index;

                // ToString needs non-null cells. LoadData and Save fill every cell with at least
                // an empty string.
                txtName.Text = grdData["group_name", mCurRow].Value.ToString();
                txtShortcutKey_Side1.Text = grdData["key1", mCurRow].Value.ToString();
                txtShortcutKey_Side2.Text = grdData["key2", mCurRow].Value.ToString();
                txtShortcutKey_Top.Text = grdData["key3", mCurRow].Value.ToString();
                txtShortcutKey_Bottom.Text = grdData["key4", mCurRow].Value.ToString();
                txtShortcutKey_InspEnd.Text = grdData["key5", mCurRow].Value.ToString();
                // Tag keeps the values as last loaded from the grid; LoadData and Save refresh it
                // the same way.
                txtName.Tag = txtName.Text;
                txtShortcutKey_Side1.Tag = txtShortcutKey_Side1.Text;
                txtShortcutKey_Side2.Tag = txtShortcutKey_Side2.Text;
                txtShortcutKey_Top.Tag = txtShortcutKey_Top.Text;
                txtShortcutKey_Bottom.Tag = txtShortcutKey_Bottom.Text;
                txtShortcutKey_InspEnd.Tag = txtShortcutKey_InspEnd.Text;

                // A loaded row means Save will update an existing group by name, so the button
                // shows Update and Delete is enabled.
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
            };
            grdData.CellDoubleClick += (sender, e) =>
            {
                if (grdData.RowCount <= 0 || grdData.SelectedRows.Count <= 0) return;
                // Sets the current row and goes through PerformClick so the Select handler's
                // checks and close logic apply unchanged.
                mCurRow = grdData.SelectedRows[0].Index;
                btnSelect.PerformClick();
            };
            txtName.LostFocus += (sender, e) =>
            {
                // With an empty name only the button text changes; Delete keeps its state.
                if (txtName.Text.Trim().Length <= 0)
                {
                    btnSave.Text = "Add";
                    return;
                }

                // The first row whose group name equals the trimmed name wins. Selecting it raises
                // SelectionChanged, which loads that group's keys and replaces any keys typed in
                // the boxes.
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
                // No group has this name. Clearing the selection sets mCurRow to -1 through
                // SelectionChanged, and a Save will add a new group.
                grdData.ClearSelection();
                grdData.Invalidate();
                btnSave.Text = "Add";
                btnDelete.Enabled = false;
            };
        }

        private void Delete()
        {
            XmlDocument doc = new XmlDocument();

            // Must build the same path as LoadData and Save: profile folder, then the product
            // name, then KeyGroup.xml.
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Application.ProductName + "\\KeyGroup.xml");

            if (File.Exists(path))
            {
                doc.Load(path);
                // Removes the first Group whose Name equals the trimmed text box, not the grid
                // row's name. The loop breaks at once because the node list changes on removal.
                // The file is saved even when nothing matched.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Attributes["Name"].InnerText == txtName.Text.Trim())
                    {
                        doc.DocumentElement.RemoveChild(node);
                        break;
                    }
                }
                doc.Save(path);
            }

            if (grdData.Rows.Count <= 0 || mCurRow < 0) return;

            // The selection moves to the row now at the same index, else to the new last row. With
            // three rows and index 2 deleted, index 2 is not below the new count 2, so row 1 is
            // selected. With none left, the editor is cleared back to Add mode.
            var index = mCurRow;
            grdData.Rows.RemoveAt(mCurRow);
            grdData.ClearSelection();
            if (index < grdData.RowCount) grdData.Rows[index].Selected = true;
            else if (grdData.RowCount > 0) grdData.Rows[grdData.RowCount - 1].Selected = true;
            else
            {
                txtName.Text = string.Empty;
                txtShortcutKey_Side1.Text = string.Empty;
                txtShortcutKey_Side2.Text = string.Empty;
                txtShortcutKey_Top.Text = string.Empty;
                txtShortcutKey_Bottom.Text = string.Empty;
                txtShortcutKey_InspEnd.Text = string.Empty;
                btnSave.Text = "Add";
                btnDelete.Enabled = false;
            }
        }

        private void Init()
        {
            btnDelete.Enabled = false;
        }

        private void LoadData()
        {
            try
            {
                // A missing file is not an error: the grid stays empty and the key boxes fall back
                // to the static keys.
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Application.ProductName + "\\KeyGroup.xml");

                if (File.Exists(path))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(path);
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        // Six cells default to empty strings, so a group missing a Key element
                        // shows a blank cell and never a null. Unknown children are ignored, and a
                        // repeated KeyN keeps its last value.
                        object[] row = new object[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
                        row[0] = node.Attributes["Name"].InnerText;
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            switch (childNode.Name)
                            {
                                case "Key1":
                                    row[1] = childNode.InnerText;
                                    break;
                                case "Key2":
                                    row[2] = childNode.InnerText;
                                    break;
                                case "Key3":
                                    row[3] = childNode.InnerText;
                                    break;
                                case "Key4":
                                    row[4] = childNode.InnerText;
                                    break;
                                case "Key5":
                                    row[5] = childNode.InnerText;
                                    break;
                            }
                        }
                        grdData.Rows.Add(row);
                    }

                    // The first row whose five keys all equal the static keys is selected and
                    // remembered for the Load handler. Handlers are not wired yet, so the text
                    // boxes stay unfilled here.
                    for (int i = 0; i < grdData.RowCount; i++)
                    {
                        if (grdData["key1", i].Value.ToString() == Key1 &&
                            grdData["key2", i].Value.ToString() == Key2 &&
                            grdData["key3", i].Value.ToString() == Key3 &&
                            grdData["key4", i].Value.ToString() == Key4 &&
                            grdData["key5", i].Value.ToString() == Key5)
                        {
                            grdData.Rows[i].Selected = true;
                            mShowedSelectRow = i;
                            btnSave.Text = "Update"; break;
                        }
                    }
                    // txtName is not filled by this method, so unless the form preset it the
                    // button is reset to Add even after a match. The Load handler's reselect then
                    // sets Update through SelectionChanged.
                    if (txtName.Text.Trim().Length <= 0)
                    {
                        btnSave.Text = "Add";
                    }
                }
                // With no matching group, the boxes show the static keys so the current set can be
                // saved under a new name.
                if (mShowedSelectRow < 0)
                {
                    txtShortcutKey_Side1.Text = Key1;
                    txtShortcutKey_Side2.Text = Key2;
                    txtShortcutKey_Top.Text = Key3;
                    txtShortcutKey_Bottom.Text = Key4;
                    txtShortcutKey_InspEnd.Text = Key5;

                    txtShortcutKey_Side1.Tag = txtShortcutKey_Side1.Text;
                    txtShortcutKey_Side2.Tag = txtShortcutKey_Side2.Text;
                    txtShortcutKey_Top.Tag = txtShortcutKey_Top.Text;
                    txtShortcutKey_Bottom.Tag = txtShortcutKey_Bottom.Text;
                    txtShortcutKey_InspEnd.Tag = txtShortcutKey_InspEnd.Text;
                }
            }
            catch (Exception e)
            {
                // A read or parse error is reported and the dialog still opens, with the grid
                // holding any rows added before the failure.
                ExternalMethods.ShowMessageBox(mForm, e.Message,
                    caption: "Error",
                    icon: MessageBoxIcon.Error);
            }
        }

        //===> File 저장
        private void Save()
        {
            try
            {
                //===> 파일이 있으면 파일을 불러와 추가하거나 변경하고 (xml)
                //===> 파일이 없으면 xml 파일을 KeyGroup.xml으로 만들고 (xml)
                XmlDocument doc = new XmlDocument();
                // Same path as in Delete and LoadData; the directory is created below when the
                // file does not exist yet.
                string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Application.ProductName + "\\KeyGroup.xml");
                if (File.Exists(path))
                {
                    doc.Load(path);
                }
                else
                {
                    if (!System.IO.Directory.Exists(Path.GetDirectoryName(path)))
                    {
                        System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path));
                    }
                    XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    // A new document has no root, so root is null. InsertBefore with a null
                    // reference node appends the declaration, which then precedes the Config root
                    // added next.
                    XmlElement root = doc.DocumentElement;

                    doc.InsertBefore(xmldecl, root);
                    doc.AppendChild(doc.CreateElement("Config"));
                }
                bool isSearch = false;
                // Update path for the first Group with the trimmed name. Only Key elements already
                // present are rewritten, and the grid row with that name is updated in place
                // without changing the selection.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Attributes["Name"].InnerText == txtName.Text.Trim())
                    {
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            switch (childNode.Name)
                            {
                                case "Key1":
                                    childNode.InnerText = txtShortcutKey_Side1.Text;
                                    break;
                                case "Key2":
                                    childNode.InnerText = txtShortcutKey_Side2.Text;
                                    break;
                                case "Key3":
                                    childNode.InnerText = txtShortcutKey_Top.Text;
                                    break;
                                case "Key4":
                                    childNode.InnerText = txtShortcutKey_Bottom.Text;
                                    break;
                                case "Key5":
                                    childNode.InnerText = txtShortcutKey_InspEnd.Text;
                                    break;
                            }
                        }
                        isSearch = true;
                        for (int i = 0; i < grdData.RowCount; i++)
                        {
                            if (grdData["group_name", i].Value.ToString() == txtName.Text.Trim())
                            {
                                grdData["key1", i].Value = txtShortcutKey_Side1.Text;
                                grdData["key2", i].Value = txtShortcutKey_Side2.Text;
                                grdData["key3", i].Value = txtShortcutKey_Top.Text;
                                grdData["key4", i].Value = txtShortcutKey_Bottom.Text;
                                grdData["key5", i].Value = txtShortcutKey_InspEnd.Text;
                                break;
                            }
                        }
                        break;
                    }
                }
                // Add path: a new Group with a Name attribute and Key1–Key5 is appended, and a
                // matching grid row is added and selected. mCurRow is set to the new index before
                // selecting, so SelectionChanged returns early and the boxes are not rewritten.
                if (isSearch == false)
                {
                    XmlElement element = doc.CreateElement("Group");

                    XmlAttribute attribute = doc.CreateAttribute("Name");
                    attribute.InnerText = this.txtName.Text.Trim();
                    element.Attributes.Append(attribute);

                    XmlElement childElement = doc.CreateElement("Key1");
                    childElement.InnerText = this.txtShortcutKey_Side1.Text;
                    element.AppendChild(childElement);

                    childElement = doc.CreateElement("Key2");
                    childElement.InnerText = this.txtShortcutKey_Side2.Text;
                    element.AppendChild(childElement);

                    childElement = doc.CreateElement("Key3");
                    childElement.InnerText = this.txtShortcutKey_Top.Text;
                    element.AppendChild(childElement);

                    childElement = doc.CreateElement("Key4");
                    childElement.InnerText = this.txtShortcutKey_Bottom.Text;
                    element.AppendChild(childElement);

                    childElement = doc.CreateElement("Key5");
                    childElement.InnerText = this.txtShortcutKey_InspEnd.Text;
                    element.AppendChild(childElement);

                    doc.DocumentElement.AppendChild(element);

                    this.grdData.Rows.Add(this.txtName.Text.Trim(), this.txtShortcutKey_Side1.Text, this.txtShortcutKey_Side2.Text, this.txtShortcutKey_Top.Text, this.txtShortcutKey_Bottom.Text, this.txtShortcutKey_InspEnd.Text);
                    this.grdData.ClearSelection();
                    mCurRow = grdData.RowCount - 1;
                    grdData.Rows[mCurRow].Selected = true;
                }
                // The file is written before the runtime keys change, so an exception here leaves
                // Memory.Instance as it was.
                doc.Save(path);
                //===> 변경에 대한 값을 적용 한다.
                Memory.Instance.ShortCutKeyNames[0] = txtShortcutKey_Side1.Text;
                // Slots 0–4 follow Side1, Side2, Top, Bottom, InspEnd. Names keep the displayed
                // text, and keys keep KeyboardChar.ConvertByte of it. This happens on every
                // successful save, whether or not Select is pressed later; the static Key1–Key5
                // are not touched.
                Memory.Instance.ShortCutKeys[0] = KeyboardChar.ConvertByte(txtShortcutKey_Side1.Text);
                Memory.Instance.ShortCutKeyNames[1] = this.txtShortcutKey_Side2.Text;
                Memory.Instance.ShortCutKeys[1] = KeyboardChar.ConvertByte(txtShortcutKey_Side2.Text);
                Memory.Instance.ShortCutKeyNames[2] = this.txtShortcutKey_Top.Text;
                Memory.Instance.ShortCutKeys[2] = KeyboardChar.ConvertByte(txtShortcutKey_Top.Text);
                Memory.Instance.ShortCutKeyNames[3] = txtShortcutKey_Bottom.Text;
                Memory.Instance.ShortCutKeys[3] = KeyboardChar.ConvertByte(txtShortcutKey_Bottom.Text);
                Memory.Instance.ShortCutKeyNames[4] = txtShortcutKey_InspEnd.Text;
                Memory.Instance.ShortCutKeys[4] = KeyboardChar.ConvertByte(txtShortcutKey_InspEnd.Text);
                txtShortcutKey_Side1.Tag = txtShortcutKey_Side1.Text;
                txtShortcutKey_Side2.Tag = txtShortcutKey_Side2.Text;
                txtShortcutKey_Top.Tag = txtShortcutKey_Top.Text;
                txtShortcutKey_Bottom.Tag = txtShortcutKey_Bottom.Text;
                txtShortcutKey_InspEnd.Tag = txtShortcutKey_InspEnd.Text;
                // The completion message is shown only after the file, the grid and
                // Memory.Instance have all been updated.
                ExternalMethods.ShowMessageBox(mForm, "The task is complete.",
                    caption: "Confirm",
                    icon: MessageBoxIcon.Information);
            }
            catch (Exception ee)
            {

                // Any exception from loading, building or writing the XML, or from the grid and
                // memory updates, is shown by its message and the dialog stays open.
                ExternalMethods.ShowMessageBox(mForm, ee.Message,
                    caption: "Error",
                    icon: MessageBoxIcon.Error);
            }
        }
    }
}
