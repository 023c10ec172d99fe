using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    partial class FrmInspectionHist
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            label2 = new Label();
            label3 = new Label();
            btnQuery = new Button();
            btnCancel = new Button();
            grdData = new DataGridView();
            label5 = new Label();
            odtOrderDate = new MyControl.OrderDateTImePicker();
            txtEqpID = new MyControl.WPFTextBox();
            txtProductID = new MyControl.WPFTextBox();
            lblTotCount = new Label();
            txtLotID = new MyControl.WPFTextBox();
            label1 = new Label();
            txtTrayID = new MyControl.WPFTextBox();
            label4 = new Label();
            ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            label2.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, 3);
            label2.ForeColor = Color.FromArgb(197, 197, 197);
            label2.Location = new Point(3, 55);
            label2.Name = "label2";
            label2.Size = new Size(108, 26);
            label2.TabIndex = 13;
            label2.Text = "EQP ID";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, 3);
            label3.ForeColor = Color.FromArgb(197, 197, 197);
            label3.Location = new Point(3, 19);
            label3.Name = "label3";
            label3.Size = new Size(108, 26);
            label3.TabIndex = 14;
            label3.Text = "Period";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnQuery
            // 
            btnQuery.BackColor = Color.FromArgb(89, 89, 89);
            btnQuery.Cursor = Cursors.Hand;
            btnQuery.FlatStyle = FlatStyle.Flat;
            btnQuery.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, 3);
            btnQuery.ForeColor = Color.FromArgb(197, 197, 197);
            btnQuery.Location = new Point(475, 53);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new Size(117, 29);
            btnQuery.TabIndex = 5;
            btnQuery.Text = "Query";
            btnQuery.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(89, 89, 89);
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, 3);
            btnCancel.ForeColor = Color.FromArgb(197, 197, 197);
            btnCancel.Location = new Point(475, 88);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(117, 29);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // grdData
            // 
            grdData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            grdData.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdData.BorderStyle = BorderStyle.None;
            grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdData.GridColor = Color.FromArgb(126, 126, 126);
            grdData.Location = new Point(0, 225);
            grdData.Name = "grdData";
            grdData.RowTemplate.Height = 25;
            grdData.Size = new Size(593, 447);
            grdData.TabIndex = 12;
            // 
            // label5
            // 
            label5.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, 3);
            label5.ForeColor = Color.FromArgb(197, 197, 197);
            label5.Location = new Point(3, 160);
            label5.Name = "label5";
            label5.Size = new Size(108, 26);
            label5.TabIndex = 29;
            label5.Text = "PRODUCT ID";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // odtOrderDate
            // 
            odtOrderDate.BackColor = Color.FromArgb(64, 64, 64);
            odtOrderDate.Location = new Point(112, 18);
            odtOrderDate.Name = "odtOrderDate";
            odtOrderDate.Size = new Size(480, 29);
            odtOrderDate.SizeMode = MyControl.OrderDateTImePicker.eSizeMode.FHD;
            odtOrderDate.TabIndex = 0;
            // 
            // txtEqpID
            // 
            txtEqpID.BorderColor = Color.FromArgb(195, 195, 195);
            txtEqpID.BorderThickness = 1D;
            txtEqpID.CaretColor = Color.FromArgb(245, 245, 245);
            txtEqpID.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, 3);
            txtEqpID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtEqpID.InputType = MyControl.WPFTextBox.eInputType.Upper;
            txtEqpID.Location = new Point(112, 53);
            txtEqpID.MaxLength = 0;
            txtEqpID.Name = "txtEqpID";
            txtEqpID.ReadOnly = false;
            txtEqpID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtEqpID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtEqpID.Size = new Size(357, 29);
            txtEqpID.TabIndex = 1;
            txtEqpID.TextColor = Color.FromArgb(197, 197, 197);
            txtEqpID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // txtProductID
            // 
            txtProductID.BorderColor = Color.FromArgb(195, 195, 195);
            txtProductID.BorderThickness = 1D;
            txtProductID.CaretColor = Color.FromArgb(245, 245, 245);
            txtProductID.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, 3);
            txtProductID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtProductID.InputType = MyControl.WPFTextBox.eInputType.Upper;
            txtProductID.Location = new Point(112, 158);
            txtProductID.MaxLength = 0;
            txtProductID.Name = "txtProductID";
            txtProductID.ReadOnly = false;
            txtProductID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtProductID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtProductID.Size = new Size(357, 29);
            txtProductID.TabIndex = 4;
            txtProductID.TextColor = Color.FromArgb(197, 197, 197);
            txtProductID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // lblTotCount
            // 
            lblTotCount.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, 3);
            lblTotCount.ForeColor = Color.FromArgb(197, 197, 197);
            lblTotCount.Location = new Point(3, 196);
            lblTotCount.Name = "lblTotCount";
            lblTotCount.Size = new Size(320, 26);
            lblTotCount.TabIndex = 30;
            lblTotCount.Text = "Total Count : ";
            lblTotCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtLotID
            // 
            txtLotID.BorderColor = Color.FromArgb(195, 195, 195);
            txtLotID.BorderThickness = 1D;
            txtLotID.CaretColor = Color.FromArgb(245, 245, 245);
            txtLotID.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, 3);
            txtLotID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtLotID.InputType = MyControl.WPFTextBox.eInputType.Upper;
            txtLotID.Location = new Point(112, 88);
            txtLotID.MaxLength = 0;
            txtLotID.Name = "txtLotID";
            txtLotID.ReadOnly = false;
            txtLotID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtLotID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtLotID.Size = new Size(357, 29);
            txtLotID.TabIndex = 2;
            txtLotID.TextColor = Color.FromArgb(197, 197, 197);
            txtLotID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label1
            // 
            label1.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, 3);
            label1.ForeColor = Color.FromArgb(197, 197, 197);
            label1.Location = new Point(3, 90);
            label1.Name = "label1";
            label1.Size = new Size(108, 26);
            label1.TabIndex = 32;
            label1.Text = "LOT ID";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtTrayID
            // 
            txtTrayID.BorderColor = Color.FromArgb(195, 195, 195);
            txtTrayID.BorderThickness = 1D;
            txtTrayID.CaretColor = Color.FromArgb(245, 245, 245);
            txtTrayID.Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point, 3);
            txtTrayID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtTrayID.InputType = MyControl.WPFTextBox.eInputType.Upper;
            txtTrayID.Location = new Point(112, 123);
            txtTrayID.MaxLength = 0;
            txtTrayID.Name = "txtTrayID";
            txtTrayID.ReadOnly = false;
            txtTrayID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtTrayID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtTrayID.Size = new Size(357, 29);
            txtTrayID.TabIndex = 3;
            txtTrayID.TextColor = Color.FromArgb(197, 197, 197);
            txtTrayID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label4
            // 
            label4.Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point, 3);
            label4.ForeColor = Color.FromArgb(197, 197, 197);
            label4.Location = new Point(3, 125);
            label4.Name = "label4";
            label4.Size = new Size(108, 26);
            label4.TabIndex = 34;
            label4.Text = "TRAY ID";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FrmInspectionHist
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(594, 673);
            Controls.Add(txtTrayID);
            Controls.Add(label4);
            Controls.Add(txtLotID);
            Controls.Add(label1);
            Controls.Add(lblTotCount);
            Controls.Add(txtProductID);
            Controls.Add(txtEqpID);
            Controls.Add(odtOrderDate);
            Controls.Add(label5);
            Controls.Add(grdData);
            Controls.Add(btnCancel);
            Controls.Add(btnQuery);
            Controls.Add(label3);
            Controls.Add(label2);
            ForeColor = Color.FromArgb(197, 197, 197);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmInspectionHist";
            ShowInTaskbar = false;
            Text = "FrmUserRegistration";
            ((System.ComponentModel.ISupportInitialize)grdData).EndInit();
            ResumeLayout(false);
        }

        #endregion
        public Label label2;
        public Label label3;
        public Button btnQuery;
        public Button btnCancel;
        public DataGridView grdData;
        public Label label5;
        private MyControl.OrderDateTImePicker odtOrderDate;
        private MyControl.WPFTextBox txtEqpID;
        private MyControl.WPFTextBox txtProductID;
        public Label lblTotCount;
        private MyControl.WPFTextBox txtLotID;
        public Label label1;
        private MyControl.WPFTextBox txtTrayID;
        public Label label4;
    }
}
