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
            lblTitle = new Label();
            lblGroup = new Label();
            txtGroup = new WPFTextBox();
            btnGrpShowList = new Button();
            lblUserID = new Label();
            txtUserID = new WPFTextBox();
            lblPass1 = new Label();
            txtPass1 = new WPFPasswordBox();
            lblPass2 = new Label();
            txtPass2 = new WPFPasswordBox();
            lblName = new Label();
            txtName = new WPFTextBox();
            lblDepart = new Label();
            txtDepart = new WPFTextBox();
            lblMemo = new Label();
            txtMemo = new WPFTextBox();
            btnOK = new Button();
            btnCancel = new Button();
            pnlGrpList = new Panel();
            lstGrpList = new ListBox();
            pnlGrpList.SuspendLayout();
            SuspendLayout();

            void SetCaption(Label pLabel, string pName, string pText, int pTop, int pTabIndex)
            {
                pLabel.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
                pLabel.ForeColor = Color.FromArgb(217, 217, 217);
                pLabel.Location = new Point(6, pTop + 2);
                pLabel.Name = pName;
                pLabel.Size = new Size(160, 26);
                pLabel.TabIndex = pTabIndex;
                pLabel.Text = pText;
                pLabel.TextAlign = ContentAlignment.MiddleRight;
            }

            void SetTextBox(WPFTextBox pBox, string pName, int pTop, int pWidth, int pTabIndex, WPFTextBox.eInputType pInputType)
            {
                pBox.BorderColor = Color.FromArgb(195, 195, 195);
                pBox.BorderThickness = 1D;
                pBox.CaretColor = Color.FromArgb(245, 245, 245);
                pBox.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
                pBox.HorizontalAlignment = System.Windows.TextAlignment.Left;
                pBox.InputType = pInputType;
                pBox.Location = new Point(172, pTop);
                pBox.MaxLength = 0;
                pBox.Name = pName;
                pBox.ReadOnly = false;
                pBox.SelectionBackColor = Color.FromArgb(169, 169, 169);
                pBox.SelectionTextColor = Color.FromArgb(245, 245, 245);
                pBox.Size = new Size(pWidth, 29);
                pBox.TabIndex = pTabIndex;
                pBox.TextColor = Color.FromArgb(197, 197, 197);
                pBox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            }

            void SetPasswordBox(WPFPasswordBox pBox, string pName, int pTop, int pTabIndex)
            {
                pBox.BorderColor = Color.FromArgb(195, 195, 195);
                pBox.BorderThickness = 1D;
                pBox.CaretColor = Color.FromArgb(245, 245, 245);
                pBox.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
                pBox.Location = new Point(172, pTop);
                pBox.MaxLength = 0;
                pBox.Name = pName;
                pBox.ReadOnly = false;
                pBox.SelectionBackColor = Color.FromArgb(169, 169, 169);
                pBox.SelectionTextColor = Color.FromArgb(245, 245, 245);
                pBox.Size = new Size(306, 29);
                pBox.TabIndex = pTabIndex;
                pBox.TextColor = Color.FromArgb(197, 197, 197);
                pBox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            }

            void SetButton(Button pButton, string pName, string pText, Point pLocation, Size pSize, int pTabIndex)
            {
                pButton.BackColor = Color.FromArgb(89, 89, 89);
                pButton.Cursor = Cursors.Hand;
                pButton.FlatStyle = FlatStyle.Flat;
                pButton.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
                pButton.ForeColor = Color.FromArgb(217, 217, 217);
                pButton.Location = pLocation;
                pButton.Name = pName;
                pButton.Size = pSize;
                pButton.TabIndex = pTabIndex;
                pButton.Text = pText;
                pButton.UseVisualStyleBackColor = false;
            }

            // 
            // lblTitle: as wide as the form and centred, so the logic's centring on Load keeps it
            // in place whatever text it sets on Shown.
            // 
            lblTitle.Font = new Font("맑은 고딕", 14F, FontStyle.Bold, GraphicsUnit.Point);
            lblTitle.ForeColor = Color.FromArgb(217, 217, 217);
            lblTitle.Location = new Point(0, 10);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(500, 30);
            lblTitle.TabIndex = 20;
            lblTitle.Text = "User";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rows: caption + box
            // 
            SetCaption(lblGroup, "lblGroup", "Group", 55, 21);
            SetTextBox(txtGroup, "txtGroup", 55, 277, 0, WPFTextBox.eInputType.None);
            SetButton(btnGrpShowList, "btnGrpShowList", string.Empty, new Point(450, 55), new Size(28, 29), 9);
            btnGrpShowList.Image = Properties.Resources.Arrow_Dn;
            btnGrpShowList.TabStop = false;

            SetCaption(lblUserID, "lblUserID", "User ID", 92, 22);
            SetTextBox(txtUserID, "txtUserID", 92, 306, 1, WPFTextBox.eInputType.Upper);

            SetCaption(lblPass1, "lblPass1", "Password", 129, 23);
            SetPasswordBox(txtPass1, "txtPass1", 129, 2);

            SetCaption(lblPass2, "lblPass2", "Confirm PW", 166, 24);
            SetPasswordBox(txtPass2, "txtPass2", 166, 3);

            SetCaption(lblName, "lblName", "Name", 203, 25);
            SetTextBox(txtName, "txtName", 203, 306, 4, WPFTextBox.eInputType.None);

            SetCaption(lblDepart, "lblDepart", "Department", 240, 26);
            SetTextBox(txtDepart, "txtDepart", 240, 306, 5, WPFTextBox.eInputType.None);

            SetCaption(lblMemo, "lblMemo", "Memo", 277, 27);
            SetTextBox(txtMemo, "txtMemo", 277, 306, 6, WPFTextBox.eInputType.None);

            SetButton(btnOK, "btnOK", "OK", new Point(238, 328), new Size(117, 29), 7);
            SetButton(btnCancel, "btnCancel", "Cancel", new Point(361, 328), new Size(117, 29), 8);
            // 
            // pnlGrpList: drops down under txtGroup, hidden until the logic opens it
            // 
            pnlGrpList.Controls.Add(lstGrpList);
            pnlGrpList.Location = new Point(172, 85);
            pnlGrpList.Name = "pnlGrpList";
            pnlGrpList.Padding = new Padding(1);
            pnlGrpList.Size = new Size(306, 46);
            pnlGrpList.TabIndex = 28;
            pnlGrpList.Visible = false;
            // 
            // lstGrpList
            // 
            lstGrpList.BackColor = Color.FromArgb(44, 44, 44);
            lstGrpList.BorderStyle = BorderStyle.None;
            lstGrpList.Dock = DockStyle.Fill;
            lstGrpList.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            lstGrpList.ForeColor = Color.WhiteSmoke;
            lstGrpList.FormattingEnabled = true;
            lstGrpList.IntegralHeight = false;
            lstGrpList.ItemHeight = 21;
            lstGrpList.Location = new Point(1, 1);
            lstGrpList.Name = "lstGrpList";
            lstGrpList.Size = new Size(304, 44);
            lstGrpList.TabIndex = 0;
            lstGrpList.TabStop = false;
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
            Name = "FrmUserManagement";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "User Management";
            pnlGrpList.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
