namespace GALVEVIA.UI.UHD
{
    partial class FrmSetDispatch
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

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetDispatch));
            this.label2 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grdEqp = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEqpID = new GALVEVIA.MyControl.WPFTextBox();
            this.txtImagePath = new GALVEVIA.MyControl.WPFTextBox();
            this.gbxEqp = new System.Windows.Forms.GroupBox();
            this.btnEqpDelete = new System.Windows.Forms.Button();
            this.btnEqpAddUpdate = new System.Windows.Forms.Button();
            this.txtEqpMemo = new GALVEVIA.MyControl.WPFTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDispatchingDesc = new System.Windows.Forms.Label();
            this.grdDispatching = new System.Windows.Forms.DataGridView();
            this.gbxRpc = new System.Windows.Forms.GroupBox();
            this.txtRPCID = new GALVEVIA.MyControl.WPFTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnRpcDelete = new System.Windows.Forms.Button();
            this.btnRpcAddUpdate = new System.Windows.Forms.Button();
            this.txtRPCMemo = new GALVEVIA.MyControl.WPFTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRPCIP = new GALVEVIA.MyControl.WPFTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.grdRPC = new System.Windows.Forms.DataGridView();
            this.btnAddRpcTpDsp = new System.Windows.Forms.Button();
            this.btnRemoveRPCFrDsp = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRefreshEqp = new System.Windows.Forms.Button();
            this.btnRefreshRpc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdEqp)).BeginInit();
            this.gbxEqp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDispatching)).BeginInit();
            this.gbxRpc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRPC)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label2.Location = new System.Drawing.Point(18, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(236, 52);
            this.label2.TabIndex = 13;
            this.label2.Text = "EQP ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.BackColor = System.Drawing.Color.Lime;
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.Enabled = false;
            this.btnApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.btnApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnApply.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnApply.Location = new System.Drawing.Point(3302, 1032);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(234, 62);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnCancel.Location = new System.Drawing.Point(3554, 1032);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(234, 62);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // grdEqp
            // 
            this.grdEqp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grdEqp.BackgroundColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.grdEqp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdEqp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdEqp.GridColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.grdEqp.Location = new System.Drawing.Point(52, 542);
            this.grdEqp.Name = "grdEqp";
            this.grdEqp.RowTemplate.Height = 25;
            this.grdEqp.Size = new System.Drawing.Size(1678, 458);
            this.grdEqp.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label1.Location = new System.Drawing.Point(18, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 52);
            this.label1.TabIndex = 29;
            this.label1.Text = "NAS Address";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEqpID
            // 
            this.txtEqpID.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtEqpID.BorderThickness = 1D;
            this.txtEqpID.CaretColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtEqpID.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtEqpID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtEqpID.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtEqpID.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.Upper;
            this.txtEqpID.Location = new System.Drawing.Point(264, 60);
            this.txtEqpID.MaxLength = 0;
            this.txtEqpID.Name = "txtEqpID";
            this.txtEqpID.ReadOnly = false;
            this.txtEqpID.SelectionBackColor = System.Drawing.Color.DarkGray;
            this.txtEqpID.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtEqpID.Size = new System.Drawing.Size(338, 58);
            this.txtEqpID.TabIndex = 51;
            this.txtEqpID.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtEqpID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // txtImagePath
            // 
            this.txtImagePath.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtImagePath.BorderThickness = 1D;
            this.txtImagePath.CaretColor = System.Drawing.Color.WhiteSmoke;
            this.txtImagePath.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtImagePath.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtImagePath.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtImagePath.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.None;
            this.txtImagePath.Location = new System.Drawing.Point(264, 150);
            this.txtImagePath.MaxLength = 50;
            this.txtImagePath.Name = "txtImagePath";
            this.txtImagePath.ReadOnly = false;
            this.txtImagePath.SelectionBackColor = System.Drawing.Color.DarkGray;
            this.txtImagePath.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtImagePath.Size = new System.Drawing.Size(338, 58);
            this.txtImagePath.TabIndex = 52;
            this.txtImagePath.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtImagePath.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // gbxEqp
            // 
            this.gbxEqp.Controls.Add(this.btnEqpDelete);
            this.gbxEqp.Controls.Add(this.btnEqpAddUpdate);
            this.gbxEqp.Controls.Add(this.txtEqpMemo);
            this.gbxEqp.Controls.Add(this.label4);
            this.gbxEqp.Controls.Add(this.txtEqpID);
            this.gbxEqp.Controls.Add(this.label2);
            this.gbxEqp.Controls.Add(this.txtImagePath);
            this.gbxEqp.Controls.Add(this.label1);
            this.gbxEqp.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.gbxEqp.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.gbxEqp.Location = new System.Drawing.Point(52, 16);
            this.gbxEqp.Name = "gbxEqp";
            this.gbxEqp.Size = new System.Drawing.Size(1098, 432);
            this.gbxEqp.TabIndex = 54;
            this.gbxEqp.TabStop = false;
            this.gbxEqp.Text = "EQP Info";
            // 
            // btnEqpDelete
            // 
            this.btnEqpDelete.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnEqpDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEqpDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEqpDelete.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnEqpDelete.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnEqpDelete.Location = new System.Drawing.Point(824, 336);
            this.btnEqpDelete.Name = "btnEqpDelete";
            this.btnEqpDelete.Size = new System.Drawing.Size(234, 58);
            this.btnEqpDelete.TabIndex = 56;
            this.btnEqpDelete.Text = "Delete";
            this.btnEqpDelete.UseVisualStyleBackColor = false;
            // 
            // btnEqpAddUpdate
            // 
            this.btnEqpAddUpdate.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnEqpAddUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEqpAddUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEqpAddUpdate.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnEqpAddUpdate.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnEqpAddUpdate.Location = new System.Drawing.Point(570, 336);
            this.btnEqpAddUpdate.Name = "btnEqpAddUpdate";
            this.btnEqpAddUpdate.Size = new System.Drawing.Size(234, 58);
            this.btnEqpAddUpdate.TabIndex = 55;
            this.btnEqpAddUpdate.Text = "Add";
            this.btnEqpAddUpdate.UseVisualStyleBackColor = false;
            // 
            // txtEqpMemo
            // 
            this.txtEqpMemo.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtEqpMemo.BorderThickness = 1D;
            this.txtEqpMemo.CaretColor = System.Drawing.Color.WhiteSmoke;
            this.txtEqpMemo.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtEqpMemo.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtEqpMemo.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.None;
            this.txtEqpMemo.Location = new System.Drawing.Point(264, 238);
            this.txtEqpMemo.MaxLength = 100;
            this.txtEqpMemo.Name = "txtEqpMemo";
            this.txtEqpMemo.ReadOnly = false;
            this.txtEqpMemo.SelectionBackColor = System.Drawing.Color.DarkGray;
            this.txtEqpMemo.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtEqpMemo.Size = new System.Drawing.Size(794, 58);
            this.txtEqpMemo.TabIndex = 54;
            this.txtEqpMemo.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtEqpMemo.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label4.Location = new System.Drawing.Point(18, 240);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(236, 52);
            this.label4.TabIndex = 53;
            this.label4.Text = "Memo";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label5.Location = new System.Drawing.Point(52, 488);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 52);
            this.label5.TabIndex = 55;
            this.label5.Text = "EQP List";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDispatchingDesc
            // 
            this.lblDispatchingDesc.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblDispatchingDesc.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lblDispatchingDesc.Location = new System.Drawing.Point(1800, 450);
            this.lblDispatchingDesc.Name = "lblDispatchingDesc";
            this.lblDispatchingDesc.Size = new System.Drawing.Size(480, 86);
            this.lblDispatchingDesc.TabIndex = 57;
            this.lblDispatchingDesc.Text = "EQP0100\r\nDispatching Review PC";
            // 
            // grdDispatching
            // 
            this.grdDispatching.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grdDispatching.BackgroundColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.grdDispatching.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDispatching.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDispatching.GridColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.grdDispatching.Location = new System.Drawing.Point(1800, 542);
            this.grdDispatching.Name = "grdDispatching";
            this.grdDispatching.RowTemplate.Height = 25;
            this.grdDispatching.Size = new System.Drawing.Size(570, 458);
            this.grdDispatching.TabIndex = 56;
            // 
            // gbxRpc
            // 
            this.gbxRpc.Controls.Add(this.txtRPCID);
            this.gbxRpc.Controls.Add(this.label3);
            this.gbxRpc.Controls.Add(this.btnRpcDelete);
            this.gbxRpc.Controls.Add(this.btnRpcAddUpdate);
            this.gbxRpc.Controls.Add(this.txtRPCMemo);
            this.gbxRpc.Controls.Add(this.label6);
            this.gbxRpc.Controls.Add(this.txtRPCIP);
            this.gbxRpc.Controls.Add(this.label7);
            this.gbxRpc.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.gbxRpc.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.gbxRpc.Location = new System.Drawing.Point(2584, 16);
            this.gbxRpc.Name = "gbxRpc";
            this.gbxRpc.Size = new System.Drawing.Size(1090, 432);
            this.gbxRpc.TabIndex = 59;
            this.gbxRpc.TabStop = false;
            this.gbxRpc.Text = "Review PC Info";
            // 
            // txtRPCID
            // 
            this.txtRPCID.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtRPCID.BorderThickness = 1D;
            this.txtRPCID.CaretColor = System.Drawing.Color.WhiteSmoke;
            this.txtRPCID.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtRPCID.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtRPCID.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtRPCID.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.Upper;
            this.txtRPCID.Location = new System.Drawing.Point(260, 60);
            this.txtRPCID.MaxLength = 6;
            this.txtRPCID.Name = "txtRPCID";
            this.txtRPCID.ReadOnly = false;
            this.txtRPCID.SelectionBackColor = System.Drawing.Color.DarkGray;
            this.txtRPCID.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtRPCID.Size = new System.Drawing.Size(182, 58);
            this.txtRPCID.TabIndex = 51;
            this.txtRPCID.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtRPCID.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label3.Location = new System.Drawing.Point(16, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(242, 52);
            this.label3.TabIndex = 57;
            this.label3.Text = "Review PC ID";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRpcDelete
            // 
            this.btnRpcDelete.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnRpcDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRpcDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRpcDelete.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnRpcDelete.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnRpcDelete.Location = new System.Drawing.Point(820, 336);
            this.btnRpcDelete.Name = "btnRpcDelete";
            this.btnRpcDelete.Size = new System.Drawing.Size(234, 58);
            this.btnRpcDelete.TabIndex = 55;
            this.btnRpcDelete.Text = "Delete";
            this.btnRpcDelete.UseVisualStyleBackColor = false;
            // 
            // btnRpcAddUpdate
            // 
            this.btnRpcAddUpdate.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnRpcAddUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRpcAddUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRpcAddUpdate.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnRpcAddUpdate.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnRpcAddUpdate.Location = new System.Drawing.Point(566, 336);
            this.btnRpcAddUpdate.Name = "btnRpcAddUpdate";
            this.btnRpcAddUpdate.Size = new System.Drawing.Size(234, 58);
            this.btnRpcAddUpdate.TabIndex = 54;
            this.btnRpcAddUpdate.Text = "Add";
            this.btnRpcAddUpdate.UseVisualStyleBackColor = false;
            // 
            // txtRPCMemo
            // 
            this.txtRPCMemo.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtRPCMemo.BorderThickness = 1D;
            this.txtRPCMemo.CaretColor = System.Drawing.Color.WhiteSmoke;
            this.txtRPCMemo.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtRPCMemo.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtRPCMemo.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.None;
            this.txtRPCMemo.Location = new System.Drawing.Point(260, 238);
            this.txtRPCMemo.MaxLength = 100;
            this.txtRPCMemo.Name = "txtRPCMemo";
            this.txtRPCMemo.ReadOnly = false;
            this.txtRPCMemo.SelectionBackColor = System.Drawing.Color.DarkGray;
            this.txtRPCMemo.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtRPCMemo.Size = new System.Drawing.Size(794, 58);
            this.txtRPCMemo.TabIndex = 53;
            this.txtRPCMemo.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtRPCMemo.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label6.Location = new System.Drawing.Point(104, 240);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 52);
            this.label6.TabIndex = 53;
            this.label6.Text = "Memo";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRPCIP
            // 
            this.txtRPCIP.BorderColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.txtRPCIP.BorderThickness = 1D;
            this.txtRPCIP.CaretColor = System.Drawing.Color.WhiteSmoke;
            this.txtRPCIP.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtRPCIP.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtRPCIP.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.None;
            this.txtRPCIP.Location = new System.Drawing.Point(260, 150);
            this.txtRPCIP.MaxLength = 15;
            this.txtRPCIP.Name = "txtRPCIP";
            this.txtRPCIP.ReadOnly = false;
            this.txtRPCIP.SelectionBackColor = System.Drawing.Color.DarkGray;
            this.txtRPCIP.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtRPCIP.Size = new System.Drawing.Size(344, 58);
            this.txtRPCIP.TabIndex = 52;
            this.txtRPCIP.TextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtRPCIP.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label7.Location = new System.Drawing.Point(12, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(242, 52);
            this.label7.TabIndex = 13;
            this.label7.Text = "Review PC IP";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grdRPC
            // 
            this.grdRPC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grdRPC.BackgroundColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.grdRPC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdRPC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdRPC.GridColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.grdRPC.Location = new System.Drawing.Point(2584, 542);
            this.grdRPC.Name = "grdRPC";
            this.grdRPC.RowTemplate.Height = 25;
            this.grdRPC.Size = new System.Drawing.Size(1204, 458);
            this.grdRPC.TabIndex = 58;
            // 
            // btnAddRpcTpDsp
            // 
            this.btnAddRpcTpDsp.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnAddRpcTpDsp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddRpcTpDsp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRpcTpDsp.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnAddRpcTpDsp.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnAddRpcTpDsp.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRpcTpDsp.Image")));
            this.btnAddRpcTpDsp.Location = new System.Drawing.Point(2414, 822);
            this.btnAddRpcTpDsp.Name = "btnAddRpcTpDsp";
            this.btnAddRpcTpDsp.Size = new System.Drawing.Size(128, 86);
            this.btnAddRpcTpDsp.TabIndex = 60;
            this.toolTip1.SetToolTip(this.btnAddRpcTpDsp, "Add the Review PC selected in the grid on the right to \r\nthe Dispatching Review P" +
        "C on the equipment on the left.");
            this.btnAddRpcTpDsp.UseVisualStyleBackColor = false;
            // 
            // btnRemoveRPCFrDsp
            // 
            this.btnRemoveRPCFrDsp.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnRemoveRPCFrDsp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveRPCFrDsp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveRPCFrDsp.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnRemoveRPCFrDsp.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnRemoveRPCFrDsp.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveRPCFrDsp.Image")));
            this.btnRemoveRPCFrDsp.Location = new System.Drawing.Point(2414, 980);
            this.btnRemoveRPCFrDsp.Name = "btnRemoveRPCFrDsp";
            this.btnRemoveRPCFrDsp.Size = new System.Drawing.Size(128, 86);
            this.btnRemoveRPCFrDsp.TabIndex = 61;
            this.toolTip1.SetToolTip(this.btnRemoveRPCFrDsp, "Delete the Review PC that was added to \r\nthe equipment Dispatching Review PC.");
            this.btnRemoveRPCFrDsp.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.label8.Location = new System.Drawing.Point(2584, 488);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(258, 52);
            this.label8.TabIndex = 62;
            this.label8.Text = "Review PC List";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRefreshEqp
            // 
            this.btnRefreshEqp.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnRefreshEqp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefreshEqp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshEqp.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnRefreshEqp.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnRefreshEqp.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshEqp.Image")));
            this.btnRefreshEqp.Location = new System.Drawing.Point(210, 490);
            this.btnRefreshEqp.Name = "btnRefreshEqp";
            this.btnRefreshEqp.Size = new System.Drawing.Size(48, 48);
            this.btnRefreshEqp.TabIndex = 63;
            this.toolTip1.SetToolTip(this.btnRefreshEqp, "Add the Review PC selected in the grid on the right to \r\nthe Dispatching Review P" +
        "C on the equipment on the left.");
            this.btnRefreshEqp.UseVisualStyleBackColor = false;
            // 
            // btnRefreshRpc
            // 
            this.btnRefreshRpc.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnRefreshRpc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefreshRpc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshRpc.Font = new System.Drawing.Font("맑은 고딕", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnRefreshRpc.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnRefreshRpc.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshRpc.Image")));
            this.btnRefreshRpc.Location = new System.Drawing.Point(2844, 488);
            this.btnRefreshRpc.Name = "btnRefreshRpc";
            this.btnRefreshRpc.Size = new System.Drawing.Size(48, 48);
            this.btnRefreshRpc.TabIndex = 64;
            this.toolTip1.SetToolTip(this.btnRefreshRpc, "Add the Review PC selected in the grid on the right to \r\nthe Dispatching Review P" +
        "C on the equipment on the left.");
            this.btnRefreshRpc.UseVisualStyleBackColor = false;
            // 
            // FrmSetDispatch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(3840, 1100);
            this.Controls.Add(this.btnRefreshRpc);
            this.Controls.Add(this.btnRefreshEqp);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnRemoveRPCFrDsp);
            this.Controls.Add(this.btnAddRpcTpDsp);
            this.Controls.Add(this.gbxRpc);
            this.Controls.Add(this.grdRPC);
            this.Controls.Add(this.lblDispatchingDesc);
            this.Controls.Add(this.grdDispatching);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.gbxEqp);
            this.Controls.Add(this.grdEqp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSetDispatch";
            this.ShowInTaskbar = false;
            this.Text = "FrmSetDispatch";
            ((System.ComponentModel.ISupportInitialize)(this.grdEqp)).EndInit();
            this.gbxEqp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDispatching)).EndInit();
            this.gbxRpc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRPC)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion 
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button btnApply;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.DataGridView grdEqp;
        public System.Windows.Forms.Label label1;
        private MyControl.WPFTextBox txtEqpID;
        private MyControl.WPFTextBox txtImagePath;
        private System.Windows.Forms.GroupBox gbxEqp;
        public System.Windows.Forms.Button btnEqpDelete;
        public System.Windows.Forms.Button btnEqpAddUpdate;
        private MyControl.WPFTextBox txtEqpMemo;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lblDispatchingDesc;
        public System.Windows.Forms.DataGridView grdDispatching;
        private System.Windows.Forms.GroupBox gbxRpc;
        public System.Windows.Forms.Button btnRpcDelete;
        public System.Windows.Forms.Button btnRpcAddUpdate;
        private MyControl.WPFTextBox txtRPCMemo;
        public System.Windows.Forms.Label label6;
        private MyControl.WPFTextBox txtRPCIP;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.DataGridView grdRPC;
        public System.Windows.Forms.Button btnAddRpcTpDsp;
        public System.Windows.Forms.Button btnRemoveRPCFrDsp;
        public System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label label3;
        private MyControl.WPFTextBox txtRPCID;
        public System.Windows.Forms.Button btnRefreshEqp;
        public System.Windows.Forms.Button btnRefreshRpc;
    }
}
