/*
 * Shows the product image selected by SelImageIndex, scaled into the form, with Ctrl+wheel
 * stepping through fixed zoom levels, left-drag panning once zoomed in, plain wheel scrolling
 * vertically, and scroll bars hosted in two panels that appear only when needed. The shared state
 * is mImageDrawBound, the rectangle the image is painted into in client coordinates: zoom, pan and
 * scroll handlers move or resize it, and the scroll bar ranges and visibility are derived from it
 * and DispRect. Display sets the base size and calls SizeFit, which goes through SetCenter and
 * UpdateZoom; those call VisibleScroll and SetScrollMinMax, then MemoryScrollPosition and a
 * repaint. Steps that touch controls marshal through Invoke when called off the UI thread.
 */
using GALVEVIA.Processor;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GALVEVIA.UI
{
    public partial class FrmDispImage : Form
    {
        /// <summary>
        /// Only the Preview system type gets the zoom cursor, the scroll bar ranges, the visibility
        /// hooks and the scroll handlers; other types keep only the designer layout and double
        /// buffering.
        /// </summary>
        public FrmDispImage()
        {
            InitializeComponent();
            DoubleBuffered = true;
            if (Memory.Instance.SystemType == (int)Define.eSystemType.Preview)
            {
                // The cursor bitmap is one and a half times the size of the Zoom resource, and the
                // resource is drawn offset right by half its width and down by half its height
                // less 2 pixels, so the glyph sits toward the lower right of the cursor image.
                using (Bitmap bmp = new Bitmap(Properties.Resources.Zoom.Width + Properties.Resources.Zoom.Width / 2, Properties.Resources.Zoom.Height + Properties.Resources.Zoom.Height / 2))
                {
                    Graphics g = Graphics.FromImage(bmp);
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(
                        Properties.Resources.Zoom,
                        Properties.Resources.Zoom.Width / 2,
                        Properties.Resources.Zoom.Height / 2 - 2);
                    mZoomInCursor = new Cursor(bmp.GetHicon());
                    g.Dispose();
                }
                // 1073741823 is int.MaxValue / 2, giving a symmetric range large enough to pan
                // freely in either direction before SetScrollMinMax narrows it.
                vScroll.Maximum = 1073741823;
                vScroll.Minimum = -vScroll.Maximum;
                vScroll.Value = 0;

                hScroll.Maximum = 1073741823;
                hScroll.Minimum = -vScroll.Maximum;
                hScroll.Value = 0;
                // The image starts at the scroll minimums with zero size; the zero size is what
                // later makes SizeFit and UpdateZoom compute a fresh size.
                mImageDrawBound = new Rectangle(hScroll.Minimum, vScroll.Minimum, 0, 0);
                this.DoubleBuffered = true;

                pnlHScroll.DoubleBuffered(true);
                pnlVScroll.DoubleBuffered(true);
                vScroll.DoubleBuffered(true);
                hScroll.DoubleBuffered(true);

                // Each panel's visibility change is mirrored onto the scroll bar it hosts, so the
                // bars follow whatever VisibleScroll decides for the panels.
                pnlHScroll.VisibleChanged += (sender, e) =>
                {
                    if (pnlHScroll.IsVisible()) hScroll.Showing();
                    else hScroll.Hiding();
                };
                pnlVScroll.VisibleChanged += (sender, e) =>
                {
                    if (pnlVScroll.IsVisible()) vScroll.Showing();
                    else vScroll.Hiding();
                };

                // Both bars share one handler, which tells the axes apart by ScrollOrientation.
                vScroll.Scroll += Scrollbar_Scroll;
                hScroll.Scroll += Scrollbar_Scroll;

                // Making the form selectable lets the Focus calls in OnClick and OnMouseWheel take
                // effect, so keyboard and wheel input keep arriving here.
                this.SetStyle(ControlStyles.ContainerControl, false);
                this.SetStyle(ControlStyles.Selectable, true);
            }
        }

        /// <summary>
        /// Resets the view for the image at SelImageIndex and fits it. Hiding the panels, zeroing
        /// the zoom index and emptying the draw size all come first, so SizeFit treats the image as
        /// new rather than keeping the previous one's zoom and position.
        /// </summary>
        internal void Display()
        {
            pnlHScroll.Hiding();
            pnlVScroll.Hiding();
            mZoomIndex = 0;
            mImageDrawBound.Size = Size.Empty;

            // A missing key or a null image skips sizing, and the repaint only logs "img null" in
            // OnPaint.
            if (ProductManagement.Instance.Images.TryGetValue(ProductManagement.Instance.KeyNames[SelImageIndex], out Image img) && img != null)
            {
                var width = 0;
                var height = 0;
                var ratio = 0f;
                // The longer side is scaled to the first IMAGE_RECTS entry; for example a
                // 4000×3000 image with a rectangle width of 800 gives ratio 0.2, so the base size
                // is 800×600. A square image takes the height branch.
                if (img.Width > img.Height)
                {
                    ratio = (float)LogicManagement.Instance.IMAGE_RECTS[0].Width / img.Width;
                }
                else
                {
                    ratio = (float)LogicManagement.Instance.IMAGE_RECTS[0].Height / img.Height;
                }
                width = (int)Math.Floor(img.Width * ratio);
                height = (int)Math.Floor(img.Height * ratio);

                mDispSourceSize = new SizeF(width, height);
                // mDispSourceSize is the image size at mZoom 1.0; every later size is this times
                // mZoom.
                SizeFit();
            }
            else
            {
                // Nothing is resized here; the repaint just clears the form.
                this.InvokeInvalidate();
            }
        }

        /// <summary>
        /// Index into ProductManagement KeyNames; every lookup of the displayed image goes through
        /// it.
        /// </summary>
        internal int SelImageIndex { get; set; }
        /// <summary>
        /// Taken once, from DisplayRectangle, the first time the form becomes visible. All fitting,
        /// centring and scroll range maths measure against it, and later resizes leave it
        /// unchanged.
        /// </summary>
        private Rectangle DispRect { get; set; } = Rectangle.Empty;
        private SizeF mDispSourceSize = SizeF.Empty;
        /// <summary>
        /// Where the image is painted, in client coordinates. A negative X or Y means the image is
        /// scrolled past the left or top edge, and a zero size marks it as needing to be recomputed
        /// from mDispSourceSize and mZoom.
        /// </summary>
        private Rectangle mImageDrawBound = new Rectangle(-4000, -4000, 0, 0);
        /// <summary>
        /// Scale applied to mDispSourceSize: either the fit scale computed in SizeFit or a zoom
        /// step from DEFINE_ZOOM_VALUES divided by 100.
        /// </summary>
        private float mZoom = 1.0f;

        private enum eSizeUnit
        {
            Pixel,
            mm,
            cm,
            Inch
        }

        private eSizeUnit mSizeUnit = eSizeUnit.mm;

        public enum eAraeMode : int
        {
            Free,
            Fit
        }

        /// <summary>
        /// Fit keeps scroll bars tied to the real overflow, with values from 0 up; Free uses wide
        /// symmetric ranges so the image can be moved off centre in any direction.
        /// </summary>
        private eAraeMode mAraeMode = eAraeMode.Fit;

        /// <summary>
        /// Fractions from 0 to 1 of the image's width and height at which the zoom anchor lies,
        /// used by UpdateZoom to keep that spot under the anchor.
        /// </summary>
        private SizeF mImageContrastMSPoint = new SizeF(1, 1);

        private bool mIsDrawBoadinMouse = false;
        /// <summary>
        /// Last pointer position while dragging; it is updated on every move, so each move pans by
        /// the step since the previous move.
        /// </summary>
        private Point mMouseDownPosition = Point.Empty;
        private PointF mMMPosition = PointF.Empty;
        private Cursor mZoomInCursor;

        /// <summary>
        /// Zoom steps in percent. Index 0 is not used as 100%: when the wheel reaches index 0 the
        /// view goes back to the fit scale from SizeFit instead.
        /// </summary>
        private readonly System.Collections.Generic.List<int> DEFINE_ZOOM_VALUES = new System.Collections.Generic.List<int>() { 100, 150, 200, 300, 400, 500, 600, 800, 1200, 1600, 2400, 3200 };
        private int mZoomIndex = 0;

        private bool mFitMode = true;
        /// <summary>
        /// Zoom anchor in client coordinates. Point.Empty means UpdateZoom anchors on the mouse
        /// pointer; SizeFit sets it to the view centre and clears it afterwards.
        /// </summary>
        private Point mCenterPoint = Point.Empty;
        /// <summary>
        /// True while SizeFit runs, so UpdateZoom skips its final Fit-mode clamping and centring
        /// and leaves that to SetCenter.
        /// </summary>
        private bool mIsFitChanging;

        /// <summary>
        /// Maps the pointer to image pixels by removing the draw offset and dividing by the zoom,
        /// then to millimetres assuming 96 pixels per inch. For example client X 250 with the image
        /// at X 50 and zoom 2 gives pixel 100, and 100 / 96 × 25.4 rounds to 26.46 mm.
        /// </summary>
        private PointF MousePoint
        {
            get
            {
                Point clintMousePoint = this.PointToClient(MousePosition);
                float tempX = clintMousePoint.X - mImageDrawBound.X;
                float tempY = clintMousePoint.Y - mImageDrawBound.Y;
                tempX = (int)Math.Round(tempX / mZoom, 0, MidpointRounding.AwayFromZero);
                tempY = (int)Math.Round(tempY / mZoom, 0, MidpointRounding.AwayFromZero);
                mMMPosition.X = (float)Math.Round((tempX / 96f * 25.4), 2, MidpointRounding.AwayFromZero);
                mMMPosition.Y = (float)Math.Round((tempY / 96f * 25.4), 2, MidpointRounding.AwayFromZero);
                return mMMPosition;
            }
        }

        /// <summary>
        /// Switching mode replaces the draw rectangle and scroll ranges. Setting the same mode
        /// again does nothing.
        /// </summary>
        private eAraeMode AreaMode
        {
            get => mAraeMode;
            set
            {
                if (mAraeMode != value)
                {
                    mAraeMode = value;
                    if (mAraeMode == eAraeMode.Fit)
                    {
                        // Fit starts from the origin with zero size so the fit scale and size are
                        // recomputed. FitMode's setter already calls SizeFit when it changes to
                        // true, so SizeFit is called directly only when FitMode was already true.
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
                        // Free returns to the huge symmetric range and parks the image at the
                        // minimums with zero size, as the constructor does.
                        vScroll.Maximum = (int.MaxValue / 2);
                        vScroll.Minimum = -vScroll.Maximum;
                        hScroll.Maximum = (int.MaxValue / 2);
                        hScroll.Minimum = -vScroll.Maximum;
                        mImageDrawBound = new Rectangle(hScroll.Minimum, vScroll.Minimum, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a scroll bar move to the image position and repaints.
        /// </summary>
        private void Scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue == e.OldValue) return;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // The image moves opposite to the bar: raising the value by 10 moves the image up
                // 10 pixels.
                mImageDrawBound.Y -= (e.NewValue - e.OldValue);
            }
            else
            {
                mImageDrawBound.X -= (e.NewValue - e.OldValue);
            }
            ((ScrollBar)sender).Tag = e.NewValue;
            // The new value is also kept in the bar's Tag, the same place MemoryScrollPosition
            // records positions.
            this.InvokeInvalidate();
        }

        /// <summary>
        /// Turning fit on refits the image through SizeFit; turning it off only records the flag
        /// and leaves the current zoom and position alone.
        /// </summary>
        [System.ComponentModel.Description("Changing the image size mode."), System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("ImageViewer"), System.ComponentModel.Browsable(true)]
        public bool FitMode
        {
            get => mFitMode;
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

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Clicking takes focus so key and wheel input that follow reach this form.
            this.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Modifiers must equal Control exactly, so Ctrl combined with Shift or Alt does not
            // show the zoom cursor.
            if (e.Modifiers == Keys.Control)
            {
                if (ProductManagement.Instance.Images.TryGetValue(ProductManagement.Instance.KeyNames[SelImageIndex], out Image img) && img != null)
                {
                    this.Cursor = mZoomInCursor;
                }
            }
        }

        /// <summary>
        /// KeyDown and KeyUp let the owning code forward key events it receives, running the same
        /// cursor logic as keys pressed on this form.
        /// </summary>
        internal void KeyDown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        internal void KeyUp(KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Any key release restores the default cursor, which also lets a drag start again in
            // OnMouseDown.
            this.Cursor = Cursors.Default;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Lays out and repaints the image with whatever size and zoom are set when the form
            // loads.
            UpdateZoom();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Panning starts only when zoomed past the fit step and the cursor is the default one,
            // so not while Ctrl shows the zoom cursor. The NoMove2D cursor is what OnMouseMove
            // checks to know a drag is in progress.
            if (this.Cursor == Cursors.Default && mZoomIndex > 0)
            {
                if (ProductManagement.Instance.Images.TryGetValue(ProductManagement.Instance.KeyNames[SelImageIndex], out Image img) && img != null)
                {
                    this.Cursor = Cursors.NoMove2D;
                    mMouseDownPosition = e.Location;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing the button ends the drag by dropping the drag cursor.
            if (this.Cursor == Cursors.NoMove2D)
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Records whether the pointer is over the form.
            mIsDrawBoadinMouse = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mIsDrawBoadinMouse = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Re-checks Ctrl on every move, since the key may have been pressed while another
            // control had focus.
            if (Control.ModifierKeys == Keys.Control)
            {
                if (ProductManagement.Instance.Images.TryGetValue(ProductManagement.Instance.KeyNames[SelImageIndex], out Image img) && img != null)
                {
                    this.Cursor = mZoomInCursor;
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                if (this.Cursor == Cursors.NoMove2D)
                {
                    bool invalidate = false;

                    // An axis pans in Free mode, or in Fit mode only while that axis's scroll
                    // panel is shown, meaning the image overflows in that direction.
                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlHScroll.Visible))
                    {
                        // A step is applied only if the new bar value stays within Minimum to
                        // Maximum minus LargeChange, the range a user can reach. For example with
                        // Minimum 0, Maximum 1200 and LargeChange 480, values above 720 are
                        // refused, so dragging stops at the image edge.
                        if (hScroll.Value + (mMouseDownPosition.X - e.X) >= hScroll.Minimum && hScroll.Value + (mMouseDownPosition.X - e.X) <= (hScroll.Maximum - hScroll.LargeChange))
                        {
                            mImageDrawBound.X -= (mMouseDownPosition.X - e.X);
                            hScroll.Value = hScroll.Value + (mMouseDownPosition.X - e.X);
                            invalidate = true;
                        }
                    }

                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlVScroll.Visible))
                    {
                        if (vScroll.Value + (mMouseDownPosition.Y - e.Y) >= vScroll.Minimum && vScroll.Value + (mMouseDownPosition.Y - e.Y) <= (vScroll.Maximum - vScroll.LargeChange))
                        {
                            mImageDrawBound.Y -= (mMouseDownPosition.Y - e.Y);
                            vScroll.Value = vScroll.Value + (mMouseDownPosition.Y - e.Y);

                            invalidate = true;
                        }
                    }

                    if (invalidate)
                    {
                        VisibleScroll();
                        MemoryScrollPosition();
                        // A drag leaves fit mode; the setter does not refit when set to false.
                        FitMode = false;
                        this.Invalidate();
                    }
                    // Taken after every qualifying move, even when no axis moved, so the next
                    // delta is counted from here.
                    mMouseDownPosition = e.Location;
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel delta becomes a notch count whose sign is reversed, so rolling down is
            // positive: for example Delta −120 with 120 per notch gives 1, and Delta +240 gives
            // −2.
            int iValue = 0;
            if (e.Delta < 0)
            {
                iValue = Math.Abs(e.Delta) / SystemInformation.MouseWheelScrollDelta;
            }
            else
            {
                iValue = -(Math.Abs(e.Delta) / SystemInformation.MouseWheelScrollDelta);
            }

            if (Control.ModifierKeys == Keys.Control)
            {
                try
                {
                    // Rolling up raises the zoom index; the index is clamped to the list, so extra
                    // notches past either end are ignored.
                    mZoomIndex -= iValue;
                    if (mZoomIndex >= DEFINE_ZOOM_VALUES.Count)
                    {
                        mZoomIndex = DEFINE_ZOOM_VALUES.Count - 1;
                    }
                    else if (mZoomIndex <= 0)
                    {
                        mZoomIndex = 0;
                    }
                    // Index 0 empties the draw size and refits, which recentres the image rather
                    // than zooming to a fixed 100%.
                    if (mZoomIndex == 0)
                    {
                        mImageDrawBound.Size = Size.Empty;
                        SizeFit();
                    }
                    else
                    {
                        // The step is relative to mDispSourceSize, not to the fit scale; for
                        // example index 3 gives 300 / 100 = 3.0, three times the base size from
                        // Display.
                        mZoom = DEFINE_ZOOM_VALUES[mZoomIndex] / 100f;
                        UpdateZoom();
                    }
                }
                catch (Exception ex)
                {
                    LogManagement.Instance.ERROR(ex);
                }
            }
            else
            {
                try
                {
                    // Plain wheel input scrolls only vertically, and in Fit mode only while the
                    // vertical panel is shown.
                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlVScroll.Visible))
                    {
                        // Each event moves by one SmallChange in the direction of the notches,
                        // however many notches it carries.
                        if (iValue > 0)
                        {
                            if (vScroll.Value > vScroll.Maximum - vScroll.LargeChange)
                            {
                                return;
                            }
                            else
                            {
                                if (vScroll.Value + vScroll.SmallChange < vScroll.Maximum - vScroll.LargeChange)
                                {
                                    vScroll.Value += vScroll.SmallChange;
                                }
                                else if (vScroll.Value == vScroll.Maximum - vScroll.LargeChange)
                                {
                                    // When the value sits exactly on the reachable end it is moved
                                    // one past it, so the next downward event takes the early
                                    // return above.
                                    vScroll.Value += 1;
                                }
                                else
                                {
                                    vScroll.Value = vScroll.Maximum - vScroll.LargeChange;
                                }
                            }
                            // The image top follows the bar: value 160 puts the image at Y −160.
                            mImageDrawBound.Y = -vScroll.Value;
                        }
                        else
                        {
                            if (vScroll.Value < vScroll.Minimum)
                            {
                                return;
                            }
                            else
                            {
                                // Stepping up moves the image down by the same SmallChange;
                                // otherwise the bar is pinned to Minimum and Y set to its absolute
                                // value, which is 0 in Fit mode, where Minimum is 0.
                                if (vScroll.Value - vScroll.SmallChange > vScroll.Minimum)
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
                        }
                        VisibleScroll();
                        MemoryScrollPosition();
                        // The field is set directly, bypassing the FitMode setter, so scrolling
                        // leaves fit mode without any refit.
                        mFitMode = false;
                        this.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            // Keeps focus so further wheel events arrive here.
            this.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ProductManagement.Instance.Images.TryGetValue(ProductManagement.Instance.KeyNames[SelImageIndex], out Image img) && img != null)
            {
                // The image is stretched into mImageDrawBound, so zoom and pan need only change
                // that rectangle.
                e.Graphics.DrawImage(img, mImageDrawBound);
            }
            else
            {
                LogManagement.Instance.ERROR("img null");
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // DispRect is captured only while it is still empty, so it holds the first visible
            // display area.
            if (this.Visible && DispRect == Rectangle.Empty)
                DispRect = this.DisplayRectangle;
        }

        /// <summary>
        /// Copies each visible bar's current value into its Tag, through Invoke when called off the
        /// UI thread; a hidden bar keeps its earlier Tag.
        /// </summary>
        private void MemoryScrollPosition()
        {
            if (hScroll.InvokeRequired)
            {
                hScroll.Invoke(() =>
                {
                    if (hScroll.Visible) hScroll.Tag = hScroll.Value;
                });
            }
            else
            {
                if (hScroll.Visible) hScroll.Tag = hScroll.Value;
            }

            if (vScroll.InvokeRequired)
            {
                vScroll.Invoke(() =>
                {
                    if (vScroll.Visible) vScroll.Tag = vScroll.Value;
                });
            }
            else
            {
                if (vScroll.Visible) vScroll.Tag = vScroll.Value;
            }
        }

        /// <summary>
        /// Derives scroll ranges from the draw size and DispRect, with a separate rule for each
        /// area mode.
        /// </summary>
        private void SetScrollMinMax()
        {
            if (AreaMode == eAraeMode.Fit)
            {
                if (vScroll.InvokeRequired)
                {
                    vScroll.Invoke(() =>
                    {
                        if (pnlVScroll.IsVisible())
                        {
                            // Fit mode: values run from 0 to the overflow. For example an image
                            // 1200 high in a 480-high view gives overflow 720, LargeChange 480,
                            // SmallChange 160 and Maximum 1200, so the highest reachable value,
                            // Maximum minus LargeChange, is 720.
                            vScroll.Maximum = mImageDrawBound.Height - DispRect.Height;
                            vScroll.Minimum = 0;
                            vScroll.LargeChange = Math.Min(vScroll.Maximum, DispRect.Height);
                            vScroll.SmallChange = (int)Math.Ceiling(vScroll.LargeChange / 3.0);
                            vScroll.Maximum = vScroll.Maximum + vScroll.LargeChange;
                            // When the other bar is also shown, its thickness is added so the last
                            // rows can be scrolled out from under it.
                            if (pnlHScroll.IsVisible())
                            {
                                vScroll.Maximum = vScroll.Maximum + hScroll.GetHeight();
                            }
                        }
                    });
                }
                else
                {
                    if (pnlVScroll.IsVisible())
                    {
                        vScroll.Maximum = mImageDrawBound.Height - DispRect.Height;
                        vScroll.Minimum = 0;
                        vScroll.LargeChange = Math.Min(vScroll.Maximum, DispRect.Height);
                        vScroll.SmallChange = (int)Math.Ceiling(vScroll.LargeChange / 3.0);
                        vScroll.Maximum = vScroll.Maximum + vScroll.LargeChange;
                        if (pnlHScroll.IsVisible())
                        {
                            vScroll.Maximum = vScroll.Maximum + hScroll.GetHeight();
                        }
                    }
                }

                if (hScroll.InvokeRequired)
                {
                    hScroll.Invoke(() =>
                    {
                        if (pnlHScroll.IsVisible())
                        {
                            hScroll.Maximum = mImageDrawBound.Width - DispRect.Width;
                            hScroll.Minimum = 0;
                            hScroll.LargeChange = Math.Min(hScroll.Maximum, DispRect.Width);
                            hScroll.SmallChange = (int)Math.Ceiling(hScroll.LargeChange / 3.0);
                            hScroll.Maximum = hScroll.Maximum + hScroll.LargeChange;
                            if (pnlVScroll.IsVisible())
                            {
                                hScroll.Maximum = hScroll.Maximum + vScroll.GetWidth();
                            }
                        }
                    });
                }
                else
                {
                    if (pnlHScroll.IsVisible())
                    {
                        hScroll.Maximum = mImageDrawBound.Width - DispRect.Width;
                        hScroll.Minimum = 0;
                        hScroll.LargeChange = Math.Min(hScroll.Maximum, DispRect.Width);
                        hScroll.SmallChange = (int)Math.Ceiling(hScroll.LargeChange / 3.0);
                        hScroll.Maximum = hScroll.Maximum + hScroll.LargeChange;
                        if (pnlVScroll.IsVisible())
                        {
                            hScroll.Maximum = hScroll.Maximum + vScroll.GetWidth();
                        }
                    }
                }
            }
            else
            {
                if (vScroll.InvokeRequired)
                {
                    vScroll.Invoke(() =>
                    {
                        // Free mode allows panning three times the larger of view and image each
                        // way: for a view 480 high and an image 600 high, Maximum becomes 1800 and
                        // Minimum −1800, then LargeChange 180, SmallChange 60 and Maximum 1980.
                        vScroll.Maximum = Math.Max(DispRect.Height, mImageDrawBound.Height) * 3;
                        vScroll.Minimum = -vScroll.Maximum;
                        vScroll.LargeChange = vScroll.Maximum / 10;
                        vScroll.SmallChange = (int)Math.Ceiling(vScroll.LargeChange / 3.0);
                        vScroll.Maximum = vScroll.Maximum + vScroll.LargeChange;
                    });
                }
                else
                {
                    vScroll.Maximum = Math.Max(DispRect.Height, mImageDrawBound.Height) * 3;
                    vScroll.Minimum = -vScroll.Maximum;
                    vScroll.LargeChange = vScroll.Maximum / 10;
                    vScroll.SmallChange = (int)Math.Ceiling(vScroll.LargeChange / 3.0);
                    vScroll.Maximum = vScroll.Maximum + vScroll.LargeChange;
                }
                if (hScroll.InvokeRequired)
                {
                    hScroll.Invoke(() =>
                    {
                        hScroll.Maximum = Math.Max(DispRect.Width, mImageDrawBound.Width) * 3;
                        hScroll.Minimum = -hScroll.Maximum;
                        hScroll.LargeChange = hScroll.Maximum / 10;
                        hScroll.SmallChange = (int)Math.Ceiling(hScroll.LargeChange / 3.0);
                        hScroll.Maximum = hScroll.Maximum + hScroll.LargeChange;
                    });
                }
                else
                {
                    hScroll.Maximum = Math.Max(DispRect.Width, mImageDrawBound.Width) * 3;
                    hScroll.Minimum = -hScroll.Maximum;
                    hScroll.LargeChange = hScroll.Maximum / 10;
                    hScroll.SmallChange = (int)Math.Ceiling(hScroll.LargeChange / 3.0);
                    hScroll.Maximum = hScroll.Maximum + hScroll.LargeChange;
                }
            }
        }

        /// <summary>
        /// Computes the zoom that fits the whole base-size image inside DispRect and lays the image
        /// out centred.
        /// </summary>
        private void SizeFit()
        {
            mIsFitChanging = true;
            // Both ratios are whole percentages. For example a DispRect of 826×496 and a source of
            // 800×600 give 103 and 82; 82 differs from the 100 at index 0, so the scale is
            // recomputed as min(1.0325, 0.8267), giving a 661×496 draw size.
            int widthRatio = (int)Math.Truncate(100f * DispRect.Width / mDispSourceSize.Width);
            int heightRatio = (int)Math.Truncate(100f * DispRect.Height / mDispSourceSize.Height);
            if (DEFINE_ZOOM_VALUES[mZoomIndex] != Math.Min(widthRatio, heightRatio) || mImageDrawBound.Size == Size.Empty)
            {
                mZoom = Math.Min(DispRect.Width / mDispSourceSize.Width, DispRect.Height / mDispSourceSize.Height);
                mZoomIndex = 0;
                mCenterPoint.X = DispRect.Width / 2;
                mCenterPoint.Y = DispRect.Height / 2;
                // The size is set here only if it was emptied; otherwise UpdateZoom resizes it
                // while keeping the anchor.
                if (mImageDrawBound.Size == Size.Empty)
                {
                    mImageDrawBound.Size = new Size(Convert.ToInt32(mDispSourceSize.Width * mZoom), Convert.ToInt32(mDispSourceSize.Height * mZoom));
                }
                // Centring happens before UpdateZoom, and the centre anchor set above makes
                // UpdateZoom scale around the middle of the view rather than around the mouse.
                SetCenter();
            }
            // Runs even when the fit scale already matches, so scroll bars and the repaint are
            // refreshed; the anchor is cleared afterwards so later zooms follow the mouse again.
            UpdateZoom();
            mCenterPoint = Point.Empty;
            mIsFitChanging = false;
        }

        /// <summary>
        /// Centres the image on both axes, refreshes scroll bar visibility and repaints. For the
        /// Vision system type it does none of this.
        /// </summary>
        public void SetCenter()
        {
            if (Memory.Instance.SystemType == (int)Define.eSystemType.Vision) return;
            SetCenterH();
            SetCenterV();
            VisibleScroll();
            this.Invalidate();
        }

        /// <summary>
        /// Centres the image horizontally and moves the horizontal bar to match.
        /// </summary>
        private void SetCenterH()
        {
            if (AreaMode == eAraeMode.Free)
            {
                // In Free mode X may go negative when the image is wider than the view, and the
                // bar value takes X directly, since the Free range is symmetric around 0.
                mImageDrawBound.X = DispRect.Width / 2 - mImageDrawBound.Width / 2;
                if (hScroll.InvokeRequired)
                {
                    hScroll.Invoke(() => { return hScroll.Value = mImageDrawBound.X; });
                }
                else
                {
                    hScroll.Value = mImageDrawBound.X;
                }
            }
            else
            {
                // In Fit mode X never goes below 0: a 661-wide image in an 826-wide view gets X =
                // 413 − 330 = 83, while a wider image sits at the left edge. The bar is updated
                // only while it is visible.
                mImageDrawBound.X = Math.Max(0, DispRect.Width / 2 - mImageDrawBound.Width / 2);
                if (hScroll.InvokeRequired)
                {
                    hScroll.Invoke(() =>
                    {
                        if (hScroll.Visible)
                        {
                            hScroll.Value = mImageDrawBound.X;
                        }
                    });
                }
                else
                {
                    if (hScroll.Visible)
                    {
                        hScroll.Value = mImageDrawBound.X;
                    }
                }
            }
        }

        /// <summary>
        /// Vertical counterpart of SetCenterH, with the same Free and Fit rules applied to Y and
        /// DispRect.Height.
        /// </summary>
        private void SetCenterV()
        {
            if (AreaMode == eAraeMode.Free)
            {
                mImageDrawBound.Y = DispRect.Height / 2 - mImageDrawBound.Height / 2;
                if (vScroll.InvokeRequired)
                {
                    vScroll.Invoke(() => { return vScroll.Value = mImageDrawBound.Y; });
                }
                else
                {
                    vScroll.Value = mImageDrawBound.Y;
                }
            }
            else
            {
                mImageDrawBound.Y = Math.Max(0, DispRect.Height / 2 - mImageDrawBound.Height / 2);
                if (vScroll.InvokeRequired)
                {
                    vScroll.Invoke(() =>
                    {
                        if (vScroll.Visible)
                        {
                            vScroll.Value = Math.Abs(mImageDrawBound.Y);
                        }
                    });
                }
                else
                {
                    if (vScroll.Visible)
                    {
                        vScroll.Value = Math.Abs(mImageDrawBound.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Resizes the draw rectangle to mDispSourceSize × mZoom while keeping the anchor point
        /// over the same spot of the image, then keeps scroll bars, position and visibility
        /// consistent with the new size.
        /// </summary>
        private void UpdateZoom()
        {
            // Panel visibility before the resize, used at the end to tell whether a bar has just
            // appeared.
            bool vscrol = false;
            bool hscrol = false;
            if (pnlVScroll.InvokeRequired)
            {
                pnlVScroll.Invoke(() => { return vscrol = pnlVScroll.Visible; });
            }
            else
            {
                vscrol = pnlVScroll.Visible;
            }
            if (pnlHScroll.InvokeRequired)
            {
                pnlHScroll.Invoke(() => { return hscrol = pnlHScroll.Visible; });
            }
            else
            {
                hscrol = pnlHScroll.Visible;
            }

            // An empty size means a fresh layout: the image goes to the origin, with no anchor
            // maths.
            if (mImageDrawBound.Size == Size.Empty)
            {
                mImageDrawBound.Location = new Point(0, 0);
                mImageDrawBound.Size = new Size(Convert.ToInt32(mDispSourceSize.Width * mZoom), Convert.ToInt32(mDispSourceSize.Height * mZoom));

                VisibleScroll();
                SetScrollMinMax();
            }
            else
            {
                // Growth in pixels on each axis from the current size to the new one; negative
                // when zooming out.
                float deltaW = Convert.ToInt32(mDispSourceSize.Width * mZoom) - mImageDrawBound.Width;
                float deltaH = Convert.ToInt32(mDispSourceSize.Height * mZoom) - mImageDrawBound.Height;

                Point clintMousePoint = Point.Empty;
                // The anchor is the centre point SizeFit sets, or otherwise the mouse pointer in
                // client coordinates.
                if (mCenterPoint == Point.Empty)
                {
                    clintMousePoint = this.PointToClient(MousePosition);
                }
                else
                {
                    clintMousePoint = mCenterPoint;
                }
                // Offset of the anchor from the image's left and top edges; the checks below
                // replace it when the anchor lies outside those bounds.
                float tempX = clintMousePoint.X - mImageDrawBound.X;
                float tempY = clintMousePoint.Y - mImageDrawBound.Y;

                if (clintMousePoint.X >= mImageDrawBound.Width)
                {
                    tempX = mImageDrawBound.Width - mImageDrawBound.X;
                }
                else if (clintMousePoint.X < 0)
                {
                    tempX = Math.Abs(mImageDrawBound.X);
                }

                if (clintMousePoint.Y >= mImageDrawBound.Height)
                {
                    tempY = mImageDrawBound.Height - mImageDrawBound.Y;
                }
                else if (clintMousePoint.Y < 0)
                {
                    tempY = Math.Abs(mImageDrawBound.Y);
                }

                // Fraction of the image under the anchor. For example an 800-wide image at X 0
                // with the pointer at 200 gives 0.25; zooming the 800 source from 1.0 to 1.5 makes
                // it 1200 wide, deltaW 400, so X moves by 100 to −100 and the same image spot
                // stays under the pointer.
                mImageContrastMSPoint.Width = (tempX / mImageDrawBound.Width);
                mImageContrastMSPoint.Height = (tempY / mImageDrawBound.Height);

                mImageDrawBound.Size = new Size(Convert.ToInt32(mDispSourceSize.Width * mZoom), Convert.ToInt32(mDispSourceSize.Height * mZoom));

                // If either fraction is not positive, only the size changes and the position is
                // left to the checks below.
                if (mImageContrastMSPoint.Width > 0 && mImageContrastMSPoint.Height > 0)
                {
                    VisibleScroll();
                    SetScrollMinMax();
                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlHScroll.Visible))
                    {
                        // A shift that would take the image past the reachable end of the bar pins
                        // it at minus Maximum minus LargeChange instead.
                        if (hScroll.GetMaximum() - hScroll.GetLargeChange() < Math.Abs(mImageDrawBound.X - (int)Math.Round(deltaW * mImageContrastMSPoint.Width, 0, MidpointRounding.AwayFromZero)))
                        {
                            mImageDrawBound.X = -(hScroll.GetMaximum() - hScroll.GetLargeChange());
                        }
                        else
                        {
                            mImageDrawBound.X -= (int)Math.Round(deltaW * mImageContrastMSPoint.Width, 0, MidpointRounding.AwayFromZero);
                        }

                        if (AreaMode == eAraeMode.Fit)
                        {
                            // In Fit mode the image may not start right of the bar minimum, so it
                            // cannot drift away from the left edge while it overflows.
                            if (mImageDrawBound.X > hScroll.GetMinimum())
                            {
                                mImageDrawBound.X = hScroll.GetMinimum();
                            }
                        }

                        // Fit bars hold the distance scrolled as a positive value, while Free bars
                        // hold X itself.
                        if (AreaMode == eAraeMode.Fit)
                        {
                            hScroll.SetValue(Math.Abs(mImageDrawBound.X));
                        }
                        else
                        {
                            hScroll.SetValue(mImageDrawBound.X);
                        }
                    }
                    else
                    {
                        // With no horizontal bar in Fit mode there is nothing to scroll, so the
                        // image is centred instead.
                        SetCenterH();
                    }

                    if (AreaMode == eAraeMode.Free || (AreaMode == eAraeMode.Fit && pnlVScroll.IsVisible()))
                    {
                        if (vScroll.GetMaximum() - vScroll.GetLargeChange() < Math.Abs(mImageDrawBound.Y - (int)Math.Round(deltaH * mImageContrastMSPoint.Height, 0, MidpointRounding.AwayFromZero)))
                        {
                            mImageDrawBound.Y = -(vScroll.GetMaximum() - vScroll.GetLargeChange());
                        }
                        else
                        {
                            mImageDrawBound.Y -= (int)Math.Round(deltaH * mImageContrastMSPoint.Height, 0, MidpointRounding.AwayFromZero);
                        }

                        if (AreaMode == eAraeMode.Fit)
                        {
                            if (mImageDrawBound.Y > vScroll.GetMinimum())
                            {
                                mImageDrawBound.Y = vScroll.GetMinimum();
                            }
                        }
                        if (AreaMode == eAraeMode.Fit)
                        {
                            vScroll.SetValue(Math.Abs(mImageDrawBound.Y));
                        }
                        else
                        {
                            vScroll.SetValue(mImageDrawBound.Y);
                        }
                    }
                    else
                    {
                        SetCenterV();
                    }
                }
            }

            // In Free mode an image pushed completely out of view by the zoom is brought back to
            // the centre.
            if (!DispRect.IntersectsWith(mImageDrawBound) && AreaMode == eAraeMode.Free)
            {
                mImageDrawBound.X = DispRect.Width / 2 - mImageDrawBound.Width / 2;
                mImageDrawBound.Y = DispRect.Height / 2 - mImageDrawBound.Height / 2;
                hScroll.SetValue(mImageDrawBound.X);
                vScroll.SetValue(mImageDrawBound.Y);
            }

            // Runs again because the position may have changed since the earlier pass.
            VisibleScroll();
            SetScrollMinMax();

            // Skipped during SizeFit. A bar that has just appeared means the image now overflows,
            // so a leftover positive margin from centring is removed; an axis without a bar is
            // centred instead.
            if (!mIsFitChanging && AreaMode == eAraeMode.Fit)
            {
                if (pnlVScroll.IsVisible())
                {
                    if (!vscrol)
                    {
                        if (mImageDrawBound.Y > 0)
                        {
                            mImageDrawBound.Y = 0;
                            vScroll.SetValue(0);
                        }
                    }
                }
                else
                {
                    SetCenterV();
                }
                if (pnlHScroll.IsVisible())
                {
                    if (!hscrol)
                    {
                        if (mImageDrawBound.X > 0)
                        {
                            mImageDrawBound.X = 0;
                            hScroll.SetValue(0);
                        }
                    }
                }
                else
                {
                    SetCenterH();
                }
            }

            // Records the final bar positions and repaints, through InvokeInvalidate.
            MemoryScrollPosition();

            this.InvokeInvalidate();
        }

        /// <summary>
        /// Shows a panel only when the image needs scrolling on that axis, through Invoke when
        /// called off the UI thread.
        /// </summary>
        private void VisibleScroll()
        {
            if (pnlHScroll.InvokeRequired)
            {
                pnlHScroll.Invoke(() =>
                {
                    if (AreaMode == eAraeMode.Free)
                    {
                        pnlHScroll.Visible = mImageDrawBound.Left < 0 || mImageDrawBound.Right > DispRect.Width;
                    }
                    else
                    {
                        // In Fit mode the second assignment decides: the available width shrinks
                        // by the vertical panel's width when that panel is shown. For example a
                        // view 826 wide with the 18-wide panel shown leaves 808, so an 815-wide
                        // image shows the bar.
                        pnlHScroll.Visible = mImageDrawBound.Width > DispRect.Width;
                        pnlHScroll.Visible = mImageDrawBound.Width > DispRect.Width - (pnlVScroll.IsVisible() ? pnlVScroll.Width : 0);
                    }
                });
            }
            else
            {
                if (AreaMode == eAraeMode.Free)
                {
                    pnlHScroll.Visible = mImageDrawBound.Left < 0 || mImageDrawBound.Right > DispRect.Width;
                }
                else
                {
                    pnlHScroll.Visible = mImageDrawBound.Width > DispRect.Width;
                    pnlHScroll.Visible = mImageDrawBound.Width > DispRect.Width - (pnlVScroll.IsVisible() ? pnlVScroll.Width : 0);
                }
            }
            // The vertical panel is decided after the horizontal one, so it sees the horizontal
            // panel's new visibility, while the horizontal decision above used the vertical
            // panel's previous state.
            if (pnlVScroll.InvokeRequired)
            {
                pnlVScroll.Invoke(() =>
                {
                    if (AreaMode == eAraeMode.Free)
                    {
                        pnlVScroll.Visible = mImageDrawBound.Top < 0 || mImageDrawBound.Bottom > DispRect.Height;
                    }
                    else
                    {
                        pnlVScroll.Visible = mImageDrawBound.Height > DispRect.Height;
                        pnlVScroll.Visible = mImageDrawBound.Height > DispRect.Height - (pnlHScroll.IsVisible() ? pnlHScroll.Height : 0);
                    }
                });
            }
            else
            {
                if (AreaMode == eAraeMode.Free)
                {
                    pnlVScroll.Visible = mImageDrawBound.Top < 0 || mImageDrawBound.Bottom > DispRect.Height;
                }
                else
                {
                    pnlVScroll.Visible = mImageDrawBound.Height > DispRect.Height;
                    pnlVScroll.Visible = mImageDrawBound.Height > DispRect.Height - (pnlHScroll.IsVisible() ? pnlHScroll.Height : 0);
                }
            }
        }
    }
}
