using System;
using System.Drawing;
using System.Windows.Forms;

using GALVEVIA.MyControl;

namespace GALVEVIA.UI.FHD.SPC
{
    /// <summary>
    /// SPC shortcut key groups with three keys (OK, NG, reason popup), opened as a modal dialog
    /// from the SPC main form. All behaviour is in Processor.UI.SPC.SetKeyGroup, which binds the
    /// controls below by Name and calls InitGrid by reflection. The captions are the ones the
    /// Language table names for "FrmSetKeyGroup".
    /// </summary>
    public class FrmSetKeyGroup : Form
    {
        private Processor.UI.SPC.SetKeyGroup mLogic;

        private System.ComponentModel.IContainer components = null;

        public Label lblWIndowText;
        public Label label3;
        public Label label4;
        public Label label9;
        public Label label15;
        public Label label2;
        public Label label5;
        public Label label6;
        private ToolTip toolTip1;

        public DataGridView grdData;
        public WPFTextBox txtName;
        public WPFTextBox txtShortcutKey_Good;
        public WPFTextBox txtShortcutKey_NG;
        public WPFTextBox txtShortcutKey_Popup;

        public Button btnSave;
        public Button btnDelete;
        public Button btnSelect;
        public Button btnCancel;

        public FrmSetKeyGroup()
        {
            InitializeComponent();
            GALVEVIA.MyData.Language.Apply(this);

            // Created last, so every control it binds by name already exists.
            mLogic = new Processor.UI.SPC.SetKeyGroup(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            mLogic = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the columns SetKeyGroup reads by name, in the order its Rows.Add calls use:
        /// group_name, key1..key3. Each call adds them again, so call it once.
        /// </summary>
        public void InitGrid()
        {
            grdData.DoubleBuffered(true);
            grdData.ShowCellToolTips = false;
            grdData.AllowUserToAddRows = false;
            grdData.AllowUserToDeleteRows = false;
            grdData.RowHeadersVisible = false;
            grdData.AllowUserToOrderColumns = false;
            grdData.EditMode = DataGridViewEditMode.EditProgrammatically;
            grdData.AllowUserToResizeColumns = true;
            grdData.AllowUserToResizeRows = false;
            grdData.EnableHeadersVisualStyles = false;
            grdData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdData.MultiSelect = false;

            grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grdData.ColumnHeadersDefaultCellStyle.Font = new Font("맑은 고딕", 12F, FontStyle.Bold);
            grdData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(64, 64, 64);
            grdData.ColumnHeadersDefaultCellStyle.ForeColor = ForeColor;
            grdData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdData.ColumnHeadersHeight = 30;

            grdData.Font = new Font("맑은 고딕", 11F, FontStyle.Regular);
            grdData.RowTemplate.Height = 28;
            grdData.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            grdData.DefaultCellStyle.BackColor = Color.FromArgb(89, 89, 89);
            grdData.DefaultCellStyle.ForeColor = ForeColor;
            grdData.DefaultCellStyle.SelectionBackColor = ForeColor;
            grdData.DefaultCellStyle.SelectionForeColor = Color.FromArgb(89, 89, 89);
            grdData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            grdData.Columns.AddRange(new DataGridViewColumn[]
            {
                NewColumn("group_name", "Name", 180),
                NewColumn("key1", "OK", 80),
                NewColumn("key2", "NG", 80),
                NewColumn("key3", "Popup", 80),
            });
        }

        private static DataGridViewTextBoxColumn NewColumn(string name, string header, int width)
        {
            return new DataGridViewTextBoxColumn
            {
                Name = name,
                HeaderText = header,
                Width = width,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            // Language.Apply gives the buttons their tooltips through the first ToolTip in
            // components.
            toolTip1 = new ToolTip(components);

            lblWIndowText = NewLabel("lblWIndowText", "Shortcut Key Group Management", new Point(10, 8), new Size(500, 30), 14F, ContentAlignment.MiddleLeft);
            label3 = NewLabel("label3", "Group List", new Point(10, 45), new Size(300, 26), 12F, ContentAlignment.MiddleLeft);
            label9 = NewLabel("label9", "Name", new Point(470, 75), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            label4 = NewLabel("label4", "Shortcut keys", new Point(470, 115), new Size(275, 26), 12F, ContentAlignment.MiddleLeft);
            label2 = NewLabel("label2", "OK", new Point(450, 150), new Size(130, 26), 12F, ContentAlignment.MiddleRight);
            label5 = NewLabel("label5", "NG", new Point(450, 185), new Size(130, 26), 12F, ContentAlignment.MiddleRight);
            label6 = NewLabel("label6", "Reason Popup", new Point(450, 220), new Size(130, 26), 12F, ContentAlignment.MiddleRight);
            label15 = NewLabel("label15", "The 'ESC' key cannot be used.", new Point(470, 255), new Size(285, 26), 10F, ContentAlignment.MiddleLeft);

            // The key boxes take a key press, not typing: SetKeyGroup writes the key's name on
            // KeyDown, so they are read-only to keep the typed character out.
            txtName = NewTextBox("txtName", new Point(585, 73), false, 1);
            txtShortcutKey_Good = NewTextBox("txtShortcutKey_Good", new Point(585, 148), true, 2);
            txtShortcutKey_NG = NewTextBox("txtShortcutKey_NG", new Point(585, 183), true, 3);
            txtShortcutKey_Popup = NewTextBox("txtShortcutKey_Popup", new Point(585, 218), true, 4);

            grdData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            grdData.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdData.BorderStyle = BorderStyle.None;
            grdData.GridColor = Color.FromArgb(126, 126, 126);
            grdData.Location = new Point(10, 75);
            grdData.Name = "grdData";
            grdData.Size = new Size(442, 290);
            grdData.TabIndex = 0;

            btnSave = NewButton("btnSave", "Add", new Point(270, 378), 5);
            btnDelete = NewButton("btnDelete", "Delete", new Point(392, 378), 6);
            btnSelect = NewButton("btnSelect", "Select", new Point(514, 378), 7);
            btnCancel = NewButton("btnCancel", "Cancel", new Point(636, 378), 8);

            // English tooltips; Language.Apply replaces them for the other languages.
            toolTip1.SetToolTip(btnSave, "Add Key Group");
            toolTip1.SetToolTip(btnDelete, "Delete Key Group");
            toolTip1.SetToolTip(btnSelect, "Select Key Group and Close Window");
            toolTip1.SetToolTip(btnCancel, "Close Window");

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ForeColor = Color.FromArgb(217, 217, 217);
            ClientSize = new Size(765, 420);
            Controls.AddRange(new Control[]
            {
                lblWIndowText, label3, grdData,
                label9, txtName, label4,
                label2, txtShortcutKey_Good,
                label5, txtShortcutKey_NG,
                label6, txtShortcutKey_Popup,
                label15,
                btnSave, btnDelete, btnSelect, btnCancel
            });
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmSetKeyGroup";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmSetKeyGroup";
            ((System.ComponentModel.ISupportInitialize)grdData).EndInit();
            ResumeLayout(false);
        }

        private static Label NewLabel(string name, string text, Point location, Size size, float fontSize, ContentAlignment align)
        {
            return new Label
            {
                Font = new Font("맑은 고딕", fontSize, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = Color.FromArgb(217, 217, 217),
                Location = location,
                Name = name,
                Size = size,
                Text = text,
                TextAlign = align,
            };
        }

        private static WPFTextBox NewTextBox(string name, Point location, bool readOnly, int tabIndex)
        {
            return new WPFTextBox
            {
                BorderColor = Color.FromArgb(195, 195, 195),
                BorderThickness = 1D,
                CaretColor = Color.FromArgb(245, 245, 245),
                Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point),
                HorizontalAlignment = System.Windows.TextAlignment.Left,
                InputType = WPFTextBox.eInputType.None,
                Location = location,
                MaxLength = 0,
                Name = name,
                ReadOnly = readOnly,
                SelectionBackColor = Color.FromArgb(169, 169, 169),
                SelectionTextColor = Color.FromArgb(245, 245, 245),
                Size = new Size(160, 29),
                TabIndex = tabIndex,
                TextColor = Color.FromArgb(197, 197, 197),
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
            };
        }

        private static Button NewButton(string name, string text, Point location, int tabIndex)
        {
            return new Button
            {
                BackColor = Color.FromArgb(89, 89, 89),
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = Color.FromArgb(217, 217, 217),
                Location = location,
                Name = name,
                Size = new Size(117, 29),
                TabIndex = tabIndex,
                Text = text,
                UseVisualStyleBackColor = false,
            };
        }
    }
}
