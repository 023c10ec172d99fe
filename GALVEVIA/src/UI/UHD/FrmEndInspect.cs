/*
 * Shows a product's judgment result in a borderless popup. The constructor divides every font size
 * by the screen DPI over 96, so at 144 DPI a 40 pt font becomes 40 × 96 / 144 ≈ 26.7 pt; it then
 * hooks a border painter onto the message label. Action builds the label's text and colors from
 * the judgment code on the UI thread and then shows the form. OnPaint draws a light outline around
 * the form itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.UHD
{
    public partial class FrmEndInspect : Form
    {
        internal enum eAction
        {
            Good,
            NG,
            Timeout,
        }

        public FrmEndInspect()
        {
            InitializeComponent();

            using (Graphics g = CreateGraphics())
            {
                float dpiX = g.DpiX;

                foreach (Control c in this.Controls)
                {
                    c.Font = new Font(c.Font.Name, c.Font.Size * 96 / dpiX, c.Font.Style);

                    // Only the direct children of each top-level control are rescaled; deeper
                    // descendants keep their designer font size.
                    if (c.HasChildren)
                    {
                        foreach (Control cChild in c.Controls)
                        {
                            cChild.Font = new Font(cChild.Font.Name, cChild.Font.Size * 96 / dpiX, cChild.Font.Style);
                        }
                    }
                }

                // 폼 위/아래 짤림 현상 해결
                this.Font = new Font(this.Font.Name, this.Font.Size * 96 / dpiX, this.Font.Style);

                CreateEvent();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The rectangle is shrunk by the pen width so the right and bottom edges stay inside
            // the form.
            Rectangle borderRect = new Rectangle(0, 0, this.Width - 2, this.Height - 2);
            using (Pen borderPen = new Pen(Color.FromArgb(245, 245, 245), 2))
            {
                e.Graphics.DrawRectangle(borderPen, borderRect);
            }
        }

        /// <summary>
        /// Any pJudge that equals neither Timeout nor Good is shown as "NG" on a red background; a
        /// Vision system says "Good" where other systems say "OK".
        /// </summary>
        internal void Action(string pProductID, int pJudge)
        {
            Action action = () =>
            {
                if (GALVEVIA.Processor.Memory.Instance.SystemType == (int)Processor.Define.eSystemType.Vision)
                {
                    lblMessage.Text = $"The '{pProductID}'\r\nproduct was judged to be\r\n" +
                    $"'{(pJudge == (int)Processor.Define.eJudgeResult.Timeout ? "Timeout" : pJudge == (int)Processor.Define.eJudgeResult.Good ? "Good" : "NG")}'";
                }
                else
                {
                    lblMessage.Text = $"The '{pProductID}'\r\nproduct was judged to be\r\n" +
                    $"'{(pJudge == (int)Processor.Define.eJudgeResult.Timeout ? "Timeout" : pJudge == (int)Processor.Define.eJudgeResult.Good ? "OK" : "NG")}'";
                }
                lblMessage.BackColor = pJudge == (int)Processor.Define.eJudgeResult.Timeout ? Color.FromArgb(54, 54, 54) : pJudge == (int)Processor.Define.eJudgeResult.Good ? Color.Lime : Color.Red;
                // Timeout keeps the designer's grey-on-dark look, while Good and NG use black
                // text.
                lblMessage.ForeColor = pJudge == (int)Processor.Define.eJudgeResult.Timeout ? Color.FromArgb(217, 217, 217) : Color.Black;
                lblMessage.Invalidate();

                this.Visible = true;
                this.BringToFront();
            };


            // Invoke blocks the calling thread until the label has been updated and the form
            // shown.
            if (lblMessage.InvokeRequired)
            {
                lblMessage.Invoke(new Action(() =>
                {
                    action();
                }));
            }
            else
            {
                action();
            }
        }

        private void CreateEvent()
        {
            // This handler runs after the label paints its own background and text, so the white
            // outline is drawn on top of them.
            lblMessage.Paint += (sender, e) =>
            {
                Rectangle borderRect = new Rectangle(0, 0, lblMessage.Width - 2, lblMessage.Height - 2);
                using (Pen borderPen = new Pen(Color.White, 2))
                {
                    e.Graphics.DrawRectangle(borderPen, borderRect);
                }
            };
        }

    }
}
