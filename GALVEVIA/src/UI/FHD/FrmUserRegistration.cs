using GALVEVIA.MyControl;
using GALVEVIA.Processor.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    /// <summary>
    /// User list child window. The opener adds it to the main form's Controls with TopLevel false;
    /// other code finds it there by its Name "FrmUserRegistration". The form only holds the
    /// controls that UserRegistration binds by name, and InitGrid builds the grid's columns.
    /// </summary>
    public class FrmUserRegistration : Form
    {
        private UserRegistration mLogic;

        private System.ComponentModel.IContainer components = null;

        public CheckBox chkPeriod;
        public OrderDateTImePicker odtOrderDate;
        public Label lblGroup;
        public WPFTextBox txtGroup;
        public Button btnGrpShowList;
        public Label lblUserID;
        public WPFTextBox txtUserID;
        public Button btnQuery;
        public Button btnCancel;
        public Button btnCreate;
        public Button btnUpdate;
        public Button btnDelete;
        public DataGridView grdData;
        /// <summary>
        /// The pop-up container of the group list; the logic shows and hides it through
        /// lstGrpList.Parent.Visible.
        /// </summary>
        public Panel pnlGrpList;
        public ListBox lstGrpList;

        public FrmUserRegistration()
        {
            InitializeComponent();

            // Created last, so every control it binds by name already exists. Its constructor
            // calls InitGrid through reflection.
            mLogic = new UserRegistration(this);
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
        /// Adds the user columns; the logic reads and writes the cells by these column Names. Each
        /// call adds all nine columns again, so call it only once.
        /// </summary>
        public void InitGrid()
        {
            FormStyle.StyleGrid(grdData, ForeColor);

            grdData.Columns.AddRange(new DataGridViewColumn[]
            {
                FormStyle.Column("NO", "No.", 45, readOnly: true),
                FormStyle.Column("user_id", "User ID", 100, readOnly: true),
                FormStyle.Column("user_pw", "Password", 110, readOnly: true),
                FormStyle.Column("name", "Name", 100, readOnly: true),
                FormStyle.Column("depart", "Department", 110, readOnly: true),
                FormStyle.Column("group", "Group", 120, readOnly: true),
                FormStyle.Column("cr_time", "Created", 165, readOnly: true),
                FormStyle.Column("login_time", "Last Login", 165, readOnly: true),
                FormStyle.Column("comment", "Memo", 200, readOnly: true)
            });
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            chkPeriod = new CheckBox();
            odtOrderDate = new OrderDateTImePicker();
            // group row
            lblGroup = FormStyle.Label("lblGroup", "Group", new Point(3, 55), new Size(108, 26), tabIndex: 20);
            txtGroup = FormStyle.TextBox("txtGroup", new Point(112, 53), 329, WPFTextBox.eInputType.None, false, 2);
            btnGrpShowList = FormStyle.Button("btnGrpShowList", string.Empty, new Point(441, 53), new Size(28, 29), 10);
            btnGrpShowList.Image = Properties.Resources.Arrow_Dn;
            btnGrpShowList.TabStop = false;
            // user id row
            lblUserID = FormStyle.Label("lblUserID", "User ID", new Point(3, 90), new Size(108, 26), tabIndex: 21);
            txtUserID = FormStyle.TextBox("txtUserID", new Point(112, 88), 357, WPFTextBox.eInputType.Upper, false, 3);
            btnQuery = FormStyle.Button("btnQuery", "Query", new Point(475, 53), 4);
            btnCancel = FormStyle.Button("btnCancel", "Cancel", new Point(475, 88), 8);
            // account buttons
            btnCreate = FormStyle.Button("btnCreate", "Create", new Point(112, 123), 5);
            btnUpdate = FormStyle.Button("btnUpdate", "Update", new Point(235, 123), 6);
            btnDelete = FormStyle.Button("btnDelete", "Delete", new Point(358, 123), 7);
            grdData = new DataGridView();
            // pnlGrpList: drops down under txtGroup, hidden until the logic opens it
            pnlGrpList = FormStyle.DropDownList("pnlGrpList", "lstGrpList", new Point(112, 82), new Size(357, 67), 22, out lstGrpList);
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            SuspendLayout();

            // 
            // chkPeriod: the logic paints its own box over the left edge, so the caption sits on
            // the right.
            // 
            chkPeriod.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            chkPeriod.ForeColor = Color.FromArgb(217, 217, 217);
            chkPeriod.Location = new Point(3, 18);
            chkPeriod.Name = "chkPeriod";
            chkPeriod.Size = new Size(108, 29);
            chkPeriod.TabIndex = 0;
            chkPeriod.Text = "Period";
            chkPeriod.TextAlign = ContentAlignment.MiddleRight;
            chkPeriod.UseVisualStyleBackColor = false;
            // 
            // odtOrderDate: disabled until chkPeriod is checked, as the logic only toggles it on
            // a change of the check.
            // 
            odtOrderDate.BackColor = Color.FromArgb(64, 64, 64);
            odtOrderDate.Enabled = false;
            odtOrderDate.Location = new Point(112, 18);
            odtOrderDate.Name = "odtOrderDate";
            odtOrderDate.Size = new Size(480, 29);
            odtOrderDate.SizeMode = OrderDateTImePicker.eSizeMode.FHD;
            odtOrderDate.TabIndex = 1;
            // 
            // grdData
            // 
            grdData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            FormStyle.PlaceGrid(grdData, "grdData", new Point(0, 160), new Size(593, 512), 9);
            grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdData.RowTemplate.Height = 25;
            // 
            // FrmUserRegistration
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(594, 673);
            // The list panel is added first so that it lies in front of what it drops over.
            Controls.Add(pnlGrpList);
            Controls.Add(chkPeriod);
            Controls.Add(odtOrderDate);
            Controls.Add(lblGroup);
            Controls.Add(txtGroup);
            Controls.Add(btnGrpShowList);
            Controls.Add(btnQuery);
            Controls.Add(lblUserID);
            Controls.Add(txtUserID);
            Controls.Add(btnCancel);
            Controls.Add(btnCreate);
            Controls.Add(btnUpdate);
            Controls.Add(btnDelete);
            Controls.Add(grdData);
            Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            ForeColor = Color.FromArgb(217, 217, 217);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmUserRegistration";
            ShowInTaskbar = false;
            Text = "User Registration";
            ((System.ComponentModel.ISupportInitialize)grdData).EndInit();
            pnlGrpList.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
