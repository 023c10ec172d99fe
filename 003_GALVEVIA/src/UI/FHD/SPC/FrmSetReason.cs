using System;
using System.Drawing;
using System.Windows.Forms;

using GALVEVIA.MyControl;

namespace GALVEVIA.UI.FHD.SPC
{
    /// <summary>
    /// NG reason (defect type) registration. A borderless child window of the SPC main form; the
    /// opener sets TopLevel to false. All behaviour is in Processor.UI.SPC.SetReason, which binds
    /// the controls below by Name, calls InitGrid by reflection and binds a DataTable with the
    /// columns r_type and reason to grdData. The captions are the ones the Language table names
    /// for "FrmSetReason".
    /// </summary>
    public class FrmSetReason : Form
    {
        private Processor.UI.SPC.SetReason mLogic;

        private System.ComponentModel.IContainer components = null;

        public Label lblWIndowText;
        public Label label2;
        public Label label4;
        public WPFTextBox txtType;
        public WPFTextBox txtReason;
        public Button btnAddReason;
        public Button btnDeleteReason;
        public Button btnClose;
        public DataGridView grdData;

        public FrmSetReason()
        {
            InitializeComponent();
            GALVEVIA.MyData.Language.Apply(this);

            // Created last, so every control it binds by name already exists.
            mLogic = new Processor.UI.SPC.SetReason(this);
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
        /// Adds the two columns, bound by DataPropertyName to the DataTable that SetReason
        /// assigns. r_type stays first: SetReason makes column 0 the current cell. Columns are
        /// not generated from the table, so only these two show. Each call adds them again, so
        /// call it once.
        /// </summary>
        public void InitGrid()
        {
            grdData.DoubleBuffered(true);
            grdData.AutoGenerateColumns = false;
            grdData.ShowCellToolTips = false;
            grdData.AllowUserToAddRows = false;
            grdData.AllowUserToDeleteRows = false;
            grdData.RowHeadersVisible = false;
            grdData.AllowUserToOrderColumns = false;
            grdData.ReadOnly = true;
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

            var columns = new DataGridViewTextBoxColumn[]
            {
                new DataGridViewTextBoxColumn
                {
                    Name = "r_type",
                    HeaderText = "Defect Type",
                    Width = 160,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                },
                new DataGridViewTextBoxColumn
                {
                    Name = "reason",
                    HeaderText = "Reason",
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft },
                },
            };
            foreach (DataGridViewColumn column in columns)
                column.DataPropertyName = column.Name;

            grdData.Columns.AddRange(columns);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            lblWIndowText = NewLabel("lblWIndowText", "NG Reason Registration", new Point(10, 8), new Size(400, 30), 14F, ContentAlignment.MiddleLeft);
            label2 = NewLabel("label2", "Defect Type", new Point(3, 50), new Size(120, 26), 12F, ContentAlignment.MiddleRight);
            label4 = NewLabel("label4", "Reason", new Point(3, 85), new Size(120, 26), 12F, ContentAlignment.MiddleRight);

            txtType = NewTextBox("txtType", new Point(128, 48), new Size(220, 29), WPFTextBox.eInputType.Upper, 0);
            txtReason = NewTextBox("txtReason", new Point(128, 83), new Size(460, 29), WPFTextBox.eInputType.None, 1);

            btnAddReason = NewButton("btnAddReason", "Add", new Point(225, 122), 2);
            btnDeleteReason = NewButton("btnDeleteReason", "Delete", new Point(348, 122), 3);
            btnClose = NewButton("btnClose", "Close", new Point(471, 122), 4);

            grdData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            grdData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdData.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdData.BorderStyle = BorderStyle.None;
            grdData.GridColor = Color.FromArgb(126, 126, 126);
            grdData.Location = new Point(0, 165);
            grdData.Name = "grdData";
            grdData.Size = new Size(594, 508);
            grdData.TabIndex = 5;

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ForeColor = Color.FromArgb(217, 217, 217);
            ClientSize = new Size(594, 673);
            Controls.AddRange(new Control[]
            {
                lblWIndowText, label2, txtType, label4, txtReason,
                btnAddReason, btnDeleteReason, btnClose, grdData
            });
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmSetReason";
            ShowInTaskbar = false;
            Text = "FrmSetReason";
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

        private static WPFTextBox NewTextBox(string name, Point location, Size size, WPFTextBox.eInputType inputType, int tabIndex)
        {
            return new WPFTextBox
            {
                BorderColor = Color.FromArgb(195, 195, 195),
                BorderThickness = 1D,
                CaretColor = Color.FromArgb(245, 245, 245),
                Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point),
                HorizontalAlignment = System.Windows.TextAlignment.Left,
                InputType = inputType,
                Location = location,
                MaxLength = 0,
                Name = name,
                ReadOnly = false,
                SelectionBackColor = Color.FromArgb(169, 169, 169),
                SelectionTextColor = Color.FromArgb(245, 245, 245),
                Size = size,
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
