/*
 * Builds a borderless inspection screen: an image area on the left and, on the right, information,
 * history and connection grids, OK/NG/Hold labels and an NG-reason picker. The constructor stores
 * the display rectangle and wires a drop-down made of panel1 holding an owner-drawn list, placed
 * above or below the read-only reason box. Choosing an entry copies its type_reason column into
 * that box, and a reason whose first dot-separated part is "DIRT" unlocks the free-text input box.
 * OnLoad then moves the form onto the stored rectangle and fades it in. Layout sizes and fonts are
 * public fields for other code to read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALVEVIA.Processor;

namespace GALVEVIA.UI.FHD.SPC
{
    public class FrmMain : Form
    {
        /// <summary>
        /// A single image rectangle at x=30, y=94, size 1246×967. The constructor copies element 0
        /// into IMAGE_AREA_RECT.
        /// </summary>
        public readonly Rectangle[] IMAGE_RECTS = new Rectangle[] { new Rectangle(IMAGE_START_LEFT, 94, IMAGE_SIZE_W, IMAGE_SIZE_H) };
        public readonly Rectangle[] TITLE_RECTS = new Rectangle[] { };
        public readonly Font GRID_INFO_FONT = new Font("맑은 고딕", 16, FontStyle.Bold);
        /// <summary>
        /// Column widths for each grid sum to 591, which is the 593-pixel grid width minus 2. For
        /// example 100+491 here, 165+150+206+70 for history, and 205+90+205+91 for connections.
        /// </summary>
        public readonly int[] GRID_INFO_COL_WIDTH = new int[] { 100, 491 };
        public readonly Font GRID_HIST_COLUMNHEADER_FONT = new Font("맑은 고딕", 16, FontStyle.Bold);
        public readonly Font GRID_HIST_FONT = new Font("맑은 고딕", 13, FontStyle.Regular);
        public readonly int[] GRID_HIST_COL_WIDTH = new int[] { 165, 150, 206, 70 };
        public readonly Font GRID_CON_COLUMNHEADER_FONT = new Font("맑은 고딕", 16, FontStyle.Bold);
        public readonly Font GRID_CON_FONT = new Font("맑은 고딕", 13, FontStyle.Regular);
        public readonly int[] GRID_CON_COL_WIDTH = new int[] { 205, 90, 205, 91 };

        public readonly int CAPTION_BAR_HEIGHT = 60;
        public readonly int CHILD_FORM_TOP = 70;

        /// <summary>
        /// These start empty and are not readonly, so other code may assign them.
        /// </summary>
        public Rectangle[] CAT_SHORTCUTKEY_RECT = new Rectangle[] { };
        public Rectangle[] CAT_TITLE_RECT = new Rectangle[] { };
        public Rectangle[] CAT_JUDGE_RECT = new Rectangle[] { };
        public readonly Font CAT_TITLE_FONT = new Font("맑은 고딕", 18, FontStyle.Bold);
        public readonly Font CAT_SHORTCUT_KEY_FONT = new Font("맑은 고딕", 12, FontStyle.Regular);

        public readonly int GRID_INFO_ROW_HEIGHT = 36;

        public readonly int GRID_HIST_COLUMN_HEADER_ROW_HEIGHT = 36;
        public readonly int GRID_HIST_ROW_HEIGHT = 34;

        public readonly int GRID_CONN_COLUMN_HEADER_ROW_HEIGHT = 36;
        public readonly int GRID_CONN_ROW_HEIGHT = 34;


        /// <summary>
        /// rect is the screen area the form must occupy. It is only stored here and applied in
        /// OnLoad, after the designer's 1920×1080 size has been set.
        /// </summary>
        public FrmMain(Rectangle rect)
        {
            InitializeComponent();

            mDispRect = rect;

            this.DoubleBuffered = true;

            IMAGE_AREA_RECT = IMAGE_RECTS[0];

            // Every list item is painted by the DrawItem handler below.
            lstNGList.DrawMode = DrawMode.OwnerDrawFixed;
            lstNGList.SelectedIndex = -1;

            // Brings panel1 above the other controls so the opened drop-down covers the grids and
            // labels underneath it.
            lstNGList.Parent.BringToFront();

            int itemHeight = 22;
            // Uses 22 pixels per item, with the count clamped to 1..20. So 0 items gives 22, 5
            // gives 110 and 30 gives 440. The height is computed once, from the item count at
            // construction.
            lstNGList.Parent.Height = (itemHeight * Math.Min(20, Math.Max(1, lstNGList.Items.Count)));
            // Opens upward when dropping below would reach the display height. txtNGReason spans
            // 902–931, so a height of 440 gives 931+440 ≥ 1080, and the top becomes 902−1−440 =
            // 461. A height of 110 opens downward at 932.
            if (txtNGReason.Bottom + lstNGList.Parent.Height >= mDispRect.Height)
            {
                lstNGList.Parent.Top = txtNGReason.Top - 1 - lstNGList.Parent.Height;
            }
            else
            {
                lstNGList.Parent.Top = txtNGReason.Bottom + 1;
            }

            // Toggles the drop-down, then returns focus to txtNGReason so its arrow-key handling
            // keeps driving the list.
            btnNGShowList.MouseDown += (sender, e) =>
            {
                lstNGList.Parent.Visible = !lstNGList.Parent.Visible;
                this.txtNGReason.Focus();
            };
            // Enter or Escape closes an open list. F4 is ignored unless it equals ShortCutKeys[2].
            // Down and Up open the list or move the selection with wrap-around, and any other key
            // closes it.
            txtNGReason.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter && lstNGList.Parent.Visible)
                {
                    lstNGList.Parent.Visible = false;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    if (lstNGList.Parent.Visible)
                    {
                        lstNGList.Parent.Visible = false;
                    }
                }
                else if (e.KeyCode == Keys.F4 && !(Memory.Instance.ShortCutKeys[2] == (byte)e.KeyCode))
                {
                }
                else if (e.KeyCode == Keys.Down && lstNGList.Items.Count > 0)
                {
                    if (!lstNGList.Parent.Visible)
                    {
                        lstNGList.Parent.Visible = true;
                        // Resetting to −1 first makes the next assignment a real change, so
                        // SelectedIndexChanged fires even if item 0 was already selected.
                        lstNGList.SelectedIndex = -1;
                        lstNGList.SelectedIndex = 0;
                    }
                    else
                    {
                        if (lstNGList.SelectedIndex < lstNGList.Items.Count - 1)
                        {
                            lstNGList.SelectedIndex++;
                        }
                        else
                        {
                            // Wraps around: with 5 items, Down from index 4 goes to 0, and Up from
                            // 0 goes to 4.
                            lstNGList.SelectedIndex = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up && lstNGList.Items.Count > 0)
                {
                    if (!lstNGList.Parent.Visible)
                    {
                        lstNGList.Parent.Visible = true;
                        lstNGList.SelectedIndex = -1;
                        lstNGList.SelectedIndex = lstNGList.Items.Count - 1;
                    }
                    else
                    {
                        if (lstNGList.SelectedIndex > 0)
                        {
                            lstNGList.SelectedIndex--;
                        }
                        else
                        {
                            lstNGList.SelectedIndex = lstNGList.Items.Count - 1;
                        }
                    }
                }
                else
                {
                    if (lstNGList.Parent.Visible)
                    {
                        lstNGList.Parent.Visible = false;
                    }
                }
            };
            // Hides the list when focus leaves, except when focus moved to the toggle button or
            // into the list itself.
            txtNGReason.Leave += (sender, e) =>
            {
                if (!btnNGShowList.Focused && !lstNGList.Focused)
                {
                    lstNGList.Parent.Visible = false;
                }
            };
            // Runs after the handler above. While a box is read-only, its keys are re-raised
            // through the form's OnKeyDown so form-level key handling still sees them.
            txtNGReason.KeyDown += (sender, e) =>
            {
                if (this.txtNGReason.ReadOnly)
                {
                    this.OnKeyDown(new KeyEventArgs(e.KeyCode));
                }
            };
            txtNGReasonWrite.KeyDown += (sender, e) =>
            {
                if (this.txtNGReasonWrite.ReadOnly)
                {
                    this.OnKeyDown(new KeyEventArgs(e.KeyCode));
                }
            };

            // Swaps colours on selection. A selected row gets a WhiteSmoke background with text in
            // the list's back colour, and an unselected row the reverse. An index below 0 (an
            // empty list) draws only the background.
            lstNGList.DrawItem += (sender, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                e.Graphics.TextContrast = 12;
                e.DrawBackground();

                if (e.Index < 0)
                    return;

                var isItemSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
                using (var brush = new SolidBrush(isItemSelected ? Color.WhiteSmoke : lstNGList.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);

                    // The brush is reused only to carry the text colour, because TextRenderer
                    // takes a Color rather than a Brush.
                    brush.Color = !isItemSelected ? Color.WhiteSmoke : lstNGList.BackColor;
                    TextRenderer.DrawText(e.Graphics,
                                        lstNGList.GetItemText(lstNGList.Items[e.Index]),
                                        e.Font,
                                        e.Bounds,
                                        brush.Color,
                                        TextFormatFlags.TextBoxControl);
                }
            };
            lstNGList.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    lstNGList.Parent.Visible = false;
                }

            };
            lstNGList.MeasureItem += (sender, e) =>
            {
                var lst = sender as ListBox;
                var itemText = (string)lst.Items[e.Index];
                var size = e.Graphics.MeasureString(itemText, lstNGList.Font);
                e.ItemHeight = (int)size.Height + 2;
                e.ItemWidth = (int)size.Width;
            };
            // A click commits the selected row. For example "DIRT.Spot" splits to "DIRT", which
            // turns the input title green, unlocks txtNGReasonWrite and focuses it. A reason
            // without a dot splits to itself. The list closes even when nothing is selected.
            lstNGList.MouseClick += (sender, e) =>
            {
                if (lstNGList.SelectedItem != null)
                {
                    txtNGReason.Text = (lstNGList.SelectedItem as DataRowView)["type_reason"].ToString();

                    if (txtNGReason.Text.Split('.')[0] == "DIRT")
                    {
                        lblInputTitle.ForeColor = Color.LightGreen;
                        txtNGReasonWrite.ReadOnly = false;

                        txtNGReasonWrite.Focus();
                    }
                    else
                    {
                        lblInputTitle.ForeColor = lblReasonTitle.ForeColor;
                        txtNGReasonWrite.ReadOnly = true;
                    }
                }

                lstNGList.Parent.Visible = false;
            };
            // When the list appears, it preselects the row whose type_reason equals the current
            // text. Single quotes are doubled for DataTable.Select filter syntax, so O'Ring
            // becomes 'O''Ring'. The row's index in the table is used as the list index, which
            // matches only while the list shows the table's rows in order.
            lstNGList.VisibleChanged += (sender, e) =>
            {
                if (lstNGList.Visible && lstNGList.DataSource != null)
                {
                    DataRow[] rows = (lstNGList.DataSource as DataTable).Select( "type_reason = '" + (this.txtNGReason.Text ?? string.Empty).Replace("'", "''") + "'");

                    if (rows.Length > 0)
                    {
                        lstNGList.SelectedIndex = (lstNGList.DataSource as DataTable).Rows.IndexOf(rows.First());
                    }
                }
            };
            // Set while hover moves the highlight, so SelectedIndexChanged skips updating the
            // reason text. Hovering only highlights; a click or arrow key commits.
            bool mouseMoving = false;
            lstNGList.MouseMove += (sender, e) =>
            {
                // Any exception from hit-testing or selection is ignored, and the flag is reset in
                // finally either way.
                try
                {
                    mouseMoving = true;
                    var index = lstNGList.IndexFromPoint(e.Location);
                    if (index >= 0)
                        lstNGList.SelectedIndex = index;
                }
                catch (Exception)
                {
                }
                finally
                {
                    mouseMoving = false;
                }
            };
            // Arrow-key navigation updates the reason text live. Unlike a click, it leaves focus
            // in txtNGReason so more arrow keys keep working.
            lstNGList.SelectedIndexChanged += (sender, e) =>
            {
                if (lstNGList.SelectedItem == null || !lstNGList.Visible || lstNGList.SelectedIndex < 0 || mouseMoving)
                    return;

                txtNGReason.Text = (lstNGList.SelectedItem as DataRowView)["type_reason"].ToString();

                if (txtNGReason.Text.Split('.')[0] == "DIRT")
                {
                    lblInputTitle.ForeColor = Color.LightGreen;
                    txtNGReasonWrite.ReadOnly = false;
                }
                else
                {
                    lblInputTitle.ForeColor = lblReasonTitle.ForeColor;
                    txtNGReasonWrite.ReadOnly = true;
                }
            };

            // The toggle button shows an up arrow while the drop-down is open and a down arrow
            // while it is closed.
            lstNGList.Parent.VisibleChanged += (sender, e) =>
            {
                this.btnNGShowList.Image = lstNGList.Parent.Visible ? Properties.Resources.Arrow_Up : Properties.Resources.Arrow_Dn;
            };
            lstNGList.Parent.Paint += (sender, e) =>
            {
                using (Pen outlinePen = new Pen(Color.WhiteSmoke))
                {
                    // Width−1 and Height−1 keep the right and bottom edges inside the panel. The
                    // panel's 1-pixel padding leaves room for this outline around the docked list.
                    e.Graphics.DrawRectangle(outlinePen, new Rectangle(0, 0, lstNGList.Parent.Width - 1, lstNGList.Parent.Height - 1));
                }
            };

            // Forwards presses on these labels to the form's OnMouseDown as a left press at (0,0),
            // so anything handling the form's MouseDown reacts to them too.
            label1.MouseDown += (sender, e) =>
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            };
            label2.MouseDown += (sender, e) =>
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            };
            label3.MouseDown += (sender, e) =>
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            };
            lblReasonTitle.MouseDown += (sender, e) =>
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            };
        }

        public const int IMAGE_START_LEFT = 30;
        public const int IMAGE_START_TOP = 90;

        /// <summary>
        /// The image area ends at x = 30+1246 = 1276, leaving a gap before the right-hand panels,
        /// which start at 1305.
        /// </summary>
        public const int IMAGE_SIZE_W = 1246;
        public const int IMAGE_SIZE_H = 967;
        public Rectangle IMAGE_AREA_RECT;

        public const int IMAGE_SEP_LINE_WIDTH = 4;


        /// <summary>
        /// Empty until the constructor stores the rectangle it was given.
        /// </summary>
        private Rectangle mDispRect = Rectangle.Empty;

        /// <summary>
        /// Location and size are applied after base.OnLoad. Controls anchored Right or Bottom in
        /// the designer then follow the right and bottom edges of mDispRect.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Location = mDispRect.Location;
            this.Size = mDispRect.Size;
            // Fades the window in through ExternalMethods, using the AW_BLEND effect with 100.
            ExternalMethods.AnimateEffect(this, 100, ExternalMethods.AnimationEffect.AW_BLEND);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.lblInspEndGood = new System.Windows.Forms.Label();
            this.btnRegUser = new GALVEVIA.MyControl.NoFocusButton();
            this.label1 = new System.Windows.Forms.Label();
            this.grdInfo = new System.Windows.Forms.DataGridView();
            this.grdConnections = new System.Windows.Forms.DataGridView();
            this.btnReviewSetting = new GALVEVIA.MyControl.NoFocusButton();
            this.btnInspectWindow = new GALVEVIA.MyControl.NoFocusButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblLoginState = new System.Windows.Forms.Label();
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblRemainJob = new System.Windows.Forms.Label();
            this.btnRegReason = new GALVEVIA.MyControl.NoFocusButton();
            this.btnExit = new GALVEVIA.MyControl.NoFocusButton();
            this.btnRegReasonByVision = new GALVEVIA.MyControl.NoFocusButton();
            this.lblWIndowText = new System.Windows.Forms.Label();
            this.grdInspHist = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblInspEndNG = new System.Windows.Forms.Label();
            this.btnNGShowList = new GALVEVIA.MyControl.NoFocusButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstNGList = new System.Windows.Forms.ListBox();
            this.txtNGReason = new GALVEVIA.MyControl.WPFTextBox();
            this.lblReasonTitle = new System.Windows.Forms.Label();
            this.lblHold = new System.Windows.Forms.Label();
            this.lblHoldCount = new System.Windows.Forms.Label();
            this.txtNGReasonWrite = new GALVEVIA.MyControl.WPFTextBox();
            this.lblInputTitle = new System.Windows.Forms.Label();
            this.btnSignup = new GALVEVIA.MyControl.NoFocusButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInspHist)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInspEndGood
            // 
            this.lblInspEndGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInspEndGood.BackColor = System.Drawing.Color.LightGray;
            this.lblInspEndGood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInspEndGood.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblInspEndGood.Font = new System.Drawing.Font("맑은 고딕", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblInspEndGood.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.lblInspEndGood.Location = new System.Drawing.Point(1305, 989);
            this.lblInspEndGood.Name = "lblInspEndGood";
            this.lblInspEndGood.Size = new System.Drawing.Size(286, 75);
            this.lblInspEndGood.TabIndex = 37;
            this.lblInspEndGood.Text = "OK";
            this.lblInspEndGood.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRegUser
            // 
            this.btnRegUser.BackColor = System.Drawing.Color.Transparent;
            this.btnRegUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnRegUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.btnRegUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegUser.Image = ((System.Drawing.Image)(resources.GetObject("btnRegUser.Image")));
            this.btnRegUser.Location = new System.Drawing.Point(73, 9);
            this.btnRegUser.Name = "btnRegUser";
            this.btnRegUser.Size = new System.Drawing.Size(41, 40);
            this.btnRegUser.TabIndex = 36;
            this.toolTip1.SetToolTip(this.btnRegUser, "User Register Window");
            this.btnRegUser.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(1300, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 26);
            this.label1.TabIndex = 28;
            this.label1.Text = "Inspection Information";
            // 
            // grdInfo
            // 
            this.grdInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInfo.BackgroundColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.grdInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInfo.GridColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.grdInfo.Location = new System.Drawing.Point(1305, 118);
            this.grdInfo.Name = "grdInfo";
            this.grdInfo.RowTemplate.Height = 25;
            this.grdInfo.Size = new System.Drawing.Size(593, 146);
            this.grdInfo.TabIndex = 27;
            // 
            // grdConnections
            // 
            this.grdConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grdConnections.BackgroundColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.grdConnections.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdConnections.GridColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.grdConnections.Location = new System.Drawing.Point(1305, 757);
            this.grdConnections.Name = "grdConnections";
            this.grdConnections.RowTemplate.Height = 25;
            this.grdConnections.Size = new System.Drawing.Size(593, 104);
            this.grdConnections.TabIndex = 26;
            // 
            // btnReviewSetting
            // 
            this.btnReviewSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnReviewSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReviewSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnReviewSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.btnReviewSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReviewSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnReviewSetting.Image")));
            this.btnReviewSetting.Location = new System.Drawing.Point(124, 9);
            this.btnReviewSetting.Name = "btnReviewSetting";
            this.btnReviewSetting.Size = new System.Drawing.Size(41, 40);
            this.btnReviewSetting.TabIndex = 24;
            this.toolTip1.SetToolTip(this.btnReviewSetting, "Inspection Information Setting Window");
            this.btnReviewSetting.UseVisualStyleBackColor = false;
            // 
            // btnInspectWindow
            // 
            this.btnInspectWindow.BackColor = System.Drawing.Color.Transparent;
            this.btnInspectWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInspectWindow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnInspectWindow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.btnInspectWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInspectWindow.Image = ((System.Drawing.Image)(resources.GetObject("btnInspectWindow.Image")));
            this.btnInspectWindow.Location = new System.Drawing.Point(22, 9);
            this.btnInspectWindow.Name = "btnInspectWindow";
            this.btnInspectWindow.Size = new System.Drawing.Size(41, 40);
            this.btnInspectWindow.TabIndex = 22;
            this.toolTip1.SetToolTip(this.btnInspectWindow, "Inspection WIndow");
            this.btnInspectWindow.UseVisualStyleBackColor = false;
            // 
            // lblLoginState
            // 
            this.lblLoginState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoginState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLoginState.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblLoginState.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.lblLoginState.Location = new System.Drawing.Point(1697, 20);
            this.lblLoginState.Name = "lblLoginState";
            this.lblLoginState.Size = new System.Drawing.Size(201, 30);
            this.lblLoginState.TabIndex = 35;
            this.lblLoginState.Text = "Logout Wait";
            this.lblLoginState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblLoginState, "Login/Logoff");
            // 
            // lblUserID
            // 
            this.lblUserID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserID.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblUserID.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.lblUserID.Location = new System.Drawing.Point(1580, 23);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(113, 26);
            this.lblUserID.TabIndex = 34;
            this.lblUserID.Text = "99999999";
            this.lblUserID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblUserID, "User ID");
            // 
            // lblRemainJob
            // 
            this.lblRemainJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainJob.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblRemainJob.ForeColor = System.Drawing.Color.Lime;
            this.lblRemainJob.Location = new System.Drawing.Point(1352, 23);
            this.lblRemainJob.Name = "lblRemainJob";
            this.lblRemainJob.Size = new System.Drawing.Size(220, 26);
            this.lblRemainJob.TabIndex = 33;
            this.lblRemainJob.Text = "● 999,999 Remained";
            this.lblRemainJob.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblRemainJob, "Green : Connected : DisConnected");
            // 
            // btnRegReason
            // 
            this.btnRegReason.BackColor = System.Drawing.Color.Transparent;
            this.btnRegReason.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegReason.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnRegReason.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.btnRegReason.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegReason.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnRegReason.Image = ((System.Drawing.Image)(resources.GetObject("btnRegReason.Image")));
            this.btnRegReason.Location = new System.Drawing.Point(175, 9);
            this.btnRegReason.Name = "btnRegReason";
            this.btnRegReason.Size = new System.Drawing.Size(41, 40);
            this.btnRegReason.TabIndex = 46;
            this.btnRegReason.Text = "E";
            this.toolTip1.SetToolTip(this.btnRegReason, "Reason Register Window");
            this.btnRegReason.UseVisualStyleBackColor = false;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(325, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(41, 40);
            this.btnExit.TabIndex = 48;
            this.toolTip1.SetToolTip(this.btnExit, "Exit System");
            this.btnExit.UseVisualStyleBackColor = false;
            // 
            // btnRegReasonByVision
            // 
            this.btnRegReasonByVision.BackColor = System.Drawing.Color.Transparent;
            this.btnRegReasonByVision.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegReasonByVision.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnRegReasonByVision.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.btnRegReasonByVision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegReasonByVision.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnRegReasonByVision.Image = ((System.Drawing.Image)(resources.GetObject("btnRegReasonByVision.Image")));
            this.btnRegReasonByVision.Location = new System.Drawing.Point(225, 9);
            this.btnRegReasonByVision.Name = "btnRegReasonByVision";
            this.btnRegReasonByVision.Size = new System.Drawing.Size(41, 40);
            this.btnRegReasonByVision.TabIndex = 51;
            this.btnRegReasonByVision.Text = "E";
            this.toolTip1.SetToolTip(this.btnRegReasonByVision, "Reason by Vision Type Register Window");
            this.btnRegReasonByVision.UseVisualStyleBackColor = false;
            // 
            // lblWIndowText
            // 
            this.lblWIndowText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWIndowText.Font = new System.Drawing.Font("맑은 고딕", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblWIndowText.Location = new System.Drawing.Point(435, 6);
            this.lblWIndowText.Name = "lblWIndowText";
            this.lblWIndowText.Size = new System.Drawing.Size(686, 43);
            this.lblWIndowText.TabIndex = 32;
            this.lblWIndowText.Text = "Inspection";
            this.lblWIndowText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grdInspHist
            // 
            this.grdInspHist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdInspHist.BackgroundColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.grdInspHist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdInspHist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInspHist.GridColor = System.Drawing.Color.FromArgb(126, 126, 126);
            this.grdInspHist.Location = new System.Drawing.Point(1305, 311);
            this.grdInspHist.Name = "grdInspHist";
            this.grdInspHist.RowTemplate.Height = 25;
            this.grdInspHist.Size = new System.Drawing.Size(593, 376);
            this.grdInspHist.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label2.Location = new System.Drawing.Point(1300, 284);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 26);
            this.label2.TabIndex = 29;
            this.label2.Text = "Inspection Status";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label3.Location = new System.Drawing.Point(1300, 731);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(227, 26);
            this.label3.TabIndex = 30;
            this.label3.Text = "Communication Status";
            // 
            // lblVer
            // 
            this.lblVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVer.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblVer.Location = new System.Drawing.Point(1789, 72);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(109, 21);
            this.lblVer.TabIndex = 38;
            this.lblVer.Text = "v1.0.0";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInspEndNG
            // 
            this.lblInspEndNG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInspEndNG.BackColor = System.Drawing.Color.LightGray;
            this.lblInspEndNG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInspEndNG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblInspEndNG.Font = new System.Drawing.Font("맑은 고딕", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblInspEndNG.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.lblInspEndNG.Location = new System.Drawing.Point(1612, 989);
            this.lblInspEndNG.Name = "lblInspEndNG";
            this.lblInspEndNG.Size = new System.Drawing.Size(286, 75);
            this.lblInspEndNG.TabIndex = 39;
            this.lblInspEndNG.Text = "NG";
            this.lblInspEndNG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNGShowList
            // 
            this.btnNGShowList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNGShowList.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            this.btnNGShowList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNGShowList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNGShowList.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btnNGShowList.ForeColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.btnNGShowList.Image = ((System.Drawing.Image)(resources.GetObject("btnNGShowList.Image")));
            this.btnNGShowList.Location = new System.Drawing.Point(1870, 902);
            this.btnNGShowList.Name = "btnNGShowList";
            this.btnNGShowList.Size = new System.Drawing.Size(28, 29);
            this.btnNGShowList.TabIndex = 44;
            this.btnNGShowList.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lstNGList);
            this.panel1.Location = new System.Drawing.Point(1305, 931);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(593, 47);
            this.panel1.TabIndex = 43;
            this.panel1.Visible = false;
            // 
            // lstNGList
            // 
            this.lstNGList.BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
            this.lstNGList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstNGList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstNGList.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lstNGList.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lstNGList.FormattingEnabled = true;
            this.lstNGList.IntegralHeight = false;
            this.lstNGList.ItemHeight = 21;
            this.lstNGList.Location = new System.Drawing.Point(1, 1);
            this.lstNGList.Name = "lstNGList";
            this.lstNGList.Size = new System.Drawing.Size(591, 45);
            this.lstNGList.TabIndex = 15;
            // 
            // txtNGReason
            // 
            this.txtNGReason.BorderColor = System.Drawing.Color.FromArgb(145, 145, 145);
            this.txtNGReason.BorderThickness = 1D;
            this.txtNGReason.CaretColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtNGReason.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtNGReason.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtNGReason.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.None;
            this.txtNGReason.Location = new System.Drawing.Point(1305, 902);
            this.txtNGReason.MaxLength = 0;
            this.txtNGReason.Name = "txtNGReason";
            this.txtNGReason.ReadOnly = true;
            this.txtNGReason.SelectionBackColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.txtNGReason.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtNGReason.Size = new System.Drawing.Size(564, 29);
            this.txtNGReason.TabIndex = 42;
            this.txtNGReason.TextColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.txtNGReason.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // lblReasonTitle
            // 
            this.lblReasonTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReasonTitle.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblReasonTitle.Location = new System.Drawing.Point(1300, 873);
            this.lblReasonTitle.Name = "lblReasonTitle";
            this.lblReasonTitle.Size = new System.Drawing.Size(344, 26);
            this.lblReasonTitle.TabIndex = 45;
            this.lblReasonTitle.Text = "NG Reason";
            // 
            // lblHold
            // 
            this.lblHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHold.BackColor = System.Drawing.Color.LightGray;
            this.lblHold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblHold.Font = new System.Drawing.Font("맑은 고딕", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblHold.ForeColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.lblHold.Location = new System.Drawing.Point(1669, 691);
            this.lblHold.Name = "lblHold";
            this.lblHold.Size = new System.Drawing.Size(229, 49);
            this.lblHold.TabIndex = 49;
            this.lblHold.Text = "Hold";
            this.lblHold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHoldCount
            // 
            this.lblHoldCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHoldCount.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblHoldCount.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblHoldCount.Location = new System.Drawing.Point(1670, 282);
            this.lblHoldCount.Name = "lblHoldCount";
            this.lblHoldCount.Size = new System.Drawing.Size(227, 26);
            this.lblHoldCount.TabIndex = 50;
            this.lblHoldCount.Text = "Hold Count : 99";
            this.lblHoldCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNGReasonWrite
            // 
            this.txtNGReasonWrite.BorderColor = System.Drawing.Color.FromArgb(95, 95, 95);
            this.txtNGReasonWrite.BorderThickness = 1D;
            this.txtNGReasonWrite.CaretColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtNGReasonWrite.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtNGReasonWrite.HorizontalAlignment = System.Windows.TextAlignment.Left;
            this.txtNGReasonWrite.InputType = GALVEVIA.MyControl.WPFTextBox.eInputType.None;
            this.txtNGReasonWrite.Location = new System.Drawing.Point(1366, 934);
            this.txtNGReasonWrite.MaxLength = 0;
            this.txtNGReasonWrite.Name = "txtNGReasonWrite";
            this.txtNGReasonWrite.ReadOnly = true;
            this.txtNGReasonWrite.SelectionBackColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.txtNGReasonWrite.SelectionTextColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.txtNGReasonWrite.Size = new System.Drawing.Size(503, 29);
            this.txtNGReasonWrite.TabIndex = 52;
            this.txtNGReasonWrite.TextColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.txtNGReasonWrite.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // 
            // lblInputTitle
            // 
            this.lblInputTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputTitle.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblInputTitle.Location = new System.Drawing.Point(1305, 936);
            this.lblInputTitle.Name = "lblInputTitle";
            this.lblInputTitle.Size = new System.Drawing.Size(60, 26);
            this.lblInputTitle.TabIndex = 53;
            this.lblInputTitle.Text = "Input : ";
            // 
            // btnSignup
            // 
            this.btnSignup.BackColor = System.Drawing.Color.Transparent;
            this.btnSignup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSignup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this.btnSignup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            this.btnSignup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSignup.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnSignup.Image = ((System.Drawing.Image)(resources.GetObject("btnSignup.Image")));
            this.btnSignup.Location = new System.Drawing.Point(275, 9);
            this.btnSignup.Name = "btnSignup";
            this.btnSignup.Size = new System.Drawing.Size(41, 40);
            this.btnSignup.TabIndex = 54;
            this.btnSignup.UseVisualStyleBackColor = false;
            this.btnSignup.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.btnSignup);
            this.Controls.Add(this.btnRegReasonByVision);
            this.Controls.Add(this.lblHoldCount);
            this.Controls.Add(this.lblHold);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnRegReason);
            this.Controls.Add(this.btnNGShowList);
            this.Controls.Add(this.txtNGReason);
            this.Controls.Add(this.lblInspEndNG);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.lblInspEndGood);
            this.Controls.Add(this.btnRegUser);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdInfo);
            this.Controls.Add(this.grdConnections);
            this.Controls.Add(this.btnReviewSetting);
            this.Controls.Add(this.btnInspectWindow);
            this.Controls.Add(this.lblLoginState);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.lblRemainJob);
            this.Controls.Add(this.lblWIndowText);
            this.Controls.Add(this.grdInspHist);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblReasonTitle);
            this.Controls.Add(this.txtNGReasonWrite);
            this.Controls.Add(this.lblInputTitle);
            this.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmMain";
            this.Text = "FrmMainCommon";
            ((System.ComponentModel.ISupportInitialize)(this.grdInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInspHist)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns toolTip1, and is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblInspEndGood;
        public GALVEVIA.MyControl.NoFocusButton btnRegUser;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView grdInfo;
        public System.Windows.Forms.DataGridView grdConnections;
        public GALVEVIA.MyControl.NoFocusButton btnReviewSetting;
        public GALVEVIA.MyControl.NoFocusButton btnInspectWindow;
        public System.Windows.Forms.Label lblLoginState;
        public System.Windows.Forms.Label lblUserID;
        public System.Windows.Forms.Label lblRemainJob;
        public System.Windows.Forms.Label lblWIndowText;
        public System.Windows.Forms.DataGridView grdInspHist;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblVer;
        public System.Windows.Forms.Label lblInspEndNG;
        public GALVEVIA.MyControl.NoFocusButton btnNGShowList;
        public System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Hosted in panel1. The code shows and hides the drop-down through lstNGList.Parent, not
        /// through the list itself.
        /// </summary>
        public System.Windows.Forms.ListBox lstNGList;
        public GALVEVIA.MyControl.WPFTextBox txtNGReason;
        public System.Windows.Forms.Label lblReasonTitle;
        public GALVEVIA.MyControl.NoFocusButton btnRegReason;
        public GALVEVIA.MyControl.NoFocusButton btnExit;
        public System.Windows.Forms.Label lblHold;
        public System.Windows.Forms.Label lblHoldCount;
        public GALVEVIA.MyControl.NoFocusButton btnRegReasonByVision;
        /// <summary>
        /// Stays read-only except after a reason whose first part is "DIRT" is chosen.
        /// </summary>
        public GALVEVIA.MyControl.WPFTextBox txtNGReasonWrite;
        public System.Windows.Forms.Label lblInputTitle;
        public GALVEVIA.MyControl.NoFocusButton btnSignup;
    }
}
