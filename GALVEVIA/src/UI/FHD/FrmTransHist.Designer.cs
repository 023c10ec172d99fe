using GALVEVIA.MyControl;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    partial class FrmTransHist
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnQuery = new Button();
            this.btnCancel = new Button();
            this.grdData = new DataGridView();
            this.label1 = new Label();
            this.txtEqpID = new WPFTextBox();
            this.txtProductID = new WPFTextBox();
            this.odtOrderDate = new OrderDateTImePicker();
            this.txtLotID = new WPFTextBox();
            this.label4 = new Label();
            this.txtTrayID = new WPFTextBox();
            this.label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.SuspendLayout();
            //
            // label2
            //
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label2.Location = new System.Drawing.Point(27, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 26);
            this.label2.TabIndex = 13;
            this.label2.Text = "EQP ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label3
            //
            this.label3.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label3.Location = new System.Drawing.Point(660, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 26);
            this.label3.TabIndex = 14;
            this.label3.Text = "Period";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnQuery
            //
            this.btnQuery.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnQuery.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnQuery.Location = new System.Drawing.Point(1638, 11);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(117, 29);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "Query";
            this.btnQuery.UseVisualStyleBackColor = false;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnCancel.Location = new System.Drawing.Point(1764, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(117, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // grdData
            //
            this.grdData.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grdData.BackgroundColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.grdData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdData.GridColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.grdData.Location = new System.Drawing.Point(26, 90);
            this.grdData.Name = "grdData";
            this.grdData.RowTemplate.Height = 25;
            this.grdData.Size = new System.Drawing.Size(1856, 581);
            this.grdData.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label1.Location = new System.Drawing.Point(27, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 26);
            this.label1.TabIndex = 29;
            this.label1.Text = "PRODUCT ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEqpID
            // 
            this.txtEqpID.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtEqpID.BorderThickness = 1D;
            this.txtEqpID.CaretColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtEqpID.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtEqpID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtEqpID.InputType = WPFTextBox.eInputType.Upper;
            this.txtEqpID.Location = new System.Drawing.Point(141, 13);
            this.txtEqpID.MaxLength = 0;
            this.txtEqpID.Name = "txtEqpID";
            this.txtEqpID.ReadOnly = false;
            this.txtEqpID.SelectionBackColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.txtEqpID.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtEqpID.Size = new System.Drawing.Size(232, 29);
            this.txtEqpID.TabIndex = 0;
            this.txtEqpID.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtEqpID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // txtProductID
            // 
            this.txtProductID.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtProductID.BorderThickness = 1D;
            this.txtProductID.CaretColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtProductID.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtProductID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtProductID.InputType = WPFTextBox.eInputType.Upper;
            this.txtProductID.Location = new System.Drawing.Point(141, 51);
            this.txtProductID.MaxLength = 0;
            this.txtProductID.Name = "txtProductID";
            this.txtProductID.ReadOnly = false;
            this.txtProductID.SelectionBackColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.txtProductID.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtProductID.Size = new System.Drawing.Size(232, 29);
            this.txtProductID.TabIndex = 2;
            this.txtProductID.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtProductID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // odtOrderDate
            // 
            this.odtOrderDate.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.odtOrderDate.Location = new System.Drawing.Point(804, 13);
            this.odtOrderDate.Name = "odtOrderDate";
            this.odtOrderDate.Size = new System.Drawing.Size(480, 29);
            this.odtOrderDate.SizeMode = OrderDateTImePicker.eSizeMode.FHD;
            this.odtOrderDate.TabIndex = 4;
            // 
            // txtLotID
            // 
            this.txtLotID.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtLotID.BorderThickness = 1D;
            this.txtLotID.CaretColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtLotID.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtLotID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtLotID.InputType = WPFTextBox.eInputType.Upper;
            this.txtLotID.Location = new System.Drawing.Point(479, 13);
            this.txtLotID.MaxLength = 0;
            this.txtLotID.Name = "txtLotID";
            this.txtLotID.ReadOnly = false;
            this.txtLotID.SelectionBackColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.txtLotID.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtLotID.Size = new System.Drawing.Size(211, 29);
            this.txtLotID.TabIndex = 1;
            this.txtLotID.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtLotID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label4.Location = new System.Drawing.Point(397, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 26);
            this.label4.TabIndex = 54;
            this.label4.Text = "LOT ID";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTrayID
            // 
            this.txtTrayID.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtTrayID.BorderThickness = 1D;
            this.txtTrayID.CaretColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtTrayID.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtTrayID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtTrayID.InputType = WPFTextBox.eInputType.Upper;
            this.txtTrayID.Location = new System.Drawing.Point(479, 51);
            this.txtTrayID.MaxLength = 0;
            this.txtTrayID.Name = "txtTrayID";
            this.txtTrayID.ReadOnly = false;
            this.txtTrayID.SelectionBackColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.txtTrayID.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtTrayID.Size = new System.Drawing.Size(211, 29);
            this.txtTrayID.TabIndex = 3;
            this.txtTrayID.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtTrayID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label5.Location = new System.Drawing.Point(381, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 26);
            this.label5.TabIndex = 56;
            this.label5.Text = "TRAY ID";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // FrmTransHist
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(1904, 673);
            this.Controls.Add(this.txtTrayID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtLotID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.odtOrderDate);
            this.Controls.Add(this.txtProductID);
            this.Controls.Add(this.txtEqpID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdData);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTransHist";
            this.ShowInTaskbar = false;
            this.Text = "FrmUserRegistration";
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        public Label label2;
        public Label label3;
        public Button btnQuery;
        public Button btnCancel;
        public DataGridView grdData;
        private WPFTextBox txtEqpID;
        public Label label1;
        private WPFTextBox txtProductID;
        private OrderDateTImePicker odtOrderDate;
        private WPFTextBox txtLotID;
        public Label label4;
        private WPFTextBox txtTrayID;
        public Label label5;
    }
}
