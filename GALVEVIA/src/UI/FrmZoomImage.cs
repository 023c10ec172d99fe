/*
 * Shows one product image, picked by SelImageIndex through ProductManagement, in a borderless form
 * whose behaviour depends on Memory.Instance.SystemType. In print mode it paints the image as a
 * square in the middle of the form and hides on any mouse press. In preview mode it supports
 * Ctrl+wheel zoom through a fixed list of steps, wheel scrolling, drag panning, and scroll bars
 * hosted in panels. The shared state is mImageDrawBound: its location is the image offset in
 * client coordinates and its size is the zoomed size, and the scroll bar values are kept in step
 * with it. When the form is shown it computes mDispSourceSize and calls SizeFit, which calls
 * UpdateZoom; UpdateZoom calls VisibleScroll before SetScrollMinMax because the scroll ranges
 * depend on which bars are visible.
 */
using GALVEVIA.Processor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace GALVEVIA.UI
{
    public partial class FrmZoomImage : Form
    {
        #region Field
        /// <summary>
        /// Compared with Memory.Instance.SystemType: 1 selects the print behaviour (a square image
        /// and hide on press), 2 the preview behaviour with zoom, scroll and pan.
        /// </summary>
        private const int SYSTEM_TYPE_PRINT = 1;
        private const int SYSTEM_TYPE_PREVIEW = 2;
        /// <summary>
        /// Used as the maximum and, negated, the minimum of both bars in Free mode until
        /// SetScrollMinMax narrows them, so the draw offset can move a long way in either
        /// direction.
        /// </summary>
        private const int SCROLL_MAXVALUE = 1073741823;

        /// <summary>
        /// Zoom percentages stepped by Ctrl+wheel; index 3 gives 300, so mZoom becomes 3.0. Index 0
        /// never applies its 100: at index 0 the exact fit ratio from SizeFit is used, and SizeFit
        /// compares DEFINE_ZOOM_VALUES[mZoomIndex] with the truncated fit percentage.
        /// </summary>
        private readonly List<int> DEFINE_ZOOM_VALUES = new List<int> { 100, 150, 200, 300, 400, 500, 600, 800, 1200, 1600, 2400, 3200 };
        /// <summary>
        /// In Fit the offset is kept at or above zero on unscrolled axes and the bars span only the
        /// overflow; in Free the offset may go anywhere and the bar ranges are symmetric around
        /// zero.
        /// </summary>
        public enum eAraeMode
        {
            Free,
            Fit
        }

        private enum eSizeUnit
        {
            Pixel,
            mm,
            cm,
            Inch,
        }

        /// <summary>
        /// Starts as Fit, and the AreaMode setter acts only on a change, so assigning Fit at start
        /// does nothing.
        /// </summary>
        private eAraeMode mAraeMode = eAraeMode.Fit;
        private bool mIsDrawBoadinMouse = false;
        /// <summary>
        /// Backing field of FitMode; wheel scrolling writes it directly to leave fit mode without
        /// going through the setter.
        /// </summary>
        private bool mFitMode = true;
        /// <summary>
        /// The image size after scaling to IMAGE_RECTS[0]; every zoom multiplies this size, not the
        /// raw bitmap size.
        /// </summary>
        private SizeF mDispSourceSize = SizeF.Empty;
        /// <summary>
        /// An empty Size tells UpdateZoom to rebuild the bound at (0,0) and makes SizeFit recompute
        /// regardless of the zoom index.
        /// </summary>
        private Rectangle mImageDrawBound = new Rectangle(-4000, -4000, 0, 0);
        /// <summary>
        /// Scale applied to mDispSourceSize: 1.5 draws the image at 150 percent of that size.
        /// </summary>
        private float mZoom = 1f;
        private eSizeUnit mSizeUnit = eSizeUnit.mm;
        /// <summary>
        /// Position of the zoom anchor inside the image as fractions of its width and height, set
        /// by UpdateZoom and used to shift the offset so the anchor stays under the pointer.
        /// </summary>
        private SizeF mImageContrastMSPoint = new SizeF(1, 1);
        /// <summary>
        /// Pointer position at the last drag step; reset on every move so each pan step uses only
        /// the newest delta.
        /// </summary>
        private Point mMouseDownPosition = Point.Empty;
        private PointF mMMPosition = PointF.Empty;
        private System.Windows.Forms.Cursor mZoomInCursor = null;
        /// <summary>
        /// Index into DEFINE_ZOOM_VALUES, where 0 means fit; it starts at the last entry and is set
        /// to 0 each time the form is shown.
        /// </summary>
        private int mZoomIndex = 11;
        /// <summary>
        /// When not Empty, UpdateZoom anchors on this point instead of the mouse; SizeFit sets it
        /// to the display centre and clears it afterwards.
        /// </summary>
        private Point mCenterPoint = Point.Empty;
        /// <summary>
        /// True while SizeFit runs, so UpdateZoom skips its Fit-mode adjustment that resets or
        /// recentres the offset when bars appear or disappear.
        /// </summary>
        private bool mIsFitChanging = false;
        #endregion Filed

        #region Properties
        /// <summary>
        /// Index into ProductManagement.Instance.KeyNames choosing the image; OnVisibleChanged and
        /// OnPaint both look it up, so it must be set before the form is shown.
        /// </summary>
        internal int SelImageIndex
        {
            get; set;
        }

        /// <summary>
        /// Maps the cursor to image millimetres: subtract the offset, divide by zoom, round to a
        /// whole source pixel, then convert at 96 pixels per inch (25.4 mm). Cursor x 250, offset
        /// 50 and zoom 2 give 100 px, which becomes 26.46 mm. The result is written into
        /// mMMPosition and returned.
        /// </summary>
        private PointF MousePoint
        {
            get
            {
                Point p = this.PointToClient(Control.MousePosition);

                float x = p.X - mImageDrawBound.X;
                float y = p.Y - mImageDrawBound.Y;

                x = (float)Math.Round(x / mZoom, 0, MidpointRounding.AwayFromZero);
                y = (float)Math.Round(y / mZoom, 0, MidpointRounding.AwayFromZero);

                mMMPosition.X = (float)Math.Round(x / 96 * 25.4, 2, MidpointRounding.AwayFromZero);
                mMMPosition.Y = (float)Math.Round(y / 96 * 25.4, 2, MidpointRounding.AwayFromZero);

                return mMMPosition;
            }
        }

        /// <summary>
        /// Acts only on a real change. Switching to Fit empties the bound and makes sure SizeFit
        /// runs exactly once, either through the FitMode setter or directly. Switching to Free
        /// widens both bars to the symmetric maximum range and parks the bound at their minimum
        /// with an empty size.
        /// </summary>
        private eAraeMode AreaMode
        {
            get { return mAraeMode; }
            set
            {
                if (mAraeMode != value)
                {
                    mAraeMode = value;
                    if (mAraeMode == eAraeMode.Fit)
                    {
                        mImageDrawBound = new Rectangle(0, 0, 0, 0);
                        if (!FitMode)
                        {
                            FitMode = true;
                        }
                        else
                        {
                            SizeFit();
                        }
                    }
                    else
                    {
                        vScroll.Maximum = SCROLL_MAXVALUE;
                        vScroll.Minimum = -vScroll.Maximum;
                        hScroll.Maximum = SCROLL_MAXVALUE;
                        hScroll.Minimum = -vScroll.Maximum;

                        // With an empty size, the next UpdateZoom rebuilds the bound from (0,0)
                        // and recomputes the scroll ranges.
                        mImageDrawBound = new Rectangle(hScroll.Minimum, vScroll.Minimum, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Only turning fit mode on does any work (SizeFit); setting it to false just records that
        /// the user moved away from the fitted view, as dragging does.
        /// </summary>
        [Description("Changing the image size mode.")]
        [Bindable(true)]
        [Category("ImageViewer")]
        [Browsable(true)]
        public bool FitMode
        {
            get { return mFitMode; }
            set
            {
                if (mFitMode != value)
                {
                    mFitMode = value;
                    if (mFitMode)
                    {
                        SizeFit();
                    }
                }
            }
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// All preview setup happens only when SystemType is preview; in print mode the form keeps
        /// the designer defaults and has no zoom cursor and no scroll handlers.
        /// </summary>
        public FrmZoomImage()
        {
            InitializeComponent();

            this.DoubleBuffered = true;

            if (Memory.Instance.SystemType == SYSTEM_TYPE_PREVIEW)
            {
                // Builds the zoom cursor on a canvas 1.5 times the icon size, with the icon drawn
                // half its width to the right and (half its height minus 2) down; a 32x32 icon
                // lands at (16,14) on a 48x48 canvas.
                using (Bitmap bitmap = new Bitmap(GALVEVIA.Properties.Resources.Zoom.Width + GALVEVIA.Properties.Resources.Zoom.Width / 2, GALVEVIA.Properties.Resources.Zoom.Height + GALVEVIA.Properties.Resources.Zoom.Height / 2))
                {
                    Graphics gp = Graphics.FromImage(bitmap);

                    gp.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    gp.DrawImage(GALVEVIA.Properties.Resources.Zoom, (GALVEVIA.Properties.Resources.Zoom.Width / 2), (GALVEVIA.Properties.Resources.Zoom.Height / 2) - 2);

                    mZoomInCursor = new System.Windows.Forms.Cursor(bitmap.GetHicon());
                    gp.Dispose();
                }

                // Starts the bars at value 0 in the widest symmetric range, with the bound at
                // their minimum and an empty size, until the first show computes a real size.
                vScroll.Maximum = SCROLL_MAXVALUE;
                vScroll.Minimum = -vScroll.Maximum;
                vScroll.Value = 0;
                hScroll.Maximum = SCROLL_MAXVALUE;
                hScroll.Minimum = -vScroll.Maximum;
                hScroll.Value = 0;
                mImageDrawBound = new Rectangle(hScroll.Minimum, vScroll.Minimum, 0, 0);

                this.DoubleBuffered = true;
                ExternalMethods.DoubleBuffered(this.pnlHScroll, true);
                ExternalMethods.DoubleBuffered(this.pnlVScroll, true);
                ExternalMethods.DoubleBuffered(this.vScroll, true);
                ExternalMethods.DoubleBuffered(this.hScroll, true);
                // Each bar follows its panel's visibility, so the rest of the code switches only
                // the panels, while MemoryScrollPosition and SetCenterH/V test the bars' own
                // Visible.
                this.pnlHScroll.VisibleChanged += (object sender, EventArgs e) => hScroll.Visible = pnlHScroll.Visible;
                this.pnlVScroll.VisibleChanged += (object sender, EventArgs e) => vScroll.Visible = pnlVScroll.Visible;
                // One handler serves both bars and tells them apart by the event's
                // ScrollOrientation.
                vScroll.Scroll += Scrollbar_Scroll;
                hScroll.Scroll += Scrollbar_Scroll;
                // Makes the form selectable so the Focus calls in OnClick and OnMouseWheel can
                // take keyboard focus for Escape and the Ctrl cursor.
                SetStyle(ControlStyles.ContainerControl, false);
                SetStyle(ControlStyles.Selectable, true);
            }
        }
        #endregion Constructor

        #region Override Method

        /// <summary>
        /// On every show in preview mode, hides the bars, resets to fit (index 0, empty size) and
        /// computes mDispSourceSize by scaling the image to IMAGE_RECTS[0]. A wide image is scaled
        /// by width and a square or tall one by height: 2000x1000 with a rect width of 500 gives
        /// zoom 0.25 and a size of 500x250. SizeFit then fits that size to the display.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible && Memory.Instance.SystemType == SYSTEM_TYPE_PREVIEW)
            {
                Image drawImage;
                if (ProductManagement.Instance.Images.TryGetValue(ProductManagement.Instance.KeyNames[this.SelImageIndex], out drawImage))
                {
                    if (drawImage != null)
                    {
                        ExternalMethods.Hiding(pnlHScroll);
                        ExternalMethods.Hiding(pnlVScroll);

                        mZoomIndex = 0;
                        mImageDrawBound.Size = Size.Empty;

                        int width = 0;
                        int height = 0;
                        float zoom = 0;
                        if (drawImage.Width > drawImage.Height)
                        {
                            zoom = (float)LogicManagement.Instance.IMAGE_RECTS[0].Width / drawImage.Width;
                        }
                        else
                        {
                            zoom = (float)LogicManagement.Instance.IMAGE_RECTS[0].Height / drawImage.Height;
                        }

                        width = (int)Math.Floor(drawImage.Width * zoom);
                        height = (int)Math.Floor(drawImage.Height * zoom);

                        mDispSourceSize = new SizeF(width, height);

                        SizeFit();
                    }
                }
            }
        }

        /// <summary>
        /// Taking focus on click lets key presses reach OnKeyDown.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.Focus();
        }

        /// <summary>
        /// Escape hides the form in either mode. In preview, exactly Control (with no other
        /// modifier) switches to the zoom cursor, and because of that cursor OnMouseDown does not
        /// start a drag.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;
            }

            if (Memory.Instance.SystemType == SYSTEM_TYPE_PREVIEW)
            {
                if (e.Modifiers == Keys.Control)
                {
                    this.Cursor = mZoomInCursor;
                }
            }
        }

        /// <summary>
        /// KeyDown and KeyUp let code outside the form feed key events into the protected handlers.
        /// </summary>
        internal void KeyDown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        internal void KeyUp(KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        /// <summary>
        /// Any key release in preview restores the default cursor, ending the zoom-cursor state set
        /// by Control.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (Memory.Instance.SystemType == SYSTEM_TYPE_PREVIEW)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// In preview, sizes the bound once from mDispSourceSize and mZoom and sets up the bars and
        /// ranges.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (Memory.Instance.SystemType == SYSTEM_TYPE_PREVIEW)
            {
                UpdateZoom();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }
        /// <summary>
        /// Print mode hides the form on any button press. In preview a drag starts only if the
        /// cursor is Default, so a press while the zoom cursor is shown does not pan; the press
        /// point is saved as the first drag reference.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (Memory.Instance.SystemType == SYSTEM_TYPE_PRINT)
                this.Visible = false;
            else
            {
                if (this.Cursor == Cursors.Default)
                {
                    this.Cursor = Cursors.NoMove2D;
                    mMouseDownPosition = e.Location;
                }
            }
        }

        /// <summary>
        /// Releasing ends a drag by going back from the pan cursor to the default.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (this.Cursor == Cursors.NoMove2D)
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mIsDrawBoadinMouse = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mIsDrawBoadinMouse = false;
        }

        /// <summary>
        /// Holding Control keeps the zoom cursor. A left drag with the pan cursor moves each axis
        /// by the pointer delta, but only if that axis can scroll (Free, or its bar visible in Fit)
        /// and the new bar value stays within [Minimum, Maximum - LargeChange]. The offset moves
        /// against the bar: dragging 10 px right gives delta -10, the bar drops 10 and the image X
        /// rises 10, so the image follows the pointer.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);


            if (Memory.Instance.SystemType == SYSTEM_TYPE_PRINT)
                return;

            if (Control.ModifierKeys == Keys.Control)
            {
                this.Cursor = mZoomInCursor;
            }

            if (e.Button == MouseButtons.Left)
            {
                if (this.Cursor == Cursors.NoMove2D)
                {
                    bool isScrolled = false;
                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlHScroll.Visible))
                    {
                        if ((hScroll.Value + (mMouseDownPosition.X - e.X)) >= hScroll.Minimum
                        && (hScroll.Value + (mMouseDownPosition.X - e.X)) <= (hScroll.Maximum - hScroll.LargeChange))
                        {
                            mImageDrawBound.X -= (mMouseDownPosition.X - e.X);

                            hScroll.Value += (mMouseDownPosition.X - e.X);

                            isScrolled = true;
                        }
                    }

                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlVScroll.Visible))
                    {
                        if ((vScroll.Value + (mMouseDownPosition.Y - e.Y)) >= vScroll.Minimum
                       && (vScroll.Value + (mMouseDownPosition.Y - e.Y)) <= (vScroll.Maximum - vScroll.LargeChange))
                        {
                            mImageDrawBound.Y -= (mMouseDownPosition.Y - e.Y);

                            vScroll.Value += (mMouseDownPosition.Y - e.Y);

                            isScrolled = true;
                        }
                    }
                    // After a move, updates the bars, stores their positions, leaves fit mode and
                    // repaints.
                    if (isScrolled)
                    {
                        VisibleScroll();
                        MemoryScrollPosition();
                        FitMode = false;
                        this.Invalidate();
                    }

                    // Updated even when the move was rejected at a limit, so the next step does
                    // not carry over the blocked distance.
                    mMouseDownPosition = e.Location;
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            /*
            * mZoomIndex 0 은 Fit Mode
            */

            if (Memory.Instance.SystemType == SYSTEM_TYPE_PRINT)
                return;

            // Converts the wheel delta into notches, positive for wheel down: with a scroll delta
            // of 120, a Delta of -240 gives 2 and +120 gives -1.
            int wheelDeltaDirection = 0;

            if (e.Delta < 0)
                wheelDeltaDirection = Math.Abs(e.Delta) / SystemInformation.MouseWheelScrollDelta;
            else
                wheelDeltaDirection = -(Math.Abs(e.Delta) / SystemInformation.MouseWheelScrollDelta);

            // Ctrl+wheel subtracts the notches from the index, so wheel up zooms in, then clamps
            // to [0, Count-1]. Index 5 plus one notch up gives 6, which is 600 percent, so mZoom
            // is 6.0 and UpdateZoom anchors on the mouse. Reaching 0 empties the size and refits.
            if (Control.ModifierKeys == Keys.Control)
            {
                try
                {
                    mZoomIndex -= wheelDeltaDirection;

                    if (mZoomIndex >= DEFINE_ZOOM_VALUES.Count)
                    {
                        mZoomIndex = DEFINE_ZOOM_VALUES.Count - 1;
                    }
                    else if (mZoomIndex <= 0)
                    {
                        mZoomIndex = 0;
                    }

                    if (mZoomIndex == 0)
                    {
                        mImageDrawBound.Size = Size.Empty;
                        SizeFit();
                    }
                    else
                    {
                        mZoom = (float)DEFINE_ZOOM_VALUES[mZoomIndex] / 100;
                        UpdateZoom();
                    }
                }
                catch { }
            }
            else
            {
                // A plain wheel scrolls only vertically and only when that axis can scroll. Wheel
                // down adds SmallChange, clamped at Maximum - LargeChange, and sets the offset to
                // the negated bar value; wheel up subtracts SmallChange, clamped at Minimum.
                try
                {
                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlVScroll.Visible))
                    {
                        if (wheelDeltaDirection > 0)
                        {
                            if (vScroll.Value > (vScroll.Maximum - vScroll.LargeChange))
                            {
                                return;
                            }
                            else if (vScroll.Value + vScroll.SmallChange < (vScroll.Maximum - vScroll.LargeChange))
                            {
                                vScroll.Value += vScroll.SmallChange;
                            }
                            else if (vScroll.Value == (vScroll.Maximum - vScroll.LargeChange))
                            {
                                vScroll.Value += 1;
                            }
                            else
                            {
                                vScroll.Value = vScroll.Maximum - vScroll.LargeChange;
                            }
                            mImageDrawBound.Y = -vScroll.Value;
                        }
                        else
                        {

                            if (vScroll.Value < vScroll.Minimum)
                            {
                                return;
                            }
                            else if ((vScroll.Value - vScroll.SmallChange) > vScroll.Minimum)
                            {
                                vScroll.Value -= vScroll.SmallChange;
                                mImageDrawBound.Y += vScroll.SmallChange;
                            }
                            else
                            {
                                vScroll.Value = vScroll.Minimum;
                                mImageDrawBound.Y = Math.Abs(vScroll.Value);
                            }
                        }

                        VisibleScroll();
                        MemoryScrollPosition();
                        // Writes the field directly; the setter does no more than this when
                        // turning fit off, so either way SizeFit is not called.
                        mFitMode = false;
                        this.Invalidate();
                    }

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            // Keeps focus on the form after wheel use so key handling keeps working.
            this.Focus();
        }

        /// <summary>
        /// In print mode the image fills a square as tall as the client area, centred across it: an
        /// 826x496 client gives a 496x496 square at x=165. In preview the zoomed image is drawn at
        /// mImageDrawBound only when it meets the clip rectangle, then grey left and top border
        /// lines are drawn at a third of IMAGE_SEP_LINE_WIDTH.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (ProductManagement.Instance.Images.TryGetValue(ProductManagement.Instance.KeyNames[SelImageIndex], out Image drawImage))
            {
                if (Memory.Instance.SystemType == SYSTEM_TYPE_PRINT)
                {
                    e.Graphics.DrawImage(drawImage, new Rectangle(this.ClientRectangle.Width / 2 - this.ClientRectangle.Height / 2, 0, this.ClientRectangle.Height, this.ClientRectangle.Height));
                }
                else
                {
                    if (e.ClipRectangle.IntersectsWith(mImageDrawBound))
                    {
                        e.Graphics.DrawImage(drawImage, mImageDrawBound);
                    }

                    using (System.Drawing.Pen boundPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(126, 126, 126), LogicManagement.Instance.IMAGE_SEP_LINE_WIDTH / 3f))
                    {
                        e.Graphics.DrawLine(boundPen, 0, 0, 0, this.DisplayRectangle.Height); // 좌측 border 라인그리기
                        e.Graphics.DrawLine(boundPen, 0, 0, this.DisplayRectangle.Width, 0); // 상단 border 라인그리기
                    }
                }
            }
        }

        #endregion Override Method

        #region Private Method
        /// <summary>
        /// Moves the offset against the bar change: a vertical move from 100 to 130 shifts the
        /// image up by 30. The new value is stored in the bar's Tag, as MemoryScrollPosition does.
        /// </summary>
        private void Scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue == e.OldValue)
            {
                return;
            }

            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                mImageDrawBound.Y -= e.NewValue - e.OldValue;
            }
            else
            {
                mImageDrawBound.X -= e.NewValue - e.OldValue;
            }

            ((Control)sender).Tag = e.NewValue;
            this.Invalidate();
        }

        /// <summary>
        /// Stores the current value of each visible bar in its Tag.
        /// </summary>
        private void MemoryScrollPosition()
        {
            if (hScroll.Visible)
            {
                hScroll.Tag = hScroll.Value;
            }

            if (vScroll.Visible)
            {
                vScroll.Tag = vScroll.Value;
            }
        }

        /// <summary>
        /// Must run after VisibleScroll because the Fit branch reads panel visibility. In Fit the
        /// range is 0 to the overflow, with LargeChange added back so the top reachable value is
        /// the overflow (plus the other bar's thickness when it is shown): height 1200 on a 500
        /// display gives Maximum 700, LargeChange 500, SmallChange 167, and then Maximum 1200. In
        /// Free it is three times the larger of display and image, negated for the minimum: 826 and
        /// 600 give 2478, LargeChange 247, SmallChange 83, and then Maximum 2725.
        /// </summary>
        private void SetScrollMinMax()
        {
            if (AreaMode == eAraeMode.Fit)
            {
                if (pnlVScroll.Visible)
                {
                    vScroll.Maximum = mImageDrawBound.Height - DisplayRectangle.Height;
                    vScroll.Minimum = 0;
                    vScroll.LargeChange = Math.Min(vScroll.Maximum, DisplayRectangle.Height);
                    vScroll.SmallChange = (int)Math.Ceiling(vScroll.LargeChange / 3f);
                    vScroll.Maximum += vScroll.LargeChange;
                    if (pnlHScroll.Visible)
                    {
                        vScroll.Maximum += this.hScroll.Height;
                    }
                }

                if (pnlHScroll.Visible)
                {
                    hScroll.Maximum = mImageDrawBound.Width - DisplayRectangle.Width;
                    hScroll.Minimum = 0;
                    hScroll.LargeChange = Math.Min(hScroll.Maximum, DisplayRectangle.Width);
                    hScroll.SmallChange = (int)Math.Ceiling(hScroll.LargeChange / 3f);
                    hScroll.Maximum += hScroll.LargeChange;
                    if (pnlVScroll.Visible)
                    {
                        hScroll.Maximum += this.vScroll.Width;
                    }
                }
            }
            else
            {
                vScroll.Maximum = Math.Max(this.DisplayRectangle.Height, mImageDrawBound.Height) * 3;
                vScroll.Minimum = -vScroll.Maximum;
                vScroll.LargeChange = vScroll.Maximum / 10;
                vScroll.SmallChange = (int)Math.Ceiling(vScroll.LargeChange / 3f);
                vScroll.Maximum += vScroll.LargeChange;

                hScroll.Maximum = Math.Max(this.DisplayRectangle.Width, mImageDrawBound.Width) * 3;
                hScroll.Minimum = -hScroll.Maximum;
                hScroll.LargeChange = hScroll.Maximum / 10;
                hScroll.SmallChange = (int)Math.Ceiling(hScroll.LargeChange / 3f);
                hScroll.Maximum += hScroll.LargeChange;
            }
        }

        /// <summary>
        /// Computes the truncated percentages that would fit the width and the height. If the
        /// current step's value differs from the smaller one, or the bound is empty, it sets mZoom
        /// to the exact smaller ratio and index 0, anchors on the display centre, sizes an empty
        /// bound and centres it. With an 826x496 display and a 500x250 source, zoomW is 165, zoomH
        /// 198, mZoom 1.652 and the bound 826x413. UpdateZoom then runs with mIsFitChanging set,
        /// and afterwards the anchor is cleared.
        /// </summary>
        private void SizeFit()
        {
            mIsFitChanging = true;

            int zoomW = (int)Math.Truncate(100 * DisplayRectangle.Width / mDispSourceSize.Width);
            int zoomH = (int)Math.Truncate(100 * DisplayRectangle.Height / mDispSourceSize.Height);

            if (((DEFINE_ZOOM_VALUES[mZoomIndex] != Math.Min(zoomW, zoomH)) || mImageDrawBound.Size == Size.Empty))
            {
                mZoom = Math.Min((DisplayRectangle.Width / mDispSourceSize.Width), (DisplayRectangle.Height / mDispSourceSize.Height));

                mZoomIndex = 0;

                mCenterPoint.X = DisplayRectangle.Width / 2;
                mCenterPoint.Y = DisplayRectangle.Height / 2;
                if (mImageDrawBound.Size == Size.Empty)
                {
                    mImageDrawBound.Size = new Size(Convert.ToInt32(this.mDispSourceSize.Width * mZoom), Convert.ToInt32(this.mDispSourceSize.Height * mZoom));
                }

                SetCenter();
            }

            UpdateZoom();
            mCenterPoint = Point.Empty;
            mIsFitChanging = false;
        }

        /// <summary>
        /// Public entry that centres the image on both axes, updates the bars and repaints; it does
        /// nothing in print mode.
        /// </summary>
        public void SetCenter()
        {
            if (Memory.Instance.SystemType == SYSTEM_TYPE_PRINT)
            {
                return;
            }

            SetCenterH();
            SetCenterV();

            VisibleScroll();
            Invalidate();
        }

        /// <summary>
        /// Free mode centres even when the result is negative and mirrors X into the bar. Fit mode
        /// clamps X at 0 so an image wider than the display starts at the left edge, and sets the
        /// bar only when it is visible. Display 826 and image 400 give X 213.
        /// </summary>
        private void SetCenterH()
        {
            if (AreaMode == eAraeMode.Free)
            {
                mImageDrawBound.X = DisplayRectangle.Width / 2 - mImageDrawBound.Width / 2;

                hScroll.Value = mImageDrawBound.X;
            }
            else
            {
                mImageDrawBound.X = Math.Max(0, DisplayRectangle.Width / 2 - mImageDrawBound.Width / 2);
                if (hScroll.Visible)
                {
                    hScroll.Value = mImageDrawBound.X;
                }
            }
        }

        /// <summary>
        /// Vertical counterpart of SetCenterH: free centring in Free mode, and in Fit mode centring
        /// clamped at 0 with the bar set only when visible.
        /// </summary>
        private void SetCenterV()
        {
            if (AreaMode == eAraeMode.Free)
            {
                mImageDrawBound.Y = DisplayRectangle.Height / 2 - mImageDrawBound.Height / 2;

                vScroll.Value = mImageDrawBound.Y;
            }
            else
            {
                mImageDrawBound.Y = Math.Max(0, DisplayRectangle.Height / 2 - mImageDrawBound.Height / 2);
                if (vScroll.Visible)
                {
                    vScroll.Value = Math.Abs(mImageDrawBound.Y);
                }
            }
        }

        /// <summary>
        /// Saves the bar visibility before any change. An empty bound is rebuilt at the origin.
        /// Otherwise the anchor (mCenterPoint or the mouse) is turned into a fraction of the old
        /// size and the offset is shifted by the growth times that fraction, so the anchor stays
        /// put. With X -100, width 1000 and mouse x 300 the fraction is 0.4; growing to 1500 shifts
        /// X by 200 to -300, and -300 + 0.4*1500 is again 300.
        /// </summary>
        private void UpdateZoom()
        {
            bool isVisibledVScroll = pnlVScroll.Visible;
            bool isVisibledHScroll = pnlHScroll.Visible;

            if (mImageDrawBound.Size == Size.Empty)
            {
                mImageDrawBound.Location = new Point(0, 0);
                mImageDrawBound.Size = new Size(Convert.ToInt32(this.mDispSourceSize.Width * mZoom), Convert.ToInt32(this.mDispSourceSize.Height * mZoom));

                VisibleScroll();

                SetScrollMinMax();
            }
            else
            {
                float deltaW = Convert.ToInt32(this.mDispSourceSize.Width * mZoom) - mImageDrawBound.Width;
                float deltaH = Convert.ToInt32(this.mDispSourceSize.Height * mZoom) - mImageDrawBound.Height;

                Point p = Point.Empty;
                if (mCenterPoint == Point.Empty)
                {
                    p = this.PointToClient(Control.MousePosition);
                }
                else
                {
                    p = mCenterPoint;
                }

                float x = p.X - mImageDrawBound.X;
                float y = p.Y - mImageDrawBound.Y;

                // An anchor outside the image is moved to an edge value, so the fraction stays in
                // a usable range.
                if (p.X >= mImageDrawBound.Width)
                {
                    x = mImageDrawBound.Width - mImageDrawBound.X;
                }
                else if (p.X < 0)
                {
                    x = Math.Abs(mImageDrawBound.X);
                }

                if (p.Y >= mImageDrawBound.Height)
                {
                    y = mImageDrawBound.Height - mImageDrawBound.Y;
                }
                else if (p.Y < 0)
                {
                    y = Math.Abs(mImageDrawBound.Y);
                }

                mImageContrastMSPoint.Width = x / mImageDrawBound.Width;
                mImageContrastMSPoint.Height = y / mImageDrawBound.Height;

                mImageDrawBound.Size = new Size(Convert.ToInt32(this.mDispSourceSize.Width * mZoom), Convert.ToInt32(this.mDispSourceSize.Height * mZoom));

                // The pan adjustment runs only when both fractions are positive; it clamps the
                // offset to the scroll range and, in Fit, keeps X and Y at or below the bar
                // minimum. Fit bars hold the absolute offset and Free bars the signed one, and an
                // axis that cannot scroll is centred instead.
                if (mImageContrastMSPoint.Width > 0 && mImageContrastMSPoint.Height > 0)
                {
                    VisibleScroll();
                    SetScrollMinMax();
                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlHScroll.Visible))
                    {
                        if ((hScroll.Maximum - hScroll.LargeChange) < Math.Abs(mImageDrawBound.X - (int)Math.Round(deltaW * mImageContrastMSPoint.Width, 0, MidpointRounding.AwayFromZero)))
                        {
                            mImageDrawBound.X = -(hScroll.Maximum - hScroll.LargeChange);
                        }
                        else
                        {
                            mImageDrawBound.X -= (int)Math.Round(deltaW * mImageContrastMSPoint.Width, 0, MidpointRounding.AwayFromZero);
                        }

                        if (AreaMode == eAraeMode.Fit && mImageDrawBound.X > hScroll.Minimum)
                        {
                            mImageDrawBound.X = hScroll.Minimum;
                        }

                        if (AreaMode == eAraeMode.Fit)
                        {
                            hScroll.Value = Math.Abs(mImageDrawBound.X);
                        }
                        else
                        {
                            hScroll.Value = mImageDrawBound.X;
                        }
                    }
                    else
                    {
                        SetCenterH();
                    }

                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlVScroll.Visible))
                    {
                        if (vScroll.Maximum - vScroll.LargeChange < Math.Abs(mImageDrawBound.Y - (int)Math.Round(deltaH * mImageContrastMSPoint.Height, 0, MidpointRounding.AwayFromZero)))
                        {
                            mImageDrawBound.Y = -(vScroll.Maximum - vScroll.LargeChange);
                        }
                        else
                        {
                            mImageDrawBound.Y -= (int)Math.Round(deltaH * mImageContrastMSPoint.Height, 0, MidpointRounding.AwayFromZero);
                        }

                        if (AreaMode == eAraeMode.Fit && mImageDrawBound.Y > vScroll.Minimum)
                        {
                            mImageDrawBound.Y = vScroll.Minimum;
                        }

                        if (AreaMode == eAraeMode.Fit)
                        {
                            vScroll.Value = Math.Abs(mImageDrawBound.Y);
                        }
                        else
                        {
                            vScroll.Value = mImageDrawBound.Y;
                        }
                    }
                    else
                    {
                        SetCenterV();
                    }
                }
            }

            // In Free mode, if zooming pushed the image entirely out of view, it is centred again.
            if (!DisplayRectangle.IntersectsWith(mImageDrawBound) && AreaMode == eAraeMode.Free)
            {
                mImageDrawBound.X = DisplayRectangle.Width / 2 - mImageDrawBound.Width / 2;
                mImageDrawBound.Y = DisplayRectangle.Height / 2 - mImageDrawBound.Height / 2;

                hScroll.Value = mImageDrawBound.X;
                vScroll.Value = mImageDrawBound.Y;
            }

            // The offset may have changed, so bar visibility and ranges are recomputed in this
            // order.
            VisibleScroll();
            SetScrollMinMax();

            // Skipped inside SizeFit. In Fit mode a bar that has just appeared snaps a positive
            // offset to 0 on its axis, and an axis without a bar is centred.
            if (!mIsFitChanging && AreaMode == eAraeMode.Fit)
            {
                if (pnlVScroll.Visible)
                {
                    if (!isVisibledVScroll && mImageDrawBound.Y > 0)
                    {
                        mImageDrawBound.Y = 0;
                        vScroll.Value = 0;
                    }
                }
                else
                {
                    SetCenterV();
                }

                if (pnlHScroll.Visible)
                {
                    if (!isVisibledHScroll && mImageDrawBound.X > 0)
                    {
                        mImageDrawBound.X = 0;
                        hScroll.Value = 0;
                    }
                }
                else
                {
                    SetCenterH();
                }
            }

            // Stores the final bar positions and repaints with the new bound.
            MemoryScrollPosition();
            this.Invalidate();
        }

        /// <summary>
        /// In Free mode a bar shows when the image reaches past either edge on its axis. In Fit
        /// mode a first pass compares the size with the full display and a second pass subtracts
        /// the other bar's thickness, so one bar can bring in the other: 820x600 on 826x496 shows V
        /// first, and then H because 820 is more than 808.
        /// </summary>
        private void VisibleScroll()
        {
            if (AreaMode == eAraeMode.Free)
            {
                pnlHScroll.Visible = (mImageDrawBound.Left < 0 || mImageDrawBound.Right > DisplayRectangle.Width);
                pnlVScroll.Visible = (mImageDrawBound.Top < 0 || mImageDrawBound.Bottom > DisplayRectangle.Height);
            }
            else
            {
                pnlHScroll.Visible = mImageDrawBound.Width > DisplayRectangle.Width;
                pnlVScroll.Visible = mImageDrawBound.Height > DisplayRectangle.Height;

                pnlHScroll.Visible = mImageDrawBound.Width > (DisplayRectangle.Width - ((pnlVScroll.Visible) ? pnlVScroll.Width : 0));
                pnlVScroll.Visible = mImageDrawBound.Height > (DisplayRectangle.Height - ((pnlHScroll.Visible) ? pnlHScroll.Height : 0));
            }
        }
        #endregion Private Method

    }
}
