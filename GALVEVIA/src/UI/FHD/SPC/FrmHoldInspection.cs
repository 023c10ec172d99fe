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
            FormStyle.StyleGrid(grdData, ForeColor);

            grdData.Columns.AddRange(new DataGridViewColumn[]
            {
                FormStyle.Column("insp_time", "Inspection Time", 125),
                FormStyle.Column("insp_eqp_id", "EQP ID", 75),
                FormStyle.Column("cell_id", "CELL ID", 135),
                FormStyle.Column("insp_judge", "Judge", 55),
                FormStyle.Column("insp_ng_cause", "NG Cause", 100),
                FormStyle.Column("j_file_name", "J File", 100, visible: false),
                FormStyle.Column("img_create_time", "Image Time", 100, visible: false),
                FormStyle.Column("lot_id", "LOT ID", 85),
                FormStyle.Column("uuid", "UUID", 100, visible: false),
                FormStyle.Column("img_file", "Image File", 100, visible: false),
                FormStyle.Column("cloudName", "Cloud", 100, visible: false),
                FormStyle.Column("comp", "Done", 40, visible: false),
            });
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            label1 = FormStyle.Label("label1", "Total Count", new Point(3, 10), new Size(120, 26), 12F, ContentAlignment.MiddleLeft);
            lblTotCount = FormStyle.Label("lblTotCount", "0", new Point(125, 10), new Size(200, 26), 12F, ContentAlignment.MiddleLeft);

            grdData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            grdData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FormStyle.PlaceGrid(grdData, "grdData", new Point(0, 45), new Size(594, 628), 0);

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
