/*
 * A borderless login window: a user ID box with a button for a hidden ID list, a checkbox list of
 * equipment, two hidden red warning labels, Login and Cancel buttons, and a cover panel with a
 * loading message. The Login object receives the form and holds the behaviour. OnClosed drops it,
 * and Dispose releases any components.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GALVEVIA.Processor.UI;

namespace GALVEVIA.UI.FHD.SPC
{
    public class FrmLogin : Form
    {
        /// <summary>
        /// Set in the constructor and cleared in OnClosed, so it is null after the form closes.
        /// </summary>
        private Login mLogic;
        private IContainer components;

        public FrmLogin()
        {
            InitializeComponent();
            // Created after InitializeComponent so the controls reachable through this form
            // already exist; before that call they are null.
            mLogic = new Login(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Drops the logic object once the form is closed so this form no longer keeps it
            // reachable.
            mLogic = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Label label1;
        public GALVEVIA.MyControl.WPFTextBox txtUserID;
        public Label lblLoginTitle;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        public Button btnCancel;
        public Button btnOK;
        /// <summary>
        /// Starts hidden just below txtUserID and btnShowListID. lstIDList fills it inside a
        /// one-pixel padding.
        /// </summary>
        public Panel pnlIDList;
        public ListBox lstIDList;
        public Label label3;
        public Label lblCause1;
        public Label lblCause2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        public GALVEVIA.MyControl.NoFocusButton btnShowListID;
        /// <summary>
        /// Starts with five preset rows, two of them labelled, each with a checkbox.
        /// </summary>
        public GALVEVIA.MyControl.MyListView lsvEqpList;
        /// <summary>
        /// Visible from the start. Its 1162 x 453 area from (9, 42) spans the client area below the
        /// title row.
        /// </summary>
        private Panel pnlCover;
        public Label label2;
        private PictureBox pictureBox1;

        /// <summary>
        /// pnlCover is added to Controls first, which puts it at the front of the z-order so it
        /// hides every other control while shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLogin));
            ListViewItem listViewItem1 = new ListViewItem("AAA");
            ListViewItem listViewItem2 = new ListViewItem("BBB");
            ListViewItem listViewItem3 = new ListViewItem("");
            ListViewItem listViewItem4 = new ListViewItem("");
            ListViewItem listViewItem5 = new ListViewItem("");
            label1 = new Label();
            lblLoginTitle = new Label();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            btnCancel = new Button();
            btnOK = new Button();
            pnlIDList = new Panel();
            lstIDList = new ListBox();
            label3 = new Label();
            lblCause1 = new Label();
            lblCause2 = new Label();
            txtUserID = new GALVEVIA.MyControl.WPFTextBox();
            btnShowListID = new GALVEVIA.MyControl.NoFocusButton();
            lsvEqpList = new GALVEVIA.MyControl.MyListView();
            columnHeader4 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            pnlCover = new Panel();
            label2 = new Label();
            pictureBox1 = new PictureBox();
            pnlIDList.SuspendLayout();
            pnlCover.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            label1.Location = new System.Drawing.Point(12, 73);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(114, 26);
            label1.TabIndex = 12;
            label1.Text = "User ID";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoginTitle
            // 
            lblLoginTitle.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblLoginTitle.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            lblLoginTitle.Location = new System.Drawing.Point(481, 9);
            lblLoginTitle.Name = "lblLoginTitle";
            lblLoginTitle.Size = new System.Drawing.Size(149, 26);
            lblLoginTitle.TabIndex = 13;
            lblLoginTitle.Text = "Login";
            lblLoginTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnCancel.ForeColor = System.Drawing.SystemColors.Window;
            btnCancel.Location = new System.Drawing.Point(1041, 452);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(117, 31);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            btnOK.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            btnOK.Cursor = Cursors.Hand;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnOK.ForeColor = System.Drawing.SystemColors.Window;
            btnOK.Location = new System.Drawing.Point(914, 452);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(117, 31);
            btnOK.TabIndex = 2;
            btnOK.Text = "Login";
            btnOK.UseVisualStyleBackColor = false;
            // 
            // pnlIDList
            // 
            pnlIDList.Controls.Add(lstIDList);
            pnlIDList.Location = new System.Drawing.Point(130, 101);
            pnlIDList.Name = "pnlIDList";
            pnlIDList.Padding = new Padding(1);
            pnlIDList.Size = new System.Drawing.Size(355, 137);
            pnlIDList.TabIndex = 47;
            pnlIDList.Visible = false;
            // 
            // lstIDList
            // 
            lstIDList.BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
            lstIDList.BorderStyle = BorderStyle.None;
            lstIDList.Dock = DockStyle.Fill;
            lstIDList.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lstIDList.ForeColor = System.Drawing.Color.WhiteSmoke;
            lstIDList.FormattingEnabled = true;
            lstIDList.ItemHeight = 21;
            lstIDList.Location = new System.Drawing.Point(1, 1);
            lstIDList.Name = "lstIDList";
            lstIDList.Size = new System.Drawing.Size(353, 135);
            lstIDList.TabIndex = 15;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label3.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            label3.Location = new System.Drawing.Point(12, 124);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(114, 30);
            label3.TabIndex = 48;
            label3.Text = "Work EQP";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCause1
            // 
            lblCause1.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblCause1.ForeColor = System.Drawing.Color.Red;
            lblCause1.Location = new System.Drawing.Point(491, 71);
            lblCause1.Name = "lblCause1";
            lblCause1.Size = new System.Drawing.Size(597, 23);
            lblCause1.TabIndex = 49;
            lblCause1.Text = "※ [SKIP 유의 사항] 작업자들이 판정 중 일때는 사용하지 마십시오.";
            lblCause1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCause1.Visible = false;
            // 
            // lblCause2
            // 
            lblCause2.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblCause2.ForeColor = System.Drawing.Color.Red;
            lblCause2.Location = new System.Drawing.Point(492, 98);
            lblCause2.Name = "lblCause2";
            lblCause2.Size = new System.Drawing.Size(597, 23);
            lblCause2.TabIndex = 50;
            lblCause2.Text = "서버의 판정 데이터 분류 속도 및 문제발생 가능성이 있습니다.";
            lblCause2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCause2.Visible = false;
            // 
            // txtUserID
            // 
            txtUserID.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            txtUserID.BorderThickness = 1D;
            txtUserID.CaretColor = System.Drawing.Color.FromArgb(245, 245, 245);
            txtUserID.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            txtUserID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtUserID.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.Upper;
            txtUserID.Location = new System.Drawing.Point(131, 71);
            txtUserID.MaxLength = 0;
            txtUserID.Name = "txtUserID";
            txtUserID.ReadOnly = false;
            txtUserID.SelectionBackColor = System.Drawing.Color.FromArgb(169, 169, 169);
            txtUserID.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            txtUserID.Size = new System.Drawing.Size(325, 29);
            txtUserID.TabIndex = 52;
            txtUserID.TextColor = System.Drawing.Color.FromArgb(197, 197, 197);
            txtUserID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // btnShowListID
            // 
            btnShowListID.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            btnShowListID.Cursor = Cursors.Hand;
            btnShowListID.FlatStyle = FlatStyle.Flat;
            btnShowListID.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            btnShowListID.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            btnShowListID.Image = (System.Drawing.Image)resources.GetObject("btnShowListID.Image");
            btnShowListID.Location = new System.Drawing.Point(457, 71);
            btnShowListID.Name = "btnShowListID";
            btnShowListID.Size = new System.Drawing.Size(28, 29);
            btnShowListID.TabIndex = 53;
            btnShowListID.UseVisualStyleBackColor = false;
            // 
            // lsvEqpList
            // 
            lsvEqpList.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            lsvEqpList.BorderStyle = BorderStyle.FixedSingle;
            lsvEqpList.CheckBoxes = true;
            lsvEqpList.Columns.AddRange(new ColumnHeader[] { columnHeader4, columnHeader5, columnHeader6 });
            lsvEqpList.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lsvEqpList.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            lsvEqpList.HideSelection = true;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            lsvEqpList.Items.AddRange(new ListViewItem[] { listViewItem1, listViewItem2, listViewItem3, listViewItem4, listViewItem5 });
            lsvEqpList.LabelWrap = false;
            lsvEqpList.Location = new System.Drawing.Point(131, 124);
            lsvEqpList.MultiSelect = false;
            lsvEqpList.Name = "lsvEqpList";
            lsvEqpList.Size = new System.Drawing.Size(1027, 311);
            lsvEqpList.TabIndex = 54;
            lsvEqpList.UseCompatibleStateImageBehavior = false;
            lsvEqpList.View = View.Details;
            // 
            // pnlCover
            // 
            pnlCover.Controls.Add(label2);
            pnlCover.Controls.Add(pictureBox1);
            pnlCover.Location = new System.Drawing.Point(9, 42);
            pnlCover.Name = "pnlCover";
            pnlCover.Size = new System.Drawing.Size(1162, 453);
            pnlCover.TabIndex = 55;
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label2.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            label2.Location = new System.Drawing.Point(441, 195);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(262, 26);
            label2.TabIndex = 57;
            label2.Text = "Data is loading. Please wait.";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(391, 190);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(34, 33);
            pictureBox1.TabIndex = 56;
            pictureBox1.TabStop = false;
            // 
            // FrmLogin
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
            ClientSize = new System.Drawing.Size(1181, 505);
            Controls.Add(pnlCover);
            Controls.Add(btnShowListID);
            Controls.Add(txtUserID);
            Controls.Add(lblCause2);
            Controls.Add(lblCause1);
            Controls.Add(label3);
            Controls.Add(pnlIDList);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(lblLoginTitle);
            Controls.Add(label1);
            Controls.Add(lsvEqpList);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Name = "FrmLogin";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "FrmMessage";
            pnlIDList.ResumeLayout(false);
            pnlCover.ResumeLayout(false);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
