using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD.SPC
{
    /// <summary>
    /// Held items to judge again, for one judge file and equipment (both empty for every held
    /// item). A borderless child window of the SPC main form; the opener sets TopLevel to false.
    /// All behaviour is in Processor.UI.SPC.HoldInspection, which binds grdData and lblTotCount by
    /// Name, calls InitGrid by reflection and fills the unbound grid by column Name.
    /// </summary>
    public class FrmHoldInspection : Form
    {
        private Processor.UI.SPC.HoldInspection mLogic;

        private System.ComponentModel.IContainer components = null;

        public Label label1;
        public Label lblTotCount;
        public DataGridView grdData;

        public FrmHoldInspection(string jFile, string eqp)
        {
            InitializeComponent();
            GALVEVIA.MyData.Language.Apply(this);

            // Created last, so grdData and lblTotCount already exist; it loads the held rows at
            // once.
            mLogic = new Processor.UI.SPC.HoldInspection(this, jFile, eqp);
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
        /// Adds the columns HoldInspection writes and reads by Name. The hidden ones carry the
        /// host message fields and the done flag. The visible widths (575) fit beside the
        /// vertical scroll bar. Each call adds them again, so call
        /// it once.
        /// </summary>
        public void InitGrid()
        {
            grdData.DoubleBuffered(true);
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

            grdData.Columns.AddRange(new DataGridViewColumn[]
            {
                NewColumn("insp_time", "Inspection Time", 125, true),
                NewColumn("insp_eqp_id", "EQP ID", 75, true),
                NewColumn("cell_id", "CELL ID", 135, true),
                NewColumn("insp_judge", "Judge", 55, true),
                NewColumn("insp_ng_cause", "NG Cause", 100, true),
                NewColumn("j_file_name", "J File", 100, false),
                NewColumn("img_create_time", "Image Time", 100, false),
                NewColumn("lot_id", "LOT ID", 85, true),
                NewColumn("uuid", "UUID", 100, false),
                NewColumn("img_file", "Image File", 100, false),
                NewColumn("cloudName", "Cloud", 100, false),
                NewColumn("comp", "Done", 40, false),
            });
        }

        private static DataGridViewTextBoxColumn NewColumn(string name, string header, int width, bool visible)
        {
            return new DataGridViewTextBoxColumn
            {
                Name = name,
                HeaderText = header,
                Width = width,
                Visible = visible,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            label1 = new Label
            {
                Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = Color.FromArgb(217, 217, 217),
                Location = new Point(3, 10),
                Name = "label1",
                Size = new Size(120, 26),
                Text = "Total Count",
                TextAlign = ContentAlignment.MiddleLeft,
            };
            lblTotCount = new Label
            {
                Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = Color.FromArgb(217, 217, 217),
                Location = new Point(125, 10),
                Name = "lblTotCount",
                Size = new Size(200, 26),
                Text = "0",
                TextAlign = ContentAlignment.MiddleLeft,
            };

            grdData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            grdData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdData.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdData.BorderStyle = BorderStyle.None;
            grdData.GridColor = Color.FromArgb(126, 126, 126);
            grdData.Location = new Point(0, 45);
            grdData.Name = "grdData";
            grdData.Size = new Size(594, 628);
            grdData.TabIndex = 0;

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ForeColor = Color.FromArgb(217, 217, 217);
            ClientSize = new Size(594, 673);
            Controls.Add(grdData);
            Controls.Add(lblTotCount);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmHoldInspection";
            ShowInTaskbar = false;
            Text = "FrmHoldInspection";
            ((System.ComponentModel.ISupportInitialize)grdData).EndInit();
            ResumeLayout(false);
        }
    }
}
