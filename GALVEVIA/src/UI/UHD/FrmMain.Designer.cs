using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GALVEVIA.UI.UHD
{
    public class FrmMain : Form
    {
        public const int IMAGE_START_LEFT     = 200;
        public const int IMAGE_START_TOP      = 180;
        public const int IMAGE_SIZE_W         = 584;
        public const int IMAGE_SIZE_H         = 478;
        public const int IMAGE_TITLE_WIDTH    = 140;
        public const int IMAGE_SEP_LINE_WIDTH = 8;

        public FrmMain(System.Drawing.Rectangle rect)
        {
            TITLE_RECTS = new Rectangle[] {
                            new Rectangle(IMAGE_RECTS[ 0].Left - IMAGE_TITLE_WIDTH - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[ 0].Top - IMAGE_SEP_LINE_WIDTH, IMAGE_TITLE_WIDTH, IMAGE_RECTS[ 0].Height + IMAGE_SEP_LINE_WIDTH),
                            new Rectangle(IMAGE_RECTS[ 4].Left - IMAGE_TITLE_WIDTH - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[ 4].Top, IMAGE_TITLE_WIDTH, IMAGE_RECTS[ 0].Height),
                            new Rectangle(IMAGE_RECTS[ 8].Left - IMAGE_TITLE_WIDTH - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[ 8].Top, IMAGE_TITLE_WIDTH, IMAGE_RECTS[ 0].Height),
                            new Rectangle(IMAGE_RECTS[12].Left - IMAGE_TITLE_WIDTH - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[12].Top, IMAGE_TITLE_WIDTH, IMAGE_RECTS[ 0].Height - IMAGE_SEP_LINE_WIDTH)
                          };

            InitializeComponent();

            using Graphics graphics = this.CreateGraphics();
            float dpiX = graphics.DpiX;

            GRID_INFO_FONT              = new Font(GRID_INFO_FONT.Name, GRID_INFO_FONT.Size * 96f / dpiX, GRID_INFO_FONT.Style);
            GRID_HIST_COLUMNHEADER_FONT = new Font(GRID_HIST_COLUMNHEADER_FONT.Name, GRID_HIST_COLUMNHEADER_FONT.Size * 96f / dpiX, GRID_HIST_COLUMNHEADER_FONT.Style);
            GRID_HIST_FONT              = new Font(GRID_HIST_FONT.Name, GRID_HIST_FONT.Size * 96f / dpiX, GRID_HIST_FONT.Style);
            GRID_CON_COLUMNHEADER_FONT  = new Font(GRID_CON_COLUMNHEADER_FONT.Name, GRID_CON_COLUMNHEADER_FONT.Size * 96f / dpiX, GRID_CON_COLUMNHEADER_FONT.Style);
            GRID_CON_FONT               = new Font(GRID_CON_FONT.Name, GRID_CON_FONT.Size * 96f / dpiX, GRID_CON_FONT.Style);
            CAT_TITLE_FONT              = new Font(CAT_TITLE_FONT.Name, CAT_TITLE_FONT.Size * 96f / dpiX, CAT_TITLE_FONT.Style);
            CAT_SHORTCUT_KEY_FONT       = new Font(CAT_SHORTCUT_KEY_FONT.Name, CAT_SHORTCUT_KEY_FONT.Size * 96f / dpiX, CAT_SHORTCUT_KEY_FONT.Style);

            foreach (Control ctrl in this.Controls)
            {
                if (!(ctrl is GALVEVIA.MyControl.OrderDateTImePicker))
                {
                    ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * 96f / dpiX, ctrl.Font.Style);
                }

                if (ctrl.HasChildren
                    && !(ctrl is GALVEVIA.MyControl.OrderDateTImePicker)
                    && !(ctrl is GALVEVIA.MyControl.WPFTextBox)
                    && !(ctrl is GALVEVIA.MyControl.WPFPasswordBox))
                {
                    foreach (Control child in ctrl.Controls)
                    {
                        child.Font = new Font(child.Font.Name, child.Font.Size * 96f / dpiX, child.Font.Style);
                    }
                }
            }
            this.Font = new Font(this.Font.Name, this.Font.Size * 96f / dpiX, this.Font.Style);

            mDispRect = rect;
            this.DoubleBuffered = true;

            IMAGE_AREA_RECT = new Rectangle(52, IMAGE_START_TOP, 0, 0);
            IMAGE_AREA_RECT.Width  = IMAGE_RECTS.Select(_r => _r.Right ).Max() - IMAGE_AREA_RECT.Left;
            IMAGE_AREA_RECT.Height = IMAGE_RECTS.Select(_r => _r.Bottom).Max() - IMAGE_AREA_RECT.Top ;

            var titleRect = new Rectangle(IMAGE_AREA_RECT.Left, 0, IMAGE_TITLE_WIDTH, (int)Math.Round(IMAGE_RECTS[0].Height * 0.1, 0, MidpointRounding.AwayFromZero));
            CAT_TITLE_RECT = new Rectangle[]
            {
                new Rectangle(IMAGE_AREA_RECT.Left - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[0].Top , IMAGE_TITLE_WIDTH + IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[0].Height  - titleRect.Height),
                new Rectangle(IMAGE_AREA_RECT.Left - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[4].Top , IMAGE_TITLE_WIDTH + IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[4].Height  - titleRect.Height),
                new Rectangle(IMAGE_AREA_RECT.Left - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[8].Top , IMAGE_TITLE_WIDTH + IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[8].Height  - titleRect.Height),
                new Rectangle(IMAGE_AREA_RECT.Left - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[12].Top, IMAGE_TITLE_WIDTH + IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[12].Height - titleRect.Height - (int)Math.Round(titleRect.Height * 0.2, 0, MidpointRounding.AwayFromZero)),
            };

            CAT_SHORTCUTKEY_RECT    = new Rectangle[4];
            titleRect.Y = CAT_TITLE_RECT[0].Bottom; CAT_SHORTCUTKEY_RECT[0] = titleRect;
            titleRect.Y = CAT_TITLE_RECT[1].Bottom; CAT_SHORTCUTKEY_RECT[1] = titleRect;
            titleRect.Y = CAT_TITLE_RECT[2].Bottom; CAT_SHORTCUTKEY_RECT[2] = titleRect;
            titleRect.Y = CAT_TITLE_RECT[3].Bottom; CAT_SHORTCUTKEY_RECT[3] = titleRect;

            CAT_JUDGE_RECT = new Rectangle[] 
            {
                new Rectangle(TITLE_RECTS[0].Left, TITLE_RECTS[0].Top, IMAGE_RECTS[ 3].Right - TITLE_RECTS[0].Left, TITLE_RECTS[0].Height + IMAGE_SEP_LINE_WIDTH), // Title Area + Image 1st Row
                new Rectangle(TITLE_RECTS[1].Left, TITLE_RECTS[1].Top, IMAGE_RECTS[ 7].Right - TITLE_RECTS[1].Left, TITLE_RECTS[1].Height + IMAGE_SEP_LINE_WIDTH), // Title Area + Image 2nd Row
                new Rectangle(TITLE_RECTS[2].Left, TITLE_RECTS[2].Top, IMAGE_RECTS[11].Right - TITLE_RECTS[2].Left, TITLE_RECTS[2].Height + IMAGE_SEP_LINE_WIDTH), // Title Area + Image 3rd Row
                new Rectangle(TITLE_RECTS[3].Left, TITLE_RECTS[3].Top, IMAGE_RECTS[15].Right - TITLE_RECTS[3].Left, TITLE_RECTS[3].Height + IMAGE_SEP_LINE_WIDTH), // Title Area + Image 4th Row
            };

            label1.MouseDown += (object sender, MouseEventArgs e) => { this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0)); };
            label2.MouseDown += (object sender, MouseEventArgs e) => { this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0)); };
            label3.MouseDown += (object sender, MouseEventArgs e) => { this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0)); };
        }

        #region Init Const Values

        public readonly Rectangle[] IMAGE_RECTS = new Rectangle[] {
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W ) + FrmMain.IMAGE_SEP_LINE_WIDTH) * 0), FrmMain.IMAGE_START_TOP + FrmMain.IMAGE_SEP_LINE_WIDTH + (((FrmMain.IMAGE_SIZE_H ) + FrmMain.IMAGE_SEP_LINE_WIDTH) * 0), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 1) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 1), FrmMain.IMAGE_START_TOP + FrmMain.IMAGE_SEP_LINE_WIDTH + (((FrmMain.IMAGE_SIZE_H ) + FrmMain.IMAGE_SEP_LINE_WIDTH) * 0), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 2) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 2), FrmMain.IMAGE_START_TOP + FrmMain.IMAGE_SEP_LINE_WIDTH + (((FrmMain.IMAGE_SIZE_H ) + FrmMain.IMAGE_SEP_LINE_WIDTH) * 0), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 3) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 3), FrmMain.IMAGE_START_TOP + FrmMain.IMAGE_SEP_LINE_WIDTH + (((FrmMain.IMAGE_SIZE_H ) + FrmMain.IMAGE_SEP_LINE_WIDTH) * 0), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),

                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W ) + FrmMain.IMAGE_SEP_LINE_WIDTH) * 0), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 1) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 2), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 1) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 1), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 1) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 2), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 2) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 2), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 1) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 2), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 3) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 3), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 1) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 2), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),

                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W ) + FrmMain.IMAGE_SEP_LINE_WIDTH) * 0), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 2) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 3), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 1) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 1), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 2) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 3), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 2) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 2), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 2) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 3), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 3) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 3), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 2) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 3), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),

                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W ) + FrmMain.IMAGE_SEP_LINE_WIDTH) * 0), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 3) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 4), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 1) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 1), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 3) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 4), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 2) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 2), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 3) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 4), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                    new Rectangle(FrmMain.IMAGE_START_LEFT + (((FrmMain.IMAGE_SIZE_W )) * 3) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 3), FrmMain.IMAGE_START_TOP + (((FrmMain.IMAGE_SIZE_H )) * 3) + (FrmMain.IMAGE_SEP_LINE_WIDTH * 4), FrmMain.IMAGE_SIZE_W, FrmMain.IMAGE_SIZE_H),
                                                  };

        public readonly Rectangle[] TITLE_RECTS;
        /// <summary>
        /// Grid Class(DataGridView) Hsve 2 Parameters of Setting
        /// 
        /// Name Prefix: GRID_INFO
        /// </summary>
        public readonly Font GRID_INFO_FONT = new Font("맑은 고딕", 32, FontStyle.Bold);
        public readonly int[] GRID_INFO_COL_WIDTH = new int[]
        {
            400,
            782,
        };
        /// <summary>
        /// Grid Class(DataGridView) Hsve 3 Parameters of Setting
        /// 
        /// Name Prefix: GRID_HIST
        /// </summary>
        public readonly Font GRID_HIST_COLUMNHEADER_FONT = new Font("맑은 고딕", 32, FontStyle.Bold);
        public readonly Font GRID_HIST_FONT = new Font("맑은 고딕", 26, FontStyle.Regular);
        public readonly int[] GRID_HIST_COL_WIDTH = new int[]
        {
            410,
            440,
            152 ,
            180 ,
        };
        /// <summary>
        /// Grid Class(DataGridView) Hsve 3 Parameters of Setting
        /// 
        /// Name Prefix: GRID_CON
        /// </summary>
        public readonly Font GRID_CON_COLUMNHEADER_FONT = new Font("맑은 고딕", 32, FontStyle.Bold);
        public readonly Font GRID_CON_FONT = new Font("맑은 고딕", 26, FontStyle.Regular);
        public readonly int[] GRID_CON_COL_WIDTH = new int[]
        {
            410 ,
            180 ,
            410 ,
            182 ,
        };
        #endregion

        #region Class Public Variantes
        public readonly int CAPTION_BAR_HEIGHT  = 120;
        public readonly int CHILD_FORM_TOP = IMAGE_TITLE_WIDTH;

        public Rectangle IMAGE_AREA_RECT;

        public readonly Font CAT_TITLE_FONT = new Font("맑은 고딕", 36, FontStyle.Bold);
        public Rectangle[] CAT_SHORTCUTKEY_RECT;
        public readonly Font CAT_SHORTCUT_KEY_FONT = new Font("맑은 고딕", 24, FontStyle.Regular);

        public readonly int GRID_INFO_ROW_HEIGHT = 72;

        public readonly int GRID_HIST_COLUMN_HEADER_ROW_HEIGHT = 72;
        public readonly int GRID_HIST_ROW_HEIGHT               = 68;

        public readonly int GRID_CONN_COLUMN_HEADER_ROW_HEIGHT = 72;
        public readonly int GRID_CONN_ROW_HEIGHT               = 68;

        public Rectangle[] CAT_TITLE_RECT;
        public Rectangle[] CAT_JUDGE_RECT;
        #endregion

        private Rectangle mDispRect = Rectangle.Empty;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Location = mDispRect.Location;
            this.Size     = mDispRect.Size;
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.lblInspEnd = new System.Windows.Forms.Label();
            this.btnRegUser = new GALVEVIA.MyControl.NoFocusButton();
            this.label1 = new System.Windows.Forms.Label();
            this.grdInfo = new System.Windows.Forms.DataGridView();
            this.grdConnections = new System.Windows.Forms.DataGridView();
            this.btnSystemSetting = new GALVEVIA.MyControl.NoFocusButton();
            this.btnReviewSetting = new GALVEVIA.MyControl.NoFocusButton();
            this.btnInspHistWindow = new GALVEVIA.MyControl.NoFocusButton();
            this.btnInspectWindow = new GALVEVIA.MyControl.NoFocusButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblLoginState = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblRemainJob = new System.Windows.Forms.Label();
            this.btnTransHistWindow = new GALVEVIA.MyControl.NoFocusButton();
            this.lblWIndowText = new System.Windows.Forms.Label();
            this.prgTimeout = new GALVEVIA.MyControl.MyProgress();
            this.grdInspHist = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInspHist)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInspEnd
            // 
            this.lblInspEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInspEnd.BackColor = System.Drawing.Color.LightGray;
            this.lblInspEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInspEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblInspEnd.Font = new System.Drawing.Font("맑은 고딕", 52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblInspEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.lblInspEnd.Location = new System.Drawing.Point(2611, 1979);
            this.lblInspEnd.Name = "lblInspEnd";
            this.lblInspEnd.Size = new System.Drawing.Size(1186, 150);
            this.lblInspEnd.TabIndex = 37;
            this.lblInspEnd.Text = "Inspection End";
            this.lblInspEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRegUser
            // 
            this.btnRegUser.BackColor = System.Drawing.Color.Transparent;
            this.btnRegUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnRegUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnRegUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegUser.Image = ((System.Drawing.Image)(resources.GetObject("btnRegUser.Image")));
            this.btnRegUser.Location = new System.Drawing.Point(359, 18);
            this.btnRegUser.Name = "btnRegUser";
            this.btnRegUser.Size = new System.Drawing.Size(82, 80);
            this.btnRegUser.TabIndex = 36;
            this.toolTip1.SetToolTip(this.btnRegUser, "User Register Window");
            this.btnRegUser.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(2611, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(815, 67);
            this.label1.TabIndex = 28;
            this.label1.Text = "Inspection Information";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdInfo
            // 
            this.grdInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInfo.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.grdInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.grdInfo.Location = new System.Drawing.Point(2611, 222);
            this.grdInfo.Name = "grdInfo";
            this.grdInfo.RowTemplate.Height = 25;
            this.grdInfo.Size = new System.Drawing.Size(1186, 218);
            this.grdInfo.TabIndex = 27;
            // 
            // grdConnections
            // 
            this.grdConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grdConnections.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.grdConnections.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdConnections.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.grdConnections.Location = new System.Drawing.Point(2611, 1425);
            this.grdConnections.Name = "grdConnections";
            this.grdConnections.RowTemplate.Height = 25;
            this.grdConnections.Size = new System.Drawing.Size(1186, 344);
            this.grdConnections.TabIndex = 26;
            // 
            // btnSystemSetting
            // 
            this.btnSystemSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSystemSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSystemSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnSystemSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnSystemSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSystemSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSystemSetting.Image")));
            this.btnSystemSetting.Location = new System.Drawing.Point(563, 18);
            this.btnSystemSetting.Name = "btnSystemSetting";
            this.btnSystemSetting.Size = new System.Drawing.Size(82, 80);
            this.btnSystemSetting.TabIndex = 25;
            this.toolTip1.SetToolTip(this.btnSystemSetting, "System Setting Window");
            this.btnSystemSetting.UseVisualStyleBackColor = false;
            // 
            // btnReviewSetting
            // 
            this.btnReviewSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnReviewSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReviewSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnReviewSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnReviewSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReviewSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnReviewSetting.Image")));
            this.btnReviewSetting.Location = new System.Drawing.Point(461, 18);
            this.btnReviewSetting.Name = "btnReviewSetting";
            this.btnReviewSetting.Size = new System.Drawing.Size(82, 80);
            this.btnReviewSetting.TabIndex = 24;
            this.toolTip1.SetToolTip(this.btnReviewSetting, "Review Setting Window");
            this.btnReviewSetting.UseVisualStyleBackColor = false;
            // 
            // btnInspHistWindow
            // 
            this.btnInspHistWindow.BackColor = System.Drawing.Color.Transparent;
            this.btnInspHistWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInspHistWindow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnInspHistWindow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnInspHistWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInspHistWindow.Image = ((System.Drawing.Image)(resources.GetObject("btnInspHistWindow.Image")));
            this.btnInspHistWindow.Location = new System.Drawing.Point(155, 18);
            this.btnInspHistWindow.Name = "btnInspHistWindow";
            this.btnInspHistWindow.Size = new System.Drawing.Size(82, 80);
            this.btnInspHistWindow.TabIndex = 23;
            this.toolTip1.SetToolTip(this.btnInspHistWindow, "Inspection History Window");
            this.btnInspHistWindow.UseVisualStyleBackColor = false;
            // 
            // btnInspectWindow
            // 
            this.btnInspectWindow.BackColor = System.Drawing.Color.Transparent;
            this.btnInspectWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInspectWindow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnInspectWindow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnInspectWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInspectWindow.Image = ((System.Drawing.Image)(resources.GetObject("btnInspectWindow.Image")));
            this.btnInspectWindow.Location = new System.Drawing.Point(53, 18);
            this.btnInspectWindow.Name = "btnInspectWindow";
            this.btnInspectWindow.Size = new System.Drawing.Size(82, 80);
            this.btnInspectWindow.TabIndex = 22;
            this.toolTip1.SetToolTip(this.btnInspectWindow, "Inspection WIndow");
            this.btnInspectWindow.UseVisualStyleBackColor = false;
            // 
            // lblLoginState
            // 
            this.lblLoginState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoginState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLoginState.Font = new System.Drawing.Font("맑은 고딕", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblLoginState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.lblLoginState.Location = new System.Drawing.Point(3502, 32);
            this.lblLoginState.Name = "lblLoginState";
            this.lblLoginState.Size = new System.Drawing.Size(282, 52);
            this.lblLoginState.TabIndex = 35;
            this.lblLoginState.Text = "Logout Wait";
            this.lblLoginState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblLoginState, "Login/Logoff");
            // 
            // lblUserID
            // 
            this.lblUserID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserID.Font = new System.Drawing.Font("맑은 고딕", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUserID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.lblUserID.Location = new System.Drawing.Point(3083, 32);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(230, 52);
            this.lblUserID.TabIndex = 34;
            this.lblUserID.Text = "99999999";
            this.lblUserID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblUserID, "User ID");
            // 
            // lblRemainJob
            // 
            this.lblRemainJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainJob.Font = new System.Drawing.Font("맑은 고딕", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblRemainJob.ForeColor = System.Drawing.Color.Lime;
            this.lblRemainJob.Location = new System.Drawing.Point(2590, 32);
            this.lblRemainJob.Name = "lblRemainJob";
            this.lblRemainJob.Size = new System.Drawing.Size(374, 52);
            this.lblRemainJob.TabIndex = 33;
            this.lblRemainJob.Text = "● 99 Remained";
            this.lblRemainJob.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblRemainJob, "Green : ROS Online\r\nRed : ROS OFFLine");
            // 
            // btnTransHistWindow
            // 
            this.btnTransHistWindow.BackColor = System.Drawing.Color.Transparent;
            this.btnTransHistWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTransHistWindow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this.btnTransHistWindow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnTransHistWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransHistWindow.Image = ((System.Drawing.Image)(resources.GetObject("btnTransHistWindow.Image")));
            this.btnTransHistWindow.Location = new System.Drawing.Point(257, 18);
            this.btnTransHistWindow.Name = "btnTransHistWindow";
            this.btnTransHistWindow.Size = new System.Drawing.Size(82, 80);
            this.btnTransHistWindow.TabIndex = 39;
            this.toolTip1.SetToolTip(this.btnTransHistWindow, "Transaction History Window");
            this.btnTransHistWindow.UseVisualStyleBackColor = false;
            // 
            // lblWIndowText
            // 
            this.lblWIndowText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWIndowText.Font = new System.Drawing.Font("맑은 고딕", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblWIndowText.Location = new System.Drawing.Point(1382, 15);
            this.lblWIndowText.Name = "lblWIndowText";
            this.lblWIndowText.Size = new System.Drawing.Size(947, 80);
            this.lblWIndowText.TabIndex = 32;
            this.lblWIndowText.Text = "Inspection";
            this.lblWIndowText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // prgTimeout
            // 
            this.prgTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prgTimeout.BackColor = System.Drawing.SystemColors.Window;
            this.prgTimeout.Font = new System.Drawing.Font("맑은 고딕", 52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.prgTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prgTimeout.Location = new System.Drawing.Point(2611, 1797);
            this.prgTimeout.Name = "prgTimeout";
            this.prgTimeout.Size = new System.Drawing.Size(1186, 154);
            this.prgTimeout.TabIndex = 31;
            // 
            // grdInspHist
            // 
            this.grdInspHist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInspHist.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.grdInspHist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdInspHist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInspHist.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.grdInspHist.Location = new System.Drawing.Point(2611, 528);
            this.grdInspHist.Name = "grdInspHist";
            this.grdInspHist.RowTemplate.Height = 25;
            this.grdInspHist.Size = new System.Drawing.Size(1186, 820);
            this.grdInspHist.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label2.Location = new System.Drawing.Point(2611, 469);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(815, 57);
            this.label2.TabIndex = 29;
            this.label2.Text = "Inspection Status";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("맑은 고딕", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(2611, 1372);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(601, 48);
            this.label3.TabIndex = 30;
            this.label3.Text = "Communication Status";
            // 
            // lblVer
            // 
            this.lblVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVer.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblVer.Location = new System.Drawing.Point(3618, 131);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(163, 42);
            this.lblVer.TabIndex = 38;
            this.lblVer.Text = "v1.0.0";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(3840, 1100);
            this.Controls.Add(this.btnTransHistWindow);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.lblInspEnd);
            this.Controls.Add(this.btnRegUser);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdInfo);
            this.Controls.Add(this.grdConnections);
            this.Controls.Add(this.btnSystemSetting);
            this.Controls.Add(this.btnReviewSetting);
            this.Controls.Add(this.btnInspHistWindow);
            this.Controls.Add(this.btnInspectWindow);
            this.Controls.Add(this.lblLoginState);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.lblRemainJob);
            this.Controls.Add(this.lblWIndowText);
            this.Controls.Add(this.prgTimeout);
            this.Controls.Add(this.grdInspHist);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmMain";
            this.Text = "FrmMainCommon";
            ((System.ComponentModel.ISupportInitialize)(this.grdInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInspHist)).EndInit();
            this.ResumeLayout(false);
        }
        
        #endregion

        public System.Windows.Forms.Label lblInspEnd;
        public GALVEVIA.MyControl.NoFocusButton btnRegUser;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView grdInfo;
        public System.Windows.Forms.DataGridView grdConnections;
        public GALVEVIA.MyControl.NoFocusButton btnSystemSetting;
        public GALVEVIA.MyControl.NoFocusButton btnReviewSetting;
        public GALVEVIA.MyControl.NoFocusButton btnInspHistWindow;
        public GALVEVIA.MyControl.NoFocusButton btnInspectWindow;
        public System.Windows.Forms.Label lblLoginState;
        public System.Windows.Forms.Label lblUserID;
        public System.Windows.Forms.Label lblRemainJob;
        public System.Windows.Forms.Label lblWIndowText;
        public GALVEVIA.MyControl.MyProgress prgTimeout;
        public System.Windows.Forms.DataGridView grdInspHist;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblVer;
        public GALVEVIA.MyControl.NoFocusButton btnTransHistWindow;
    }
}
