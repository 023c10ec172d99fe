using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.MyControl
{
    /// <summary>
    /// A flat progress bar. A new maximum is reserved and takes effect at the next Reset, so a
    /// change of setting never cuts a running count short.
    /// </summary>
    public class MyProgress : Control
    {
        private int mMaximum = 100;
        private int mReserveMaximum = 100;
        private int mValue;

        public MyProgress()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public int Maximum
        {
            get
            {
                return mMaximum;
            }
        }

        public int Value
        {
            get
            {
                return mValue;
            }
            set
            {
                mValue = Math.Max(0, Math.Min(mMaximum, value));
                Invalidate();
            }
        }

        public void SetReserveMaximum(int pMaximum)
        {
            mReserveMaximum = Math.Max(0, pMaximum);
        }

        /// <summary>
        /// Applies the reserved maximum and empties the bar.
        /// </summary>
        public void Reset()
        {
            mMaximum = mReserveMaximum;
            Value = 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (mMaximum > 0 && mValue > 0)
            {
                int tWidth = (int)((long)ClientSize.Width * mValue / mMaximum);
                e.Graphics.FillRectangle(Brushes.LightGreen, 0, 0, tWidth, ClientSize.Height);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
