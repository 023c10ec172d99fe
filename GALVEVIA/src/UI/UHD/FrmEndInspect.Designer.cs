namespace GALVEVIA.UI.UHD
{
    partial class FrmEndInspect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblMessage = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblMessage
            // 
            lblMessage.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            lblMessage.Font = new System.Drawing.Font("맑은 고딕", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblMessage.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            lblMessage.Location = new System.Drawing.Point(56, 62);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(1012, 483);
            lblMessage.TabIndex = 13;
            lblMessage.Text = "The 'PRODUCT010000'\r\nwas judged to be\r\n'Timeout'\r\n";
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmEndInspect
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
            ClientSize = new System.Drawing.Size(1130, 594);
            Controls.Add(lblMessage);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FrmEndInspect";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "FrmMessage";
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblMessage;
    }
}
