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
            FormStyle.StyleGrid(grdData, ForeColor, readOnly: false);

            grdData.Columns.AddRange(new DataGridViewColumn[]
            {
                FormStyle.Column("group_name", "Name", 180),
                FormStyle.Column("key1", "OK", 80),
                FormStyle.Column("key2", "NG", 80),
                FormStyle.Column("key3", "Popup", 80),
            });
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            // Language.Apply gives the buttons their tooltips through the first ToolTip in
            // components.
            toolTip1 = new ToolTip(components);

            lblWIndowText = FormStyle.Label("lblWIndowText", "Shortcut Key Group Management", new Point(10, 8), new Size(500, 30), 14F, ContentAlignment.MiddleLeft);
            label3 = FormStyle.Label("label3", "Group List", new Point(10, 45), new Size(300, 26), 12F, ContentAlignment.MiddleLeft);
            label9 = FormStyle.Label("label9", "Name", new Point(470, 75), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            label4 = FormStyle.Label("label4", "Shortcut keys", new Point(470, 115), new Size(275, 26), 12F, ContentAlignment.MiddleLeft);
            label2 = FormStyle.Label("label2", "OK", new Point(450, 150), new Size(130, 26), 12F, ContentAlignment.MiddleRight);
            label5 = FormStyle.Label("label5", "NG", new Point(450, 185), new Size(130, 26), 12F, ContentAlignment.MiddleRight);
            label6 = FormStyle.Label("label6", "Reason Popup", new Point(450, 220), new Size(130, 26), 12F, ContentAlignment.MiddleRight);
            label15 = FormStyle.Label("label15", "The 'ESC' key cannot be used.", new Point(470, 255), new Size(285, 26), 10F, ContentAlignment.MiddleLeft);

            // The key boxes take a key press, not typing: SetKeyGroup writes the key's name on
            // KeyDown, so they are read-only to keep the typed character out.
            txtName = FormStyle.TextBox("txtName", new Point(585, 73), 160, WPFTextBox.eInputType.None, false, 1);
            txtShortcutKey_Good = FormStyle.TextBox("txtShortcutKey_Good", new Point(585, 148), 160, WPFTextBox.eInputType.None, true, 2);
            txtShortcutKey_NG = FormStyle.TextBox("txtShortcutKey_NG", new Point(585, 183), 160, WPFTextBox.eInputType.None, true, 3);
            txtShortcutKey_Popup = FormStyle.TextBox("txtShortcutKey_Popup", new Point(585, 218), 160, WPFTextBox.eInputType.None, true, 4);

            grdData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            FormStyle.PlaceGrid(grdData, "grdData", new Point(10, 75), new Size(442, 290), 0);

            btnSave = FormStyle.Button("btnSave", "Add", new Point(270, 378), 5);
            btnDelete = FormStyle.Button("btnDelete", "Delete", new Point(392, 378), 6);
            btnSelect = FormStyle.Button("btnSelect", "Select", new Point(514, 378), 7);
            btnCancel = FormStyle.Button("btnCancel", "Cancel", new Point(636, 378), 8);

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
    }
}
