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

            DataGridViewTextBoxColumn NewColumn(string pName, string pHeader, int pWidth)
            {
                return new DataGridViewTextBoxColumn()
                {
                    Name = pName,
                    HeaderText = pHeader,
                    Width = pWidth,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };
            }

            grdData.Columns.AddRange(new DataGridViewColumn[]
            {
                NewColumn("NO", "No.", 45),
                NewColumn("user_id", "User ID", 100),
                NewColumn("user_pw", "Password", 110),
                NewColumn("name", "Name", 100),
                NewColumn("depart", "Department", 110),
                NewColumn("group", "Group", 120),
                NewColumn("cr_time", "Created", 165),
                NewColumn("login_time", "Last Login", 165),
                NewColumn("comment", "Memo", 200)
            });
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            chkPeriod = new CheckBox();
            odtOrderDate = new OrderDateTImePicker();
            lblGroup = new Label();
            txtGroup = new WPFTextBox();
            btnGrpShowList = new Button();
            lblUserID = new Label();
            txtUserID = new WPFTextBox();
            btnQuery = new Button();
            btnCancel = new Button();
            btnCreate = new Button();
            btnUpdate = new Button();
            btnDelete = new Button();
            grdData = new DataGridView();
            pnlGrpList = new Panel();
            lstGrpList = new ListBox();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            pnlGrpList.SuspendLayout();
            SuspendLayout();

            void SetCaption(Label pLabel, string pName, string pText, int pTop, int pTabIndex)
            {
                pLabel.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
                pLabel.ForeColor = Color.FromArgb(217, 217, 217);
                pLabel.Location = new Point(3, pTop);
                pLabel.Name = pName;
                pLabel.Size = new Size(108, 26);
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
                pBox.Location = new Point(112, pTop);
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
            // group row
            // 
            SetCaption(lblGroup, "lblGroup", "Group", 55, 20);
            SetTextBox(txtGroup, "txtGroup", 53, 329, 2, WPFTextBox.eInputType.None);
            SetButton(btnGrpShowList, "btnGrpShowList", string.Empty, new Point(441, 53), new Size(28, 29), 10);
            btnGrpShowList.Image = Properties.Resources.Arrow_Dn;
            btnGrpShowList.TabStop = false;
            SetButton(btnQuery, "btnQuery", "Query", new Point(475, 53), new Size(117, 29), 4);
            // 
            // user id row
            // 
            SetCaption(lblUserID, "lblUserID", "User ID", 90, 21);
            SetTextBox(txtUserID, "txtUserID", 88, 357, 3, WPFTextBox.eInputType.Upper);
            SetButton(btnCancel, "btnCancel", "Cancel", new Point(475, 88), new Size(117, 29), 8);
            // 
            // account buttons
            // 
            SetButton(btnCreate, "btnCreate", "Create", new Point(112, 123), new Size(117, 29), 5);
            SetButton(btnUpdate, "btnUpdate", "Update", new Point(235, 123), new Size(117, 29), 6);
            SetButton(btnDelete, "btnDelete", "Delete", new Point(358, 123), new Size(117, 29), 7);
            // 
            // grdData
            // 
            grdData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            grdData.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdData.BorderStyle = BorderStyle.None;
            grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdData.GridColor = Color.FromArgb(126, 126, 126);
            grdData.Location = new Point(0, 160);
            grdData.Name = "grdData";
            grdData.RowTemplate.Height = 25;
            grdData.Size = new Size(593, 512);
            grdData.TabIndex = 9;
            // 
            // pnlGrpList: drops down under txtGroup, hidden until the logic opens it
            // 
            pnlGrpList.Controls.Add(lstGrpList);
            pnlGrpList.Location = new Point(112, 82);
            pnlGrpList.Name = "pnlGrpList";
            pnlGrpList.Padding = new Padding(1);
            pnlGrpList.Size = new Size(357, 67);
            pnlGrpList.TabIndex = 22;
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
            lstGrpList.Size = new Size(355, 65);
            lstGrpList.TabIndex = 0;
            lstGrpList.TabStop = false;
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
