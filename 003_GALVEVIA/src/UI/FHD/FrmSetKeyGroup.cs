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
                NewColumn("group_name", "Name", 120),
                NewColumn("key1", "Side 1", 60),
                NewColumn("key2", "Side 2", 60),
                NewColumn("key3", "Top", 60),
                NewColumn("key4", "Bottom", 60),
                NewColumn("key5", "End", 60),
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

            lblWIndowText = NewLabel("lblWIndowText", "Shortcut Key Group Management", new Point(10, 8), new Size(500, 30), 14F, ContentAlignment.MiddleLeft);
            label3 = NewLabel("label3", "Group List", new Point(10, 45), new Size(300, 26), 12F, ContentAlignment.MiddleLeft);
            label9 = NewLabel("label9", "Name", new Point(470, 75), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            label4 = NewLabel("label4", "Shortcut keys", new Point(470, 115), new Size(275, 26), 12F, ContentAlignment.MiddleLeft);
            lblShortcutKey_Side1 = NewLabel("lblShortcutKey_Side1", "Side 1", new Point(470, 150), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            lblShortcutKey_Side2 = NewLabel("lblShortcutKey_Side2", "Side 2", new Point(470, 185), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            lblShortcutKey_Top = NewLabel("lblShortcutKey_Top", "Top", new Point(470, 220), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            lblShortcutKey_Bottom = NewLabel("lblShortcutKey_Bottom", "Bottom", new Point(470, 255), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            lblShortcutKey_InspEnd = NewLabel("lblShortcutKey_InspEnd", "Insp. End", new Point(470, 290), new Size(110, 26), 12F, ContentAlignment.MiddleRight);
            label15 = NewLabel("label15", "The 'ESC' key cannot be used.", new Point(470, 325), new Size(285, 26), 10F, ContentAlignment.MiddleLeft);

            // The key boxes take a key press, not typing: SetKeyGroup writes the key's name on
            // KeyDown, so they are read-only to keep the typed character out.
            txtName = NewTextBox("txtName", new Point(585, 73), false, 1);
            txtShortcutKey_Side1 = NewTextBox("txtShortcutKey_Side1", new Point(585, 148), true, 2);
            txtShortcutKey_Side2 = NewTextBox("txtShortcutKey_Side2", new Point(585, 183), true, 3);
            txtShortcutKey_Top = NewTextBox("txtShortcutKey_Top", new Point(585, 218), true, 4);
            txtShortcutKey_Bottom = NewTextBox("txtShortcutKey_Bottom", new Point(585, 253), true, 5);
            txtShortcutKey_InspEnd = NewTextBox("txtShortcutKey_InspEnd", new Point(585, 288), true, 6);

            grdData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            grdData.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdData.BorderStyle = BorderStyle.None;
            grdData.GridColor = Color.FromArgb(126, 126, 126);
            grdData.Location = new Point(10, 75);
            grdData.Name = "grdData";
            grdData.Size = new Size(442, 290);
            grdData.TabIndex = 0;

            btnSave = NewButton("btnSave", "Add", new Point(270, 378), 7);
            btnDelete = NewButton("btnDelete", "Delete", new Point(392, 378), 8);
            btnSelect = NewButton("btnSelect", "Select", new Point(514, 378), 9);
            btnCancel = NewButton("btnCancel", "Cancel", new Point(636, 378), 10);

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
