/*
 * Builds a borderless login dialog with a user ID box, a hidden panel holding an ID list box, and
 * a checkbox equipment list. After the controls are built, the form hands itself to a Login object
 * and drops that reference once the form closes.
 */
using GALVEVIA.Processor.UI;
using GALVEVIA.MyControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD.SPC
{
    public class FrmLogin1 : Form
    {
        Login mLogic;

        private System.ComponentModel.IContainer components = null;
        public NoFocusButton btnShowListID;
        public Label label1;
        public WPFTextBox txtUserID;
        public Label label2;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        public Button btnCancel;
        public Button btnOK;
        public ListView lsvEqpList;
        public Panel pnlIDList;
        public ListBox lstIDList;
        public Label label3;

        public FrmLogin1()
        {
            // Runs first so every public control field is set before the form is passed to Login.
            InitializeComponent();

            mLogic = new Login(this);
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
        /// Creates and lays out every control. pnlIDList starts hidden just under txtUserID and
        /// covers the top of lsvEqpList. KeyPreview lets the form receive key presses before the
        /// focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            ListViewItem listViewItem1 = new ListViewItem("AAA");
            ListViewItem listViewItem2 = new ListViewItem("BBB");
            ListViewItem listViewItem3 = new ListViewItem("");
            ListViewItem listViewItem4 = new ListViewItem("");
            ListViewItem listViewItem5 = new ListViewItem("");
            this.label1 = new Label();
            this.txtUserID = new WPFTextBox();
            this.label2 = new Label();
            this.btnShowListID = new NoFocusButton();
            this.lsvEqpList = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.pnlIDList = new Panel();
            this.lstIDList = new ListBox();
            this.label3 = new Label();
            this.pnlIDList.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.label1.ForeColor = Color.FromArgb(217, 217, 217);
            this.label1.Location = new Point(46, 73);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 26);
            this.label1.TabIndex = 12;
            this.label1.Text = "User ID";
            // 
            // txtUserID
            // 
            this.txtUserID.BorderColor = Color.FromArgb(195, 195, 195);
            this.txtUserID.BorderThickness = 1D;
            this.txtUserID.CaretColor = Color.FromArgb(245, 245, 245);
            this.txtUserID.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.txtUserID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtUserID.InputType = WPFTextBox.eInputType.Upper;
            this.txtUserID.Location = new Point(131, 71);
            this.txtUserID.MaxLength = 0;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.ReadOnly = false;
            this.txtUserID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            this.txtUserID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            this.txtUserID.Size = new Size(325, 29);
            this.txtUserID.TabIndex = 0;
            this.txtUserID.TextColor = Color.FromArgb(197, 197, 197);
            this.txtUserID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Font = new Font("맑은 고딕", 14F, FontStyle.Bold, GraphicsUnit.Point);
            this.label2.ForeColor = Color.FromArgb(217, 217, 217);
            this.label2.Location = new Point(457, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(149, 26);
            this.label2.TabIndex = 13;
            this.label2.Text = "Login";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnShowListID
            // 
            this.btnShowListID.BackColor = Color.FromArgb(89, 89, 89);
            this.btnShowListID.Cursor = Cursors.Hand;
            this.btnShowListID.FlatStyle = FlatStyle.Flat;
            this.btnShowListID.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.btnShowListID.ForeColor = Color.FromArgb(197, 197, 197);
            this.btnShowListID.Image = (Image)resources.GetObject("btnShowListID.Image");
            this.btnShowListID.Location = new Point(457, 71);
            this.btnShowListID.Name = "btnShowListID";
            this.btnShowListID.Size = new Size(28, 29);
            this.btnShowListID.TabIndex = 4;
            this.btnShowListID.UseVisualStyleBackColor = false;
            // 
            // lsvEqpList
            // 
            this.lsvEqpList.BackColor = Color.FromArgb(69, 69, 69);
            this.lsvEqpList.BorderStyle = BorderStyle.FixedSingle;
            this.lsvEqpList.CheckBoxes = true;
            this.lsvEqpList.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lsvEqpList.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.lsvEqpList.ForeColor = Color.FromArgb(197, 197, 197);
            this.lsvEqpList.HideSelection = true;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            this.lsvEqpList.Items.AddRange(new ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.lsvEqpList.LabelWrap = false;
            this.lsvEqpList.Location = new Point(131, 124);
            this.lsvEqpList.MultiSelect = false;
            this.lsvEqpList.Name = "lsvEqpList";
            this.lsvEqpList.Size = new Size(897, 297);
            this.lsvEqpList.TabIndex = 1;
            this.lsvEqpList.UseCompatibleStateImageBehavior = false;
            this.lsvEqpList.View = View.Details;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(89, 89, 89);
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.btnCancel.ForeColor = SystemColors.Window;
            this.btnCancel.Location = new Point(910, 448);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(117, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(89, 89, 89);
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.btnOK.ForeColor = SystemColors.Window;
            this.btnOK.Location = new Point(783, 448);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(117, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // pnlIDList
            // 
            this.pnlIDList.Controls.Add(this.lstIDList);
            this.pnlIDList.Location = new Point(130, 101);
            this.pnlIDList.Name = "pnlIDList";
            this.pnlIDList.Padding = new Padding(1);
            this.pnlIDList.Size = new Size(355, 137);
            this.pnlIDList.TabIndex = 47;
            this.pnlIDList.Visible = false;
            // 
            // lstIDList
            // 
            this.lstIDList.BackColor = Color.FromArgb(44, 44, 44);
            this.lstIDList.BorderStyle = BorderStyle.None;
            this.lstIDList.Dock = DockStyle.Fill;
            this.lstIDList.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.lstIDList.ForeColor = Color.WhiteSmoke;
            this.lstIDList.FormattingEnabled = true;
            this.lstIDList.ItemHeight = 21;
            this.lstIDList.Location = new Point(1, 1);
            this.lstIDList.Name = "lstIDList";
            this.lstIDList.Size = new Size(353, 135);
            this.lstIDList.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point);
            this.label3.ForeColor = Color.FromArgb(217, 217, 217);
            this.label3.Location = new Point(25, 124);
            this.label3.Name = "label3";
            this.label3.Size = new Size(101, 30);
            this.label3.TabIndex = 48;
            this.label3.Text = "Work EQP";
            // 
            // FrmLogin1
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(44, 44, 44);
            this.ClientSize = new Size(1059, 505);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlIDList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lsvEqpList);
            this.Controls.Add(this.btnShowListID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmMessage";
            this.pnlIDList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
