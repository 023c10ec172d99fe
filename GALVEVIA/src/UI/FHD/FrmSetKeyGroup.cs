/*
 * Builds the key group dialog. The grid of saved groups sits on the left, with a name box and five
 * read-only key boxes on the right and Add, Delete, Select and Cancel below. SetKeyGroup is
 * created at the end of the constructor, once every control exists. It finds these controls by
 * Name, fills the grid through the columns InitGrid adds, and fills the key boxes from key
 * presses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GALVEVIA.MyControl;

namespace GALVEVIA.UI.FHD
{
    /// <summary>
    /// Shortcut key groups with five keys (Side1, Side2, Top, Bottom, Inspection End), opened as a
    /// modal dialog from the review settings. All behaviour is in Processor.UI.SetKeyGroup, which
    /// binds the controls below by Name and calls InitGrid by reflection.
    /// </summary>
    public class FrmSetKeyGroup : Form
    {
        private Processor.UI.SetKeyGroup mLogic;

        private System.ComponentModel.IContainer components = null;

        public Label lblWIndowText;
        public Label label3;
        public Label label4;
        public Label label9;
        public Label label15;
        public Label lblShortcutKey_Side1;
        public Label lblShortcutKey_Side2;
        public Label lblShortcutKey_Top;
        public Label lblShortcutKey_Bottom;
        public Label lblShortcutKey_InspEnd;

        public DataGridView grdData;
        public WPFTextBox txtName;
        public WPFTextBox txtShortcutKey_Side1;
        public WPFTextBox txtShortcutKey_Side2;
        public WPFTextBox txtShortcutKey_Top;
        public WPFTextBox txtShortcutKey_Bottom;
        public WPFTextBox txtShortcutKey_InspEnd;

        public Button btnSave;
        public Button btnDelete;
        public Button btnSelect;
        public Button btnCancel;

        public FrmSetKeyGroup()
        {
            InitializeComponent();

            // Created last, so every control it binds by name already exists.
            mLogic = new Processor.UI.SetKeyGroup(this);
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
        /// group_name, key1..key5. Each call adds them again, so call it once.
        /// </summary>
        public void InitGrid()
        {
            FormStyle.StyleGrid(grdData, ForeColor, readOnly: false);

            // AddRange keeps this order, so column 0 is group_name and column 5 is key5, which is
            // what positional Rows.Add values rely on.
            grdData.Columns.AddRange(new DataGridViewColumn[]
            {
                FormStyle.Column("group_name", "Name", 120),
                FormStyle.Column("key1", "Side 1", 60),
                FormStyle.Column("key2", "Side 2", 60),
                FormStyle.Column("key3", "Top", 60),
                FormStyle.Column("key4", "Bottom", 60),
                FormStyle.Column("key5", "End", 60),
            });
        }

        /// <summary>
        /// The name box is the only editable box. Tab order runs grid 0, name 1, key boxes 2 to 6,
        /// then buttons 7 to 10. The grid's BeginInit below is closed by EndInit at the end, so the
        /// grid takes its settings together once all are set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            lblWIndowText = FormStyle.Label("lblWIndowText", "Shortcut Key Group Management", new Point(10, 8), new Size(500, 30), 14F, ContentAlignment.MiddleLeft);
            label3 = FormStyle.Label("label3", "Group List", new Point(10, 45), new Size(300, 26), 12F, ContentAlignment.MiddleLeft);
            label9 = FormStyle.Label("label9", "Name", new Point(470, 75), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            label4 = FormStyle.Label("label4", "Shortcut keys", new Point(470, 115), new Size(275, 26), 12F, ContentAlignment.MiddleLeft);
            lblShortcutKey_Side1 = FormStyle.Label("lblShortcutKey_Side1", "Side 1", new Point(470, 150), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            lblShortcutKey_Side2 = FormStyle.Label("lblShortcutKey_Side2", "Side 2", new Point(470, 185), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            lblShortcutKey_Top = FormStyle.Label("lblShortcutKey_Top", "Top", new Point(470, 220), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            lblShortcutKey_Bottom = FormStyle.Label("lblShortcutKey_Bottom", "Bottom", new Point(470, 255), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            lblShortcutKey_InspEnd = FormStyle.Label("lblShortcutKey_InspEnd", "Insp. End", new Point(470, 290), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            label15 = FormStyle.Label("label15", "The 'ESC' key cannot be used.", new Point(470, 325), new Size(285, 26), 10F, ContentAlignment.MiddleLeft);

            // The key boxes take a key press, not typing: SetKeyGroup writes the key's name on
            // KeyDown, so they are read-only to keep the typed character out.
            txtName = FormStyle.TextBox("txtName", new Point(585, 73), 160, WPFTextBox.eInputType.None, false, 1);
            txtShortcutKey_Side1 = FormStyle.TextBox("txtShortcutKey_Side1", new Point(585, 148), 160, WPFTextBox.eInputType.None, true, 2);
            txtShortcutKey_Side2 = FormStyle.TextBox("txtShortcutKey_Side2", new Point(585, 183), 160, WPFTextBox.eInputType.None, true, 3);
            txtShortcutKey_Top = FormStyle.TextBox("txtShortcutKey_Top", new Point(585, 218), 160, WPFTextBox.eInputType.None, true, 4);
            txtShortcutKey_Bottom = FormStyle.TextBox("txtShortcutKey_Bottom", new Point(585, 253), 160, WPFTextBox.eInputType.None, true, 5);
            txtShortcutKey_InspEnd = FormStyle.TextBox("txtShortcutKey_InspEnd", new Point(585, 288), 160, WPFTextBox.eInputType.None, true, 6);

            grdData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            FormStyle.PlaceGrid(grdData, "grdData", new Point(10, 75), new Size(442, 290), 0);

            btnSave = FormStyle.Button("btnSave", "Add", new Point(270, 378), 7);
            btnDelete = FormStyle.Button("btnDelete", "Delete", new Point(392, 378), 8);
            btnSelect = FormStyle.Button("btnSelect", "Select", new Point(514, 378), 9);
            btnCancel = FormStyle.Button("btnCancel", "Cancel", new Point(636, 378), 10);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ForeColor = Color.FromArgb(217, 217, 217);
            ClientSize = new Size(765, 420);
            Controls.AddRange(new Control[]
            {
                lblWIndowText, label3, grdData,
                label9, txtName, label4,
                lblShortcutKey_Side1, txtShortcutKey_Side1,
                lblShortcutKey_Side2, txtShortcutKey_Side2,
                lblShortcutKey_Top, txtShortcutKey_Top,
                lblShortcutKey_Bottom, txtShortcutKey_Bottom,
                lblShortcutKey_InspEnd, txtShortcutKey_InspEnd,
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
