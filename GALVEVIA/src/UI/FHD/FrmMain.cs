/*
 * Builds a borderless 1920 x 1080 form with a left area for a 4 x 4 grid of image cells and a
 * right-hand column of status grids, captions, a progress control and toolbar buttons. Cell,
 * title, shortcut-strip and row-band rectangles are public fields. The fixed ones are readonly
 * initialisers. The derived ones are computed in the constructor from IMAGE_RECTS and TITLE_RECTS,
 * right after InitializeComponent. The bounds handed to the constructor are kept and applied in
 * OnLoad, so the form first loads at its designed size and then moves and resizes onto that
 * rectangle.
 */
using System;
using System.Media;
using System.Xml.Serialization;
using System.Data;
using System.Linq;
using System.Drawing;

using System.ComponentModel;
using System.Windows.Forms;

using GALVEVIA.MyControl;
using WELVOBEX.Framework;

namespace GALVEVIA.UI.FHD
{
    public class FrmMain : Form
    {
        #region Const Value
        public const int IMAGE_START_LEFT = 100;
        public const int IMAGE_START_TOP = 90;
        public const int IMAGE_SIZE_W = 292;
        public const int IMAGE_SIZE_H = 239;
        public const int IMAGE_TITLE_WIDTH = 70;
        /// <summary>
        /// IMAGE_RECTS and TITLE_RECTS spell the 296 and 243 steps and the 94 row start as
        /// literals, so changing this width or the image size alone does not move the cells; the
        /// literals have to change with it.
        /// </summary>
        public const int IMAGE_SEP_LINE_WIDTH = 4;

        /// <summary>
        /// Sixteen cells in row-major order, so the index is row * 4 + column. The steps are 296 =
        /// 292 + 4 and 243 = 239 + 4, leaving a 4 px separator between cells. Rows start at 94,
        /// which is IMAGE_START_TOP plus one separator.
        /// </summary>
        public readonly Rectangle[] IMAGE_RECTS = new Rectangle[] {
            new Rectangle(IMAGE_START_LEFT, 94, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 296, 94, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 2 * 296, 94, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 3 * 296, 94, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT, 94 + 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 296, 94 + 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 2 * 296, 94 + 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 3 * 296, 94 + 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT, 94 + 2 * 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 296, 94 + 2 * 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 2 * 296, 94 + 2 * 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 3 * 296, 94 + 2 * 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT, 94 + 3 * 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 296, 94 + 3 * 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 2 * 296, 94 + 3 * 243, IMAGE_SIZE_W, IMAGE_SIZE_H),
            new Rectangle(IMAGE_START_LEFT + 3 * 296, 94 + 3 * 243, IMAGE_SIZE_W, IMAGE_SIZE_H)
        };
        /// <summary>
        /// One title column per image row, all at x = 26. Row 0 starts 4 px above its images and is
        /// 243 px tall (90..333). The others span 337..576, 580..819 and 823..1058.
        /// </summary>
        public readonly Rectangle[] TITLE_RECTS = new Rectangle[] {
            // TITLE_RECTS[0]
            new Rectangle(30 - 4, IMAGE_START_TOP, IMAGE_TITLE_WIDTH, IMAGE_SIZE_H + IMAGE_SEP_LINE_WIDTH),
            // TITLE_RECTS[1]
            new Rectangle(30 - 4, 94 + 243, IMAGE_TITLE_WIDTH, IMAGE_SIZE_H),
            // TITLE_RECTS[2]
            new Rectangle(30 - 4, 94 + 2*IMAGE_SIZE_H + 2*IMAGE_SEP_LINE_WIDTH, IMAGE_TITLE_WIDTH, IMAGE_SIZE_H),
            // TITLE_RECTS[3]
            new Rectangle(30 - 4, 94 + 3*IMAGE_SIZE_H + 3*IMAGE_SEP_LINE_WIDTH, IMAGE_TITLE_WIDTH, 235)
        };
        /// <summary>
        /// Set in the constructor rather than here, because its width and height come from the
        /// largest Right and Bottom in IMAGE_RECTS; it stays Rectangle.Empty until then.
        /// </summary>
        public Rectangle IMAGE_AREA_RECT;

        /// <summary>
        /// Four 70 x 24 strips at x 26, one under each title, with tops at 309, 552, 795 and 1033.
        /// The first three end on their image row bottom (333, 576, 819); the last ends at 1057, 5
        /// px above the grid bottom, because its title is 5 px shorter.
        /// </summary>
        public Rectangle[] CAT_SHORTCUTKEY_RECT;
        /// <summary>
        /// Titles span x 22..96 and the strips x 26..96, so both right edges stop 4 px short of the
        /// first image column at 100.
        /// </summary>
        public Rectangle[] CAT_TITLE_RECT;
        /// <summary>
        /// One band per image row, from the title column's left edge at 26 to the fourth cell's
        /// right edge at 1280, so 1254 px wide. Each height adds one separator to its TITLE_RECTS
        /// height, giving 90..337, 337..580, 580..823 and 823..1062, so the bands tile the image
        /// area with no gap or overlap.
        /// </summary>
        public Rectangle[] CAT_JUDGE_RECT;

        public readonly Font GRID_INFO_FONT = new Font("맑은 고딕", 16, FontStyle.Bold);
        /// <summary>
        /// Column widths add up to 591, which fits inside the 593 px grid. The history and
        /// connection widths below keep the same total.
        /// </summary>
        public readonly int[] GRID_INFO_COL_WIDTH = new int[] { 200, 391 };

        public readonly Font GRID_HIST_COLUMNHEADER_FONT = new Font("맑은 고딕", 16, FontStyle.Bold);
        public readonly Font GRID_HIST_FONT = new Font("맑은 고딕", 13, FontStyle.Regular);
        public readonly int[] GRID_HIST_COL_WIDTH = new int[] { 205, 220, 76, 90 };

        public readonly Font GRID_CON_COLUMNHEADER_FONT = new Font("맑은 고딕", 16, FontStyle.Bold);
        public readonly Font GRID_CON_FONT = new Font("맑은 고딕", 13, FontStyle.Regular);
        public readonly int[] GRID_CON_COL_WIDTH = new int[] { 205, 90, 205, 91 };
        /// <summary>
        /// The toolbar buttons sit at y 9 and are 40 px tall, so they end at 49, inside this 60 px
        /// band.
        /// </summary>
        public readonly int CAPTION_BAR_HEIGHT = 60;

        /// <summary>
        /// Reuses the value 70 from IMAGE_TITLE_WIDTH, so changing the title column width moves
        /// this too.
        /// </summary>
        public readonly int CHILD_FORM_TOP = IMAGE_TITLE_WIDTH;

        public readonly Font CAT_TITLE_FONT = new Font("맑은 고딕", 18, FontStyle.Bold);
        public readonly Font CAT_SHORTCUT_KEY_FONT = new Font("맑은 고딕", 12, FontStyle.Regular);

        public readonly int GRID_INFO_ROW_HEIGHT = 36;
        public readonly int GRID_HIST_COLUMN_HEADER_ROW_HEIGHT = 36;
        public readonly int GRID_HIST_ROW_HEIGHT = 34;
        public readonly int GRID_CONN_COLUMN_HEADER_ROW_HEIGHT = 36;
        public readonly int GRID_CONN_ROW_HEIGHT = 34;
        #endregion Const Value

        #region Private Members
        #endregion Private Members
        /// <summary>
        /// Holds the constructor's bounds until OnLoad applies them.
        /// </summary>
        Rectangle mDispRect = Rectangle.Empty;

        public FrmMain(Rectangle rect)
        {
            // Must run first: label1, label2 and label3 are created here, and the handlers wired
            // at the end of the constructor would otherwise throw NullReferenceException on null
            // labels.
            InitializeComponent();
            mDispRect = rect;

            // Paints into an off-screen buffer first, so full repaints of the form do not flicker.
            DoubleBuffered = true;

            {
                // Image area spans x 26..1280 and y 90..1062, so it measures 1254 x 972 px.
                IMAGE_AREA_RECT = new Rectangle(26, IMAGE_START_TOP, 0, 0);
                // The largest Right over all sixteen cells is 100 + 3 * 296 + 292 = 1280.
                // Subtracting the left edge at 26 makes the area cover the title column as well as
                // the cells.
                IMAGE_AREA_RECT.Width = IMAGE_RECTS.Select(_r=> _r.Right).Max() - IMAGE_AREA_RECT.Left;
                IMAGE_AREA_RECT.Height = IMAGE_RECTS.Select(_r => _r.Bottom).Max() - IMAGE_AREA_RECT.Top;
                // CAT_TITLE_RECT
                Rectangle rectFooter = new Rectangle(IMAGE_AREA_RECT.Left, 0, IMAGE_TITLE_WIDTH, (int)Math.Round(IMAGE_RECTS[0].Height * 0.1, 0, MidpointRounding.AwayFromZero));

               
                // Title rows start at the image row tops (94, 337, 580, 823), 4 px left of the
                // area and 74 px wide. Each height leaves room for a 24 px shortcut strip: 239 -
                // 24 = 215. The last row loses another round(24 * 0.2) = 5 px, giving 210.
                CAT_TITLE_RECT = new Rectangle[] {
                    new Rectangle(IMAGE_AREA_RECT.Left - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[0].Top, 74, IMAGE_RECTS[0].Height - rectFooter.Height),
                    new Rectangle(IMAGE_AREA_RECT.Left - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[4].Top, 74, IMAGE_RECTS[4].Height - rectFooter.Height),
                    new Rectangle(IMAGE_AREA_RECT.Left - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[8].Top , 74, IMAGE_RECTS[8].Height - rectFooter.Height),
                    new Rectangle(IMAGE_AREA_RECT.Left - IMAGE_SEP_LINE_WIDTH, IMAGE_RECTS[12].Top, 74, IMAGE_RECTS[12].Height - rectFooter.Height - (int)Math.Round(rectFooter.Height * 0.2, 0, MidpointRounding.AwayFromZero))
                };

                //SHORTKEY_RECT
                
                CAT_SHORTCUTKEY_RECT = new Rectangle[4];
                // Rectangle is a value type, so each array slot keeps its own copy and moving
                // rectFooter afterwards doesn't change the earlier entries. Row 0's strip spans
                // 309..333, ending on the image bottom.
                rectFooter.Y = CAT_TITLE_RECT[0].Bottom;
                CAT_SHORTCUTKEY_RECT[0] = rectFooter;
                rectFooter.Y = CAT_TITLE_RECT[1].Bottom;
                CAT_SHORTCUTKEY_RECT[1] = rectFooter;
                rectFooter.Y = CAT_TITLE_RECT[2].Bottom;
                CAT_SHORTCUTKEY_RECT[2] = rectFooter;
                rectFooter.Y = CAT_TITLE_RECT[3].Bottom;
                CAT_SHORTCUTKEY_RECT[3] = rectFooter;


                //JUDGE_RECT

                CAT_JUDGE_RECT = new Rectangle[]
                {
                    new Rectangle (TITLE_RECTS[0].Left, TITLE_RECTS[0].Top , IMAGE_RECTS[3].Right - TITLE_RECTS[0].Left , TITLE_RECTS[0].Height + IMAGE_SEP_LINE_WIDTH),
                    new Rectangle (TITLE_RECTS[1].Left, TITLE_RECTS[1].Top , IMAGE_RECTS[7].Right - TITLE_RECTS[1].Left , TITLE_RECTS[1].Height + IMAGE_SEP_LINE_WIDTH),
                    new Rectangle (TITLE_RECTS[2].Left, TITLE_RECTS[2].Top , IMAGE_RECTS[11].Right - TITLE_RECTS[2].Left , TITLE_RECTS[2].Height + IMAGE_SEP_LINE_WIDTH),
                    new Rectangle (TITLE_RECTS[3].Left, TITLE_RECTS[3].Top , IMAGE_RECTS[15].Right - TITLE_RECTS[3].Left , TITLE_RECTS[3].Height + IMAGE_SEP_LINE_WIDTH),

                };
            }
            // A press on these captions reaches the form's MouseDown handling as a left press at
            // (0, 0). The label's own position and button are discarded.
            label1.MouseDown += (sender, e) => { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0)); };
            label2.MouseDown += (sender, e) => { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0)); };
            label3.MouseDown += (sender, e) => { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0)); };
        }

        /// <summary>
        /// base.OnLoad raises the Load event first, so Load handlers still see the designed bounds;
        /// the move and resize happen after they return.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The bounds passed to the constructor replace the designed 1920 x 1080 client size.
            // With AutoScaleMode.None the children are not scaled; only their right and bottom
            // anchors move them.
            Location = mDispRect.Location;
            // With FormBorderStyle.None the outer Size equals the client area. Right-anchored
            // controls keep their right margin; the 593 px grids stay 22 px from the right edge
            // (1305 + 593 = 1898 on the 1920 px design). grdInspHist is the only child anchored
            // both top and bottom, so it alone stretches, vertically.
            Size = mDispRect.Size;
        }

        #region Designer
        /// <summary>
        /// Owns toolTip1, which is created with it, so the Dispose override below releases the
        /// tooltip with the form.
        /// </summary>
        private IContainer components;
        public Label lblInspEnd;
        public GALVEVIA.MyControl.NoFocusButton btnRegUser;
        public ToolTip toolTip1;
        public Label label1;
        public DataGridView grdInfo;
        public DataGridView grdConnections;
        public GALVEVIA.MyControl.NoFocusButton btnSystemSetting;
        public GALVEVIA.MyControl.NoFocusButton btnReviewSetting;
        public GALVEVIA.MyControl.NoFocusButton btnInspHistWindow;
        public GALVEVIA.MyControl.NoFocusButton btnInspectWindow;
        public Label lblLoginState;
        public Label lblUserID;
        public Label lblRemainJob;
        public Label lblWIndowText;
        /// <summary>
        /// Sits at y 895..972, just above the lblInspEnd strip at 989..1064; both are anchored
        /// bottom-right, so they keep their 17 px gap when the form is resized.
        /// </summary>
        public GALVEVIA.MyControl.MyProgress prgTimeout;
        public DataGridView grdInspHist;
        public Label label2;
        public Label label3;
        public Label lblVer;
        public GALVEVIA.MyControl.NoFocusButton btnTransHistWindow;

        /// <summary>
        /// The base Form disposes the child controls through its Controls collection; this override
        /// adds only the components container filled by InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit on the three grids and SuspendLayout defer their setup until every property is
        /// set; EndInit and ResumeLayout(false) then apply it without forcing an immediate layout
        /// pass. Controls added earlier sit higher in the z-order, so btnTransHistWindow is on top.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            lblInspEnd = new Label();
            btnRegUser = new GALVEVIA.MyControl.NoFocusButton();
            label1 = new Label();
            grdInfo = new DataGridView();
            grdConnections = new DataGridView();
            btnSystemSetting = new GALVEVIA.MyControl.NoFocusButton();
            btnReviewSetting = new GALVEVIA.MyControl.NoFocusButton();
            btnInspHistWindow = new GALVEVIA.MyControl.NoFocusButton();
            btnInspectWindow = new GALVEVIA.MyControl.NoFocusButton();
            toolTip1 = new ToolTip(components);
            lblLoginState = new Label();
            lblUserID = new Label();
            lblRemainJob = new Label();
            btnTransHistWindow = new GALVEVIA.MyControl.NoFocusButton();
            lblWIndowText = new Label();
            prgTimeout = new GALVEVIA.MyControl.MyProgress();
            grdInspHist = new DataGridView();
            label2 = new Label();
            label3 = new Label();
            lblVer = new Label();
            ((ISupportInitialize)grdInfo).BeginInit();
            ((ISupportInitialize)grdConnections).BeginInit();
            ((ISupportInitialize)grdInspHist).BeginInit();
            SuspendLayout();
            // 
            // lblInspEnd
            // 
            lblInspEnd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblInspEnd.BackColor = Color.LightGray;
            lblInspEnd.Cursor = Cursors.Hand;
            lblInspEnd.FlatStyle = FlatStyle.Flat;
            lblInspEnd.Font = new Font("맑은 고딕", 26F, FontStyle.Bold, GraphicsUnit.Point);
            lblInspEnd.ForeColor = Color.FromArgb(30, 30, 30);
            lblInspEnd.Location = new Point(1305, 989);
            lblInspEnd.Name = "lblInspEnd";
            lblInspEnd.Size = new Size(593, 75);
            lblInspEnd.TabIndex = 37;
            lblInspEnd.Text = "Inspection End";
            lblInspEnd.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnRegUser
            // 
            btnRegUser.BackColor = Color.Transparent;
            btnRegUser.Cursor = Cursors.Hand;
            btnRegUser.FlatAppearance.MouseDownBackColor = Color.FromArgb(104, 104, 104);
            btnRegUser.FlatAppearance.MouseOverBackColor = Color.FromArgb(124, 124, 124);
            btnRegUser.FlatStyle = FlatStyle.Flat;
            btnRegUser.Image = (Image)resources.GetObject("btnRegUser.Image");
            btnRegUser.Location = new Point(175, 9);
            btnRegUser.Name = "btnRegUser";
            btnRegUser.Size = new Size(41, 40);
            btnRegUser.TabIndex = 36;
            toolTip1.SetToolTip(btnRegUser, "User Register Window");
            btnRegUser.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.Font = new Font("맑은 고딕", 14F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(1300, 92);
            label1.Name = "label1";
            label1.Size = new Size(227, 26);
            label1.TabIndex = 28;
            label1.Text = "Inspection Information";
            // 
            // grdInfo
            // 
            grdInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            grdInfo.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdInfo.BorderStyle = BorderStyle.None;
            grdInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdInfo.GridColor = Color.FromArgb(126, 126, 126);
            grdInfo.Location = new Point(1305, 118);
            grdInfo.Name = "grdInfo";
            grdInfo.RowTemplate.Height = 25;
            grdInfo.Size = new Size(593, 110);
            grdInfo.TabIndex = 27;
            // 
            // grdConnections
            // 
            grdConnections.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            grdConnections.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdConnections.BorderStyle = BorderStyle.None;
            grdConnections.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdConnections.GridColor = Color.FromArgb(126, 126, 126);
            grdConnections.Location = new Point(1305, 705);
            grdConnections.Name = "grdConnections";
            grdConnections.RowTemplate.Height = 25;
            grdConnections.Size = new Size(593, 172);
            grdConnections.TabIndex = 26;
            // 
            // btnSystemSetting
            // 
            btnSystemSetting.BackColor = Color.Transparent;
            btnSystemSetting.Cursor = Cursors.Hand;
            btnSystemSetting.FlatAppearance.MouseDownBackColor = Color.FromArgb(104, 104, 104);
            btnSystemSetting.FlatAppearance.MouseOverBackColor = Color.FromArgb(124, 124, 124);
            btnSystemSetting.FlatStyle = FlatStyle.Flat;
            btnSystemSetting.Image = (Image)resources.GetObject("btnSystemSetting.Image");
            btnSystemSetting.Location = new Point(277, 9);
            btnSystemSetting.Name = "btnSystemSetting";
            btnSystemSetting.Size = new Size(41, 40);
            btnSystemSetting.TabIndex = 25;
            toolTip1.SetToolTip(btnSystemSetting, "System Setting Window");
            btnSystemSetting.UseVisualStyleBackColor = false;
            // 
            // btnReviewSetting
            // 
            btnReviewSetting.BackColor = Color.Transparent;
            btnReviewSetting.Cursor = Cursors.Hand;
            btnReviewSetting.FlatAppearance.MouseDownBackColor = Color.FromArgb(104, 104, 104);
            btnReviewSetting.FlatAppearance.MouseOverBackColor = Color.FromArgb(124, 124, 124);
            btnReviewSetting.FlatStyle = FlatStyle.Flat;
            btnReviewSetting.Image = (Image)resources.GetObject("btnReviewSetting.Image");
            btnReviewSetting.Location = new Point(226, 9);
            btnReviewSetting.Name = "btnReviewSetting";
            btnReviewSetting.Size = new Size(41, 40);
            btnReviewSetting.TabIndex = 24;
            toolTip1.SetToolTip(btnReviewSetting, "Review Setting Window");
            btnReviewSetting.UseVisualStyleBackColor = false;
            // 
            // btnInspHistWindow
            // 
            btnInspHistWindow.BackColor = Color.Transparent;
            btnInspHistWindow.Cursor = Cursors.Hand;
            btnInspHistWindow.FlatAppearance.MouseDownBackColor = Color.FromArgb(104, 104, 104);
            btnInspHistWindow.FlatAppearance.MouseOverBackColor = Color.FromArgb(124, 124, 124);
            btnInspHistWindow.FlatStyle = FlatStyle.Flat;
            btnInspHistWindow.Image = (Image)resources.GetObject("btnInspHistWindow.Image");
            btnInspHistWindow.Location = new Point(73, 9);
            btnInspHistWindow.Name = "btnInspHistWindow";
            btnInspHistWindow.Size = new Size(41, 40);
            btnInspHistWindow.TabIndex = 23;
            btnInspHistWindow.Text = "h";
            toolTip1.SetToolTip(btnInspHistWindow, "Inspection History Window");
            btnInspHistWindow.UseVisualStyleBackColor = false;
            // 
            // btnInspectWindow
            // 
            btnInspectWindow.BackColor = Color.Transparent;
            btnInspectWindow.Cursor = Cursors.Hand;
            btnInspectWindow.FlatAppearance.MouseDownBackColor = Color.FromArgb(104, 104, 104);
            btnInspectWindow.FlatAppearance.MouseOverBackColor = Color.FromArgb(124, 124, 124);
            btnInspectWindow.FlatStyle = FlatStyle.Flat;
            btnInspectWindow.Image = (Image)resources.GetObject("btnInspectWindow.Image");
            btnInspectWindow.Location = new Point(22, 9);
            btnInspectWindow.Name = "btnInspectWindow";
            btnInspectWindow.Size = new Size(41, 40);
            btnInspectWindow.TabIndex = 22;
            toolTip1.SetToolTip(btnInspectWindow, "Inspection WIndow");
            btnInspectWindow.UseVisualStyleBackColor = false;
            // 
            // lblLoginState
            // 
            lblLoginState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblLoginState.Cursor = Cursors.Hand;
            lblLoginState.Font = new Font("맑은 고딕", 14F, FontStyle.Bold, GraphicsUnit.Point);
            lblLoginState.ForeColor = Color.FromArgb(217, 217, 217);
            lblLoginState.Location = new Point(1757, 20);
            lblLoginState.Name = "lblLoginState";
            lblLoginState.Size = new Size(141, 30);
            lblLoginState.TabIndex = 35;
            lblLoginState.Text = "Logout Wait";
            lblLoginState.TextAlign = ContentAlignment.MiddleCenter;
            toolTip1.SetToolTip(lblLoginState, "Login/Logoff");
            // 
            // lblUserID
            // 
            lblUserID.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblUserID.Font = new Font("맑은 고딕", 14F, FontStyle.Bold, GraphicsUnit.Point);
            lblUserID.ForeColor = Color.FromArgb(217, 217, 217);
            lblUserID.Location = new Point(1550, 23);
            lblUserID.Name = "lblUserID";
            lblUserID.Size = new Size(115, 26);
            lblUserID.TabIndex = 34;
            lblUserID.Text = "99999999";
            lblUserID.TextAlign = ContentAlignment.MiddleLeft;
            toolTip1.SetToolTip(lblUserID, "User ID");
            // 
            // lblRemainJob
            // 
            lblRemainJob.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblRemainJob.Font = new Font("맑은 고딕", 14F, FontStyle.Bold, GraphicsUnit.Point);
            lblRemainJob.ForeColor = Color.Lime;
            lblRemainJob.Location = new Point(1300, 23);
            lblRemainJob.Name = "lblRemainJob";
            lblRemainJob.Size = new Size(176, 26);
            lblRemainJob.TabIndex = 33;
            lblRemainJob.Text = "● 99 Remained";
            lblRemainJob.TextAlign = ContentAlignment.MiddleLeft;
            toolTip1.SetToolTip(lblRemainJob, "Green : ROS Online\r\nRed : ROS OFFLine");
            // 
            // btnTransHistWindow
            // 
            btnTransHistWindow.BackColor = Color.Transparent;
            btnTransHistWindow.Cursor = Cursors.Hand;
            btnTransHistWindow.FlatAppearance.MouseDownBackColor = Color.FromArgb(104, 104, 104);
            btnTransHistWindow.FlatAppearance.MouseOverBackColor = Color.FromArgb(124, 124, 124);
            btnTransHistWindow.FlatStyle = FlatStyle.Flat;
            btnTransHistWindow.Image = (Image)resources.GetObject("btnTransHistWindow.Image");
            btnTransHistWindow.Location = new Point(124, 9);
            btnTransHistWindow.Name = "btnTransHistWindow";
            btnTransHistWindow.Size = new Size(41, 40);
            btnTransHistWindow.TabIndex = 39;
            btnTransHistWindow.Text = "h";
            toolTip1.SetToolTip(btnTransHistWindow, "Transaction History Window");
            btnTransHistWindow.UseVisualStyleBackColor = false;
            // 
            // lblWIndowText
            // 
            lblWIndowText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblWIndowText.Font = new Font("맑은 고딕", 20F, FontStyle.Bold, GraphicsUnit.Point);
            lblWIndowText.Location = new Point(627, 6);
            lblWIndowText.Name = "lblWIndowText";
            lblWIndowText.Size = new Size(359, 43);
            lblWIndowText.TabIndex = 32;
            lblWIndowText.Text = "Inspection";
            lblWIndowText.TextAlign = ContentAlignment.TopCenter;
            // 
            // prgTimeout
            // 
            prgTimeout.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            prgTimeout.BackColor = SystemColors.Window;
            prgTimeout.Font = new Font("맑은 고딕", 26F, FontStyle.Bold, GraphicsUnit.Point);
            prgTimeout.ForeColor = Color.FromArgb(64, 64, 64);
            prgTimeout.Location = new Point(1305, 895);
            prgTimeout.Name = "prgTimeout";
            prgTimeout.Size = new Size(593, 77);
            prgTimeout.TabIndex = 31;
            // 
            // grdInspHist
            // 
            grdInspHist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            grdInspHist.BackgroundColor = Color.FromArgb(89, 89, 89);
            grdInspHist.BorderStyle = BorderStyle.None;
            grdInspHist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdInspHist.GridColor = Color.FromArgb(126, 126, 126);
            grdInspHist.Location = new Point(1305, 280);
            grdInspHist.Name = "grdInspHist";
            grdInspHist.RowTemplate.Height = 25;
            grdInspHist.Size = new Size(593, 376);
            grdInspHist.TabIndex = 21;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.Font = new Font("맑은 고딕", 14F, FontStyle.Bold, GraphicsUnit.Point);
            label2.Location = new Point(1300, 253);
            label2.Name = "label2";
            label2.Size = new Size(227, 26);
            label2.TabIndex = 29;
            label2.Text = "Inspection Status";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label3.Font = new Font("맑은 고딕", 14F, FontStyle.Bold, GraphicsUnit.Point);
            label3.Location = new Point(1300, 679);
            label3.Name = "label3";
            label3.Size = new Size(227, 26);
            label3.TabIndex = 30;
            label3.Text = "Communication Status";
            // 
            // lblVer
            // 
            lblVer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblVer.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblVer.Location = new Point(1789, 72);
            lblVer.Name = "lblVer";
            lblVer.Size = new Size(109, 21);
            lblVer.TabIndex = 38;
            lblVer.Text = "v1.0.0";
            lblVer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FrmMain
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(1920, 1080);
            Controls.Add(btnTransHistWindow);
            Controls.Add(lblVer);
            Controls.Add(lblInspEnd);
            Controls.Add(btnRegUser);
            Controls.Add(label1);
            Controls.Add(grdInfo);
            Controls.Add(grdConnections);
            Controls.Add(btnSystemSetting);
            Controls.Add(btnReviewSetting);
            Controls.Add(btnInspHistWindow);
            Controls.Add(btnInspectWindow);
            Controls.Add(lblLoginState);
            Controls.Add(lblUserID);
            Controls.Add(lblRemainJob);
            Controls.Add(lblWIndowText);
            Controls.Add(prgTimeout);
            Controls.Add(grdInspHist);
            Controls.Add(label2);
            Controls.Add(label3);
            ForeColor = Color.FromArgb(217, 217, 217);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "FrmMain";
            Text = "FrmMainCommon";
            ((ISupportInitialize)grdInfo).EndInit();
            ((ISupportInitialize)grdConnections).EndInit();
            ((ISupportInitialize)grdInspHist).EndInit();
            ResumeLayout(false);
        }
        #endregion Designer
    }
}
