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
            FormStyle.StyleGrid(grdData, ForeColor);
            grdData.AutoGenerateColumns = false;

            var columns = new DataGridViewTextBoxColumn[]
            {
                FormStyle.Column("r_type", "Defect Type", 160),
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

            lblWIndowText = FormStyle.Label("lblWIndowText", "NG Reason Registration", new Point(10, 8), new Size(400, 30), 14F, ContentAlignment.MiddleLeft);
            label2 = FormStyle.Label("label2", "Defect Type", new Point(3, 50), new Size(120, 26), 12F, ContentAlignment.MiddleRight);
            label4 = FormStyle.Label("label4", "Reason", new Point(3, 85), new Size(120, 26), 12F, ContentAlignment.MiddleRight);

            txtType = FormStyle.TextBox("txtType", new Point(128, 48), 220, WPFTextBox.eInputType.Upper, false, 0);
            txtReason = FormStyle.TextBox("txtReason", new Point(128, 83), 460, WPFTextBox.eInputType.None, false, 1);

            btnAddReason = FormStyle.Button("btnAddReason", "Add", new Point(225, 122), 2);
            btnDeleteReason = FormStyle.Button("btnDeleteReason", "Delete", new Point(348, 122), 3);
            btnClose = FormStyle.Button("btnClose", "Close", new Point(471, 122), 4);

            grdData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            grdData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FormStyle.PlaceGrid(grdData, "grdData", new Point(0, 165), new Size(594, 508), 5);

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
    }
}
