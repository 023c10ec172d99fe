/*
 * Lays out the administrator check dialog: a user ID box set to Upper input, a password box, and
 * OK and Cancel buttons. LoginAdmin is then built over the finished form and finds these controls
 * by their Name strings.
 */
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

        /// <summary>
        /// Tab order runs user ID, password, OK, Cancel (0 to 3), and the labels take 10 and 11.
        /// KeyPreview lets the form's key handlers see each key before the focused box does.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblUserID = FormStyle.Label("lblUserID", "User ID", new Point(12, 22), new Size(108, 26), tabIndex: 10);
            txtUserID = FormStyle.TextBox("txtUserID", new Point(126, 20), 264, WPFTextBox.eInputType.Upper, false, 0);
            lblUserPW = FormStyle.Label("lblUserPW", "Password", new Point(12, 59), new Size(108, 26), tabIndex: 11);
            txtUserPW = FormStyle.PasswordBox("txtUserPW", new Point(126, 57), 264, 1);
            btnOK = FormStyle.Button("btnOK", "OK", new Point(150, 103), 2);
            btnCancel = FormStyle.Button("btnCancel", "Cancel", new Point(273, 103), 3);
            SuspendLayout();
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
