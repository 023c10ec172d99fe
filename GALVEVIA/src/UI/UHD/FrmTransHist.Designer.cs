using GALVEVIA.MyControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.UHD
{
    public class FrmTransHist : Form
    {
        /// <summary>
        /// Processor logic class
        /// </summary>

        private Processor.UI.TransHist mLogic;

        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Label for EQP ID
        /// </summary>
        public Label lblEqpIDTitle;
        /// <summary>
        /// Label for period
        /// </summary>
        public Label lblPeridTitle;
        /// <summary>
        /// Query button
        /// </summary>
        public Button btnQuery;
        /// <summary>
        /// Cancel button
        /// </summary>
        public Button btnCancel;
        /// <summary>
        /// Grid for transaction history
        /// </summary>
        public DataGridView grdData;
        /// <summary>
        /// Label for PRODUCT ID
        /// </summary>
        public Label lblProductIDTitle;
        /// <summary>
        /// Date picker for period
        /// </summary>

        private OrderDateTImePicker odtOrderDate;
        private WPFTextBox txtEqpID;
        private WPFTextBox txtProductID;
        private WPFTextBox txtLotID;
        /// <summary>
        /// Label for LOT ID
        /// </summary>
        public Label label1;
        private WPFTextBox txtTrayID;
        /// <summary>
        /// Label for TRAY ID
        /// </summary>
        public Label label2;

        /// <summary>
        /// Default constructor
        /// </summary>

        public FrmTransHist()
        {
            InitializeComponent();

            using (Graphics g = this.CreateGraphics())
            {
                float fontDpi = g.DpiX;

                // Adjust font according to Resolution
                foreach (Control control in this.Controls)
                {
                    if (!(control is OrderDateTImePicker))
                    {
                        control.Font = new Font(control.Font.Name,
                            control.Font.Size * 96f / fontDpi, control.Font.Style);
                        if (control.HasChildren && !(control is WPFTextBox) && !(control is WPFPasswordBox))
                        {
                            foreach (Control control2 in control.Controls)
                            {
                                control2.Font = new Font(control2.Font.Name,
                                    control2.Font.Size * 96f / fontDpi, control2.Font.Style);
                            }
                        }
                    }
                }

                Font = new Font(Font.Name, Font.Size * 96f / fontDpi, Font.Style);

                // Instance creation for logic class
                mLogic = new Processor.UI.TransHist(this);
            }
        }

        /// <summary>
        /// Executed after close the form
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            mLogic = null;
        }

        /// <summary>
        /// Initial grid
        /// </summary>
        public void InitGrid()
        {
            using (Graphics g = this.CreateGraphics())
            {
                float fontDpi = g.DpiX;

                ExternalMethods.DoubleBuffered(grdData, true);
                grdData.ShowCellToolTips = false;
                grdData.AllowUserToAddRows = false;
                grdData.RowHeadersVisible = false;

                grdData.AllowUserToOrderColumns = false;
                grdData.EditMode = DataGridViewEditMode.EditProgrammatically;
                grdData.AllowUserToResizeColumns = true;
                grdData.AllowUserToResizeRows = false;
                grdData.EnableHeadersVisualStyles = false;

                // First Line
                grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grdData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                // Set Header Font, BackColor, ForeColor
                grdData.ColumnHeadersDefaultCellStyle.Font = new Font("맑은 고딕", 32 * 96f / fontDpi, FontStyle.Bold);
                grdData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(64, 64, 64);
                grdData.ColumnHeadersDefaultCellStyle.ForeColor = this.ForeColor;
                grdData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Header Height
                grdData.ColumnHeadersHeight = 100;

                // Set Grid Font
                grdData.Font = new Font("맑은 고딕", 32 * 96f / fontDpi, FontStyle.Regular);
                // Grid Row Height
                grdData.RowTemplate.Height = 56;

                // Set Cell Border
                grdData.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                grdData.DefaultCellStyle.BackColor = Color.FromArgb(89, 89, 89);
                grdData.DefaultCellStyle.ForeColor = this.ForeColor;
                grdData.DefaultCellStyle.SelectionBackColor = this.ForeColor;
                grdData.DefaultCellStyle.SelectionForeColor = Color.FromArgb(89, 89, 89);
                grdData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Col : Sequence
                DataGridViewTextBoxColumn[] columns = {new DataGridViewTextBoxColumn
                {
                    Width=120,
                    Name="seq",
                    HeaderText="No.",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : Request Time
                new DataGridViewTextBoxColumn
                {
                    Width=360,
                    Name="req_time",
                    HeaderText="Request Time.",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : Inspection Start Time
                new DataGridViewTextBoxColumn
                {
                    Width=360,
                    Name="insp_time",
                    HeaderText="Inspection Start\r\nTime",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : Inspection End Time
                new DataGridViewTextBoxColumn
                {
                    Width=360,
                    Name="comp_time",
                    HeaderText="Inspection End\r\nTime",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : EQP ID
                new DataGridViewTextBoxColumn
                {
                    Width=240,
                    Name="eqp_id",
                    HeaderText="EQP ID",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : LOT ID
                new DataGridViewTextBoxColumn
                {
                    Width=240,
                    Name="lot_id",
                    HeaderText="LOT ID",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : TRAY ID
                new DataGridViewTextBoxColumn
                {
                    Width=240,
                    Name="tray_id",
                    HeaderText="TRAY ID",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : PRODUCT ID
                new DataGridViewTextBoxColumn
                {
                    Width=440,
                    Name="product_id",
                    HeaderText="PRODUCT ID",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : Model
                new DataGridViewTextBoxColumn
                {
                    Width=300,
                    Name="model",
                    HeaderText="Model",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : NG Category Count
                new DataGridViewTextBoxColumn
                {
                    Width=320,
                    Name="ng_cat_qty",
                    HeaderText="No of NG Category",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : Error Code
                new DataGridViewTextBoxColumn
                {
                    Width=200,
                    Name="end_code",
                    HeaderText="Error Code",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : Review Judge
                new DataGridViewTextBoxColumn
                {
                    Width=240,
                    Name="judge",
                    HeaderText="Reviewer Judge",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                },
                // Col : User ID
                new DataGridViewTextBoxColumn
                {
                    Width=280,
                    Name="user_id",
                    HeaderText="Reviewer ID",
                    SortMode=DataGridViewColumnSortMode.NotSortable
                }
                };

                // DataPropertyName Init
                foreach (DataGridViewTextBoxColumn column in columns)
                {
                    column.DataPropertyName = column.Name;
                }

                grdData.Columns.AddRange(columns);
            }
        }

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
            lblEqpIDTitle = new Label();
            lblPeridTitle = new Label();
            btnQuery = new Button();
            btnCancel = new Button();
            grdData = new DataGridView();
            lblProductIDTitle = new Label();
            odtOrderDate = new OrderDateTImePicker();
            txtEqpID = new WPFTextBox();
            txtProductID = new WPFTextBox();
            txtLotID = new WPFTextBox();
            label1 = new Label();
            txtTrayID = new WPFTextBox();
            label2 = new Label();
            ((ISupportInitialize)grdData).BeginInit();
            SuspendLayout();
            // 
            // lblEqpIDTitle
            // 
            lblEqpIDTitle.Font = new Font("맑은 고딕", 24F, FontStyle.Bold, GraphicsUnit.Point);
            lblEqpIDTitle.ForeColor = Color.FromArgb(197, 197, 197);
            lblEqpIDTitle.Location = new Point(52, 27);
            lblEqpIDTitle.Name = "lblEqpIDTitle";
            lblEqpIDTitle.Size = new Size(231, 52);
            lblEqpIDTitle.TabIndex = 13;
            lblEqpIDTitle.Text = "EQP ID";
            lblEqpIDTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblPeridTitle
            // 
            lblPeridTitle.Font = new Font("맑은 고딕", 24F, FontStyle.Bold, GraphicsUnit.Point);
            lblPeridTitle.ForeColor = Color.FromArgb(197, 197, 197);
            lblPeridTitle.Location = new Point(1470, 23);
            lblPeridTitle.Name = "lblPeridTitle";
            lblPeridTitle.Size = new Size(284, 52);
            lblPeridTitle.TabIndex = 14;
            lblPeridTitle.Text = "Period";
            lblPeridTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnQuery
            // 
            btnQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnQuery.BackColor = Color.FromArgb(89, 89, 89);
            btnQuery.Cursor = Cursors.Hand;
            btnQuery.FlatStyle = FlatStyle.Flat;
            btnQuery.Font = new Font("맑은 고딕", 24F, FontStyle.Bold, GraphicsUnit.Point);
            btnQuery.ForeColor = Color.FromArgb(197, 197, 197);
            btnQuery.Location = new Point(3553, 22);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new Size(234, 58);
            btnQuery.TabIndex = 8;
            btnQuery.Text = "Query";
            btnQuery.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.BackColor = Color.FromArgb(89, 89, 89);
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("맑은 고딕", 24F, FontStyle.Bold, GraphicsUnit.Point);
            btnCancel.ForeColor = Color.FromArgb(197, 197, 197);
            btnCancel.Location = new Point(3811, 22);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(234, 58);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // grdData
            // 
            grdData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdData.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdData.BorderStyle = BorderStyle.None;
            grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdData.GridColor = Color.FromArgb(126, 126, 126);
            grdData.Location = new Point(52, 194);
            grdData.Name = "grdData";
            grdData.RowTemplate.Height = 25;
            grdData.Size = new Size(3994, 904);
            grdData.TabIndex = 10;
            // 
            // lblProductIDTitle
            // 
            lblProductIDTitle.Font = new Font("맑은 고딕", 24F, FontStyle.Bold, GraphicsUnit.Point);
            lblProductIDTitle.ForeColor = Color.FromArgb(197, 197, 197);
            lblProductIDTitle.Location = new Point(52, 114);
            lblProductIDTitle.Name = "lblProductIDTitle";
            lblProductIDTitle.Size = new Size(233, 52);
            lblProductIDTitle.TabIndex = 29;
            lblProductIDTitle.Text = "PRODUCT ID";
            lblProductIDTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // odtOrderDate
            // 
            odtOrderDate.BackColor = Color.FromArgb(64, 64, 64);
            odtOrderDate.Location = new Point(1760, 25);
            odtOrderDate.Name = "odtOrderDate";
            odtOrderDate.Size = new Size(962, 50);
            odtOrderDate.SizeMode = OrderDateTImePicker.eSizeMode.UHD;
            odtOrderDate.TabIndex = 63;
            // 
            // txtEqpID
            // 
            txtEqpID.BorderColor = Color.FromArgb(195, 195, 195);
            txtEqpID.BorderThickness = 1D;
            txtEqpID.CaretColor = Color.FromArgb(245, 245, 245);
            txtEqpID.Font = new Font("맑은 고딕", 24F, FontStyle.Regular, GraphicsUnit.Point);
            txtEqpID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtEqpID.InputType = WPFTextBox.eInputType.Upper;
            txtEqpID.Location = new Point(289, 27);
            txtEqpID.MaxLength = 0;
            txtEqpID.Name = "txtEqpID";
            txtEqpID.ReadOnly = false;
            txtEqpID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtEqpID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtEqpID.Size = new Size(464, 58);
            txtEqpID.TabIndex = 0;
            txtEqpID.TextColor = Color.FromArgb(245, 245, 245);
            txtEqpID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // txtProductID
            // 
            txtProductID.BorderColor = Color.FromArgb(195, 195, 195);
            txtProductID.BorderThickness = 1D;
            txtProductID.CaretColor = Color.FromArgb(245, 245, 245);
            txtProductID.Font = new Font("맑은 고딕", 24F, FontStyle.Regular, GraphicsUnit.Point);
            txtProductID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtProductID.InputType = WPFTextBox.eInputType.Upper;
            txtProductID.Location = new Point(289, 112);
            txtProductID.MaxLength = 0;
            txtProductID.Name = "txtProductID";
            txtProductID.ReadOnly = false;
            txtProductID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtProductID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtProductID.Size = new Size(464, 58);
            txtProductID.TabIndex = 1;
            txtProductID.TextColor = Color.FromArgb(245, 245, 245);
            txtProductID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // txtLotID
            // 
            txtLotID.BorderColor = Color.FromArgb(195, 195, 195);
            txtLotID.BorderThickness = 1D;
            txtLotID.CaretColor = Color.FromArgb(245, 245, 245);
            txtLotID.Font = new Font("맑은 고딕", 24F, FontStyle.Regular, GraphicsUnit.Point);
            txtLotID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtLotID.InputType = WPFTextBox.eInputType.Upper;
            txtLotID.Location = new Point(960, 27);
            txtLotID.MaxLength = 0;
            txtLotID.Name = "txtLotID";
            txtLotID.ReadOnly = false;
            txtLotID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtLotID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtLotID.Size = new Size(464, 58);
            txtLotID.TabIndex = 64;
            txtLotID.TextColor = Color.FromArgb(245, 245, 245);
            txtLotID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label1
            // 
            label1.Font = new Font("맑은 고딕", 24F, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.FromArgb(197, 197, 197);
            label1.Location = new Point(787, 29);
            label1.Name = "label1";
            label1.Size = new Size(169, 52);
            label1.TabIndex = 65;
            label1.Text = "LOT ID";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtTrayID
            // 
            txtTrayID.BorderColor = Color.FromArgb(195, 195, 195);
            txtTrayID.BorderThickness = 1D;
            txtTrayID.CaretColor = Color.FromArgb(245, 245, 245);
            txtTrayID.Font = new Font("맑은 고딕", 24F, FontStyle.Regular, GraphicsUnit.Point);
            txtTrayID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            txtTrayID.InputType = WPFTextBox.eInputType.Upper;
            txtTrayID.Location = new Point(960, 112);
            txtTrayID.MaxLength = 0;
            txtTrayID.Name = "txtTrayID";
            txtTrayID.ReadOnly = false;
            txtTrayID.SelectionBackColor = Color.FromArgb(169, 169, 169);
            txtTrayID.SelectionTextColor = Color.FromArgb(245, 245, 245);
            txtTrayID.Size = new Size(464, 58);
            txtTrayID.TabIndex = 66;
            txtTrayID.TextColor = Color.FromArgb(245, 245, 245);
            txtTrayID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label2
            // 
            label2.Font = new Font("맑은 고딕", 24F, FontStyle.Bold, GraphicsUnit.Point);
            label2.ForeColor = Color.FromArgb(197, 197, 197);
            label2.Location = new Point(787, 114);
            label2.Name = "label2";
            label2.Size = new Size(169, 52);
            label2.TabIndex = 67;
            label2.Text = "TRAY ID";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FrmTransHist
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(4096, 1100);
            Controls.Add(txtTrayID);
            Controls.Add(label2);
            Controls.Add(txtLotID);
            Controls.Add(label1);
            Controls.Add(txtProductID);
            Controls.Add(txtEqpID);
            Controls.Add(lblProductIDTitle);
            Controls.Add(grdData);
            Controls.Add(btnCancel);
            Controls.Add(btnQuery);
            Controls.Add(lblPeridTitle);
            Controls.Add(lblEqpIDTitle);
            Controls.Add(odtOrderDate);
            ForeColor = Color.FromArgb(197, 197, 197);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmTransHist";
            ShowInTaskbar = false;
            Text = "FrmUserRegistration";
            ((ISupportInitialize)grdData).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
