/*
 * A UserControl that lays out two DateTimePickers around a "~" label and gives their values back
 * as formatted text. The constructor gives both pickers the shared custom format and up-down
 * editing, adds the three child controls, then lays them out. ApplySize runs again on every resize
 * and whenever SizeMode is set, so the layout follows the current client size and mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.MyControl
{
    /// <summary>
    /// A From ~ To period. Both ends are read as "yyyy-MM-dd HH:mm:ss" text, which DateTime.Parse
    /// reads back. It opens on today, from midnight to the end of the day.
    /// </summary>
    public class OrderDateTImePicker : UserControl
    {
        public enum eSizeMode
        {
            FHD,
            UHD
        }

        private const string FORMAT = "yyyy-MM-dd HH:mm:ss";

        private readonly DateTimePicker dtpFrom = new DateTimePicker();
        private readonly DateTimePicker dtpTo = new DateTimePicker();
        private readonly Label lblTilde = new Label();
        private eSizeMode mSizeMode = eSizeMode.FHD;

        public OrderDateTImePicker()
        {
            foreach (DateTimePicker tPicker in new[] { dtpFrom, dtpTo })
            {
                tPicker.Format = DateTimePickerFormat.Custom;
                tPicker.CustomFormat = FORMAT;
                tPicker.ShowUpDown = true;
            }
            dtpFrom.Value = DateTime.Today;
            // Tomorrow's midnight minus one second, 23:59:59 today, so a period that ends with To
            // still takes in the last second of the day.
            dtpTo.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            lblTilde.Text = "~";
            lblTilde.TextAlign = ContentAlignment.MiddleCenter;

            Controls.Add(dtpFrom);
            Controls.Add(lblTilde);
            Controls.Add(dtpTo);
            ApplySize();
        }

        public string FromDateTime
        {
            get
            {
                return dtpFrom.Value.ToString(FORMAT);
            }
        }

        public string ToDateTime
        {
            get
            {
                return dtpTo.Value.ToString(FORMAT);
            }
        }

        public eSizeMode SizeMode
        {
            get
            {
                return mSizeMode;
            }
            set
            {
                mSizeMode = value;
                ApplySize();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ApplySize();
        }

        /// <summary>
        /// The large display gets twice the font; the two pickers share the width beside the "~".
        /// </summary>
        private void ApplySize()
        {
            // Setting the UserControl's Font lets the child controls, which have no Font of their
            // own set here, take it up as the ambient font.
            Font = new Font("맑은 고딕", mSizeMode == eSizeMode.UHD ? 24F : 12F);
            int tTilde = mSizeMode == eSizeMode.UHD ? 40 : 20;
            // Each picker gets half of what the tilde leaves. For a width of 300 in FHD, (300 -
            // 20) / 2 = 140, so the tilde sits at 140..160 and dtpTo at 160..300. Math.Max keeps a
            // control narrower than the tilde from getting a negative width.
            int tWidth = Math.Max(0, (ClientSize.Width - tTilde) / 2);
            dtpFrom.SetBounds(0, 0, tWidth, ClientSize.Height);
            lblTilde.SetBounds(tWidth, 0, tTilde, ClientSize.Height);
            dtpTo.SetBounds(tWidth + tTilde, 0, tWidth, ClientSize.Height);
        }
    }
}
