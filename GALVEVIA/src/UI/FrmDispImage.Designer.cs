namespace GALVEVIA.UI
{
    partial class FrmDispImage
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHScroll = new System.Windows.Forms.Panel();
            hScroll = new System.Windows.Forms.HScrollBar();
            pnlVScroll = new System.Windows.Forms.Panel();
            vScroll = new System.Windows.Forms.VScrollBar();
            pnlHScroll.SuspendLayout();
            pnlVScroll.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHScroll
            // 
            pnlHScroll.BackColor = System.Drawing.Color.WhiteSmoke;
            pnlHScroll.Controls.Add(hScroll);
            pnlHScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlHScroll.Location = new System.Drawing.Point(0, 478);
            pnlHScroll.Name = "pnlHScroll";
            pnlHScroll.Padding = new System.Windows.Forms.Padding(0, 0, 18, 0);
            pnlHScroll.Size = new System.Drawing.Size(826, 18);
            pnlHScroll.TabIndex = 1;
            pnlHScroll.Visible = false;
            // 
            // hScroll
            // 
            hScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            hScroll.Location = new System.Drawing.Point(0, 0);
            hScroll.Name = "hScroll";
            hScroll.Size = new System.Drawing.Size(808, 18);
            hScroll.TabIndex = 0;
            // 
            // pnlVScroll
            // 
            pnlVScroll.Controls.Add(vScroll);
            pnlVScroll.Dock = System.Windows.Forms.DockStyle.Right;
            pnlVScroll.Location = new System.Drawing.Point(808, 0);
            pnlVScroll.Name = "pnlVScroll";
            pnlVScroll.Size = new System.Drawing.Size(18, 478);
            pnlVScroll.TabIndex = 2;
            pnlVScroll.Visible = false;
            // 
            // vScroll
            // 
            vScroll.Dock = System.Windows.Forms.DockStyle.Right;
            vScroll.Location = new System.Drawing.Point(0, 0);
            vScroll.Name = "vScroll";
            vScroll.Size = new System.Drawing.Size(18, 478);
            vScroll.TabIndex = 0;
            // 
            // FrmDispImage
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ClientSize = new System.Drawing.Size(826, 496);
            Controls.Add(pnlVScroll);
            Controls.Add(pnlHScroll);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "FrmDispImage";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "FrmMessage";
            pnlHScroll.ResumeLayout(false);
            pnlVScroll.ResumeLayout(false);
            ResumeLayout(false);
        }


        #endregion
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Panel pnlHScroll;
        private System.Windows.Forms.HScrollBar hScroll;
        private System.Windows.Forms.Panel pnlVScroll;
        private System.Windows.Forms.VScrollBar vScroll;
    }
}
