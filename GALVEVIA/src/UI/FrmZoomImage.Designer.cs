namespace GALVEVIA.UI
{
    partial class FrmZoomImage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel pnlHScroll;
        private System.Windows.Forms.HScrollBar hScroll;
        private System.Windows.Forms.Panel pnlVScroll;
        private System.Windows.Forms.VScrollBar vScroll;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlHScroll = new System.Windows.Forms.Panel();
            this.hScroll = new System.Windows.Forms.HScrollBar();
            this.pnlVScroll = new System.Windows.Forms.Panel();
            this.vScroll = new System.Windows.Forms.VScrollBar();
            this.pnlHScroll.SuspendLayout();
            this.pnlVScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHScroll
            // 
            this.pnlHScroll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHScroll.Controls.Add(this.hScroll);
            this.pnlHScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHScroll.Location = new System.Drawing.Point(0, 478);
            this.pnlHScroll.Name = "pnlHScroll";
            this.pnlHScroll.Padding = new System.Windows.Forms.Padding(0, 0, 18, 0);
            this.pnlHScroll.Size = new System.Drawing.Size(826, 18);
            this.pnlHScroll.TabIndex = 1;
            this.pnlHScroll.Visible = false;
            // 
            // hScroll
            // 
            this.hScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScroll.Location = new System.Drawing.Point(0, 0);
            this.hScroll.Name = "hScroll";
            this.hScroll.Size = new System.Drawing.Size(808, 18);
            this.hScroll.TabIndex = 0;
            // 
            // pnlVScroll
            // 
            this.pnlVScroll.Controls.Add(this.vScroll);
            this.pnlVScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlVScroll.Location = new System.Drawing.Point(808, 0);
            this.pnlVScroll.Name = "pnlVScroll";
            this.pnlVScroll.Size = new System.Drawing.Size(18, 478);
            this.pnlVScroll.TabIndex = 2;
            this.pnlVScroll.Visible = false;
            // 
            // vScroll
            // 
            this.vScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScroll.Location = new System.Drawing.Point(0, 0);
            this.vScroll.Name = "vScroll";
            this.vScroll.Size = new System.Drawing.Size(18, 478);
            this.vScroll.TabIndex = 0;
            // 
            // FrmZoomImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
            this.ClientSize = new System.Drawing.Size(826, 496);
            this.Controls.Add(this.pnlVScroll);
            this.Controls.Add(this.pnlHScroll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmZoomImage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMessage";
            this.pnlHScroll.ResumeLayout(false);
            this.pnlVScroll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
