using GALVEVIA.MyControl;
using GALVEVIA.Processor.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    /// <summary>
    /// Administrator check dialog. It only holds the controls that LoginAdmin binds by name
    /// (txtUserID, txtUserPW, btnOK, btnCancel); the logic does the rest. Shown modally over its
    /// Owner.
    /// </summary>
    public class FrmLoginAdmin : Form
    {
        private LoginAdmin mLogic;

        private System.ComponentModel.IContainer components = null;

        public Label lblUserID;
        public WPFTextBox txtUserID;
        public Label lblUserPW;
        public WPFPasswordBox txtUserPW;
        public Button btnOK;
        public Button btnCancel;

        public FrmLoginAdmin()
        {
            InitializeComponent();

            // Created last, so every control it binds by name already exists.
            mLogic = new LoginAdmin(this);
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblUserID = new Label();
            txtUserID = new WPFTextBox();
            lblUserPW = new Label();
            txtUserPW = new WPFPasswordBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblUserID
            // 
            lblUserID.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            lblUserID.ForeColor = Color.FromArgb(217, 217, 217);
            lblUserID.Location = new Point(12, 22);
            lblUserID.Name = "lblUserID";
            lblUserID.Size = new Size(108, 26);
            lblUserID.TabIndex = 10;
            lblUserID.Text = "User ID";
            lblUserID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUserID
            // 
            txtUserID.BorderColor = Color.FromArgb(195, 195, 195);
            txtUserID.BorderThickness = 1D;
            txtUserID.CaretColor = Color.FromArgb(245, 245, 245);
            txtUserID.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            txtUserID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtUserID.InputType = WPFTextBox.eInputType.Upper;
            txtUserID.Location = new Point(126, 20);
            txtUserID.MaxLength = 0;
            txtUserID.Name = "txtUserID";
            txtUserID.ReadOnly = false;
            txtUserID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtUserID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtUserID.Size = new Size(264, 29);
            txtUserID.TabIndex = 0;
            txtUserID.TextColor = Color.FromArgb(197, 197, 197);
            txtUserID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // lblUserPW
            // 
            lblUserPW.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            lblUserPW.ForeColor = Color.FromArgb(217, 217, 217);
            lblUserPW.Location = new Point(12, 59);
            lblUserPW.Name = "lblUserPW";
            lblUserPW.Size = new Size(108, 26);
            lblUserPW.TabIndex = 11;
            lblUserPW.Text = "Password";
            lblUserPW.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtUserPW
            // 
            txtUserPW.BorderColor = Color.FromArgb(195, 195, 195);
            txtUserPW.BorderThickness = 1D;
            txtUserPW.CaretColor = Color.FromArgb(245, 245, 245);
            txtUserPW.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            txtUserPW.Location = new Point(126, 57);
            txtUserPW.MaxLength = 0;
            txtUserPW.Name = "txtUserPW";
            txtUserPW.ReadOnly = false;
            txtUserPW.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtUserPW.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtUserPW.Size = new Size(264, 29);
            txtUserPW.TabIndex = 1;
            txtUserPW.TextColor = Color.FromArgb(197, 197, 197);
            txtUserPW.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // btnOK
            // 
            btnOK.BackColor = Color.FromArgb(89, 89, 89);
            btnOK.Cursor = Cursors.Hand;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnOK.ForeColor = Color.FromArgb(217, 217, 217);
            btnOK.Location = new Point(150, 103);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(117, 29);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(89, 89, 89);
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnCancel.ForeColor = Color.FromArgb(217, 217, 217);
            btnCancel.Location = new Point(273, 103);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(117, 29);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // FrmLoginAdmin
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(410, 150);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtUserPW);
            Controls.Add(lblUserPW);
            Controls.Add(txtUserID);
            Controls.Add(lblUserID);
            Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            ForeColor = Color.FromArgb(217, 217, 217);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "FrmLoginAdmin";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Administrator Login";
            ResumeLayout(false);
        }
    }
}
