using GALVEVIA.MyControl;
using GALVEVIA.Processor.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    /// <summary>
    /// Create, update or delete one user account. The form only holds the controls that
    /// UserManagement binds by name; the logic sets the title and OK text for the transaction
    /// type. Shown modally over its Owner.
    /// </summary>
    public class FrmUserManagement : Form
    {
        private UserManagement mLogic;

        private System.ComponentModel.IContainer components = null;

        public Label lblTitle;
        public Label lblGroup;
        public WPFTextBox txtGroup;
        public Button btnGrpShowList;
        public Label lblUserID;
        public WPFTextBox txtUserID;
        public Label lblPass1;
        public WPFPasswordBox txtPass1;
        public Label lblPass2;
        public WPFPasswordBox txtPass2;
        public Label lblName;
        public WPFTextBox txtName;
        public Label lblDepart;
        public WPFTextBox txtDepart;
        public Label lblMemo;
        public WPFTextBox txtMemo;
        public Button btnOK;
        public Button btnCancel;
        /// <summary>
        /// The pop-up container of the group list; the logic shows and hides it through
        /// lstGrpList.Parent.Visible.
        /// </summary>
        public Panel pnlGrpList;
        public ListBox lstGrpList;

        /// <param name="pType">Create, Update or Delete.</param>
        /// <param name="pUserID">The account to update or delete; empty for Create.</param>
        /// <param name="pCallback">Run after each successful Create; the dialog then stays open for
        /// the next account. May be null.</param>
        public FrmUserManagement(UserManagement.eTxnType pType, string pUserID, Action pCallback)
        {
            InitializeComponent();

            // Created last, so every control it binds by name already exists.
            mLogic = new UserManagement(this, pType, pUserID, pCallback);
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
            // lblTitle: as wide as the form and centred, so the logic's centring on Load keeps it
            // in place whatever text it sets on Shown.
            lblTitle = FormStyle.Label("lblTitle", "User", new Point(0, 10), new Size(500, 30), 14F, ContentAlignment.MiddleCenter, 20);
            // rows: caption at x 6, box at x 172, one every 37 px
            lblGroup = FormStyle.Label("lblGroup", "Group", new Point(6, 57), new Size(160, 26), tabIndex: 21);
            txtGroup = FormStyle.TextBox("txtGroup", new Point(172, 55), 277, WPFTextBox.eInputType.None, false, 0);
            btnGrpShowList = FormStyle.Button("btnGrpShowList", string.Empty, new Point(450, 55), new Size(28, 29), 9);
            btnGrpShowList.Image = Properties.Resources.Arrow_Dn;
            btnGrpShowList.TabStop = false;
            lblUserID = FormStyle.Label("lblUserID", "User ID", new Point(6, 94), new Size(160, 26), tabIndex: 22);
            txtUserID = FormStyle.TextBox("txtUserID", new Point(172, 92), 306, WPFTextBox.eInputType.Upper, false, 1);
            lblPass1 = FormStyle.Label("lblPass1", "Password", new Point(6, 131), new Size(160, 26), tabIndex: 23);
            txtPass1 = FormStyle.PasswordBox("txtPass1", new Point(172, 129), 306, 2);
            lblPass2 = FormStyle.Label("lblPass2", "Confirm PW", new Point(6, 168), new Size(160, 26), tabIndex: 24);
            txtPass2 = FormStyle.PasswordBox("txtPass2", new Point(172, 166), 306, 3);
            lblName = FormStyle.Label("lblName", "Name", new Point(6, 205), new Size(160, 26), tabIndex: 25);
            txtName = FormStyle.TextBox("txtName", new Point(172, 203), 306, WPFTextBox.eInputType.None, false, 4);
            lblDepart = FormStyle.Label("lblDepart", "Department", new Point(6, 242), new Size(160, 26), tabIndex: 26);
            txtDepart = FormStyle.TextBox("txtDepart", new Point(172, 240), 306, WPFTextBox.eInputType.None, false, 5);
            lblMemo = FormStyle.Label("lblMemo", "Memo", new Point(6, 279), new Size(160, 26), tabIndex: 27);
            txtMemo = FormStyle.TextBox("txtMemo", new Point(172, 277), 306, WPFTextBox.eInputType.None, false, 6);
            btnOK = FormStyle.Button("btnOK", "OK", new Point(238, 328), 7);
            btnCancel = FormStyle.Button("btnCancel", "Cancel", new Point(361, 328), 8);
            // pnlGrpList: drops down under txtGroup, hidden until the logic opens it
            pnlGrpList = FormStyle.DropDownList("pnlGrpList", "lstGrpList", new Point(172, 85), new Size(306, 46), 28, out lstGrpList);
            SuspendLayout();
            // 
            // FrmUserManagement
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(500, 375);
            // The list panel is added first so that it lies in front of the boxes it drops over.
            Controls.Add(pnlGrpList);
            Controls.Add(lblTitle);
            Controls.Add(lblGroup);
            Controls.Add(txtGroup);
            Controls.Add(btnGrpShowList);
            Controls.Add(lblUserID);
            Controls.Add(txtUserID);
            Controls.Add(lblPass1);
            Controls.Add(txtPass1);
            Controls.Add(lblPass2);
            Controls.Add(txtPass2);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblDepart);
            Controls.Add(txtDepart);
            Controls.Add(lblMemo);
            Controls.Add(txtMemo);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            ForeColor = Color.FromArgb(217, 217, 217);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "FrmUserManagement";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "User Management";
            pnlGrpList.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
