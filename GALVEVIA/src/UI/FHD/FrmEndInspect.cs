/*
 * Shows a borderless popup that reports the judged result of one product, picking its wording and
 * colors from a judge code and the system type in Processor.Memory. Action can be called from any
 * thread: it moves the update onto the label's UI thread, then shows the form and brings it to
 * front.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    public partial class FrmEndInspect : Form
    {
        internal enum eAction
        {
            Good=0,
            NG=1,
            Timeout=2
        }

        public FrmEndInspect()
        {
            InitializeComponent();
            // Hooks the border painting for the label, which covers most of the form and so needs
            // its own outline.
            CreateEvent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A one-pixel pen draws the right and bottom edges at x+width and y+height, so Width -
            // 1 and Height - 1 keep those edges inside the form.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Pen pen = new Pen(Color.WhiteSmoke))
            {
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        internal void Action(string pProductID, int pJudge)
        {
            Action act = delegate ()
            {
                // In a Vision system a pass reads "Good", otherwise "OK". Timeout is tested first,
                // and any code other than Timeout or Good is shown as "NG".
                if(Processor.Memory.Instance.SystemType==(int)Processor.Define.eSystemType.Vision)
                {
                    lblMessage.Text = $"The '{pProductID}'\r\nproduct was judged to be\r\n'{(pJudge == (int)Processor.Define.eJudgeResult.Timeout ? "Timeout" : pJudge == (int)Processor.Define.eJudgeResult.Good ? "Good" : "NG")}'";
                }
                else
                {
                    lblMessage.Text = $"The '{pProductID}'\r\nproduct was judged to be\r\n'{(pJudge == (int)Processor.Define.eJudgeResult.Timeout ? "Timeout" : pJudge == (int)Processor.Define.eJudgeResult.Good ? "OK" : "NG")}'";
                }

                // Timeout keeps the designer's dark gray with light text. Good turns lime, and
                // every other code turns red, both with black text.
                lblMessage.BackColor = pJudge == (int)Processor.Define.eJudgeResult.Timeout ? Color.FromArgb(54, 54, 54) : pJudge == (int)Processor.Define.eJudgeResult.Good ? Color.Lime : Color.Red;
                lblMessage.ForeColor = pJudge == (int)Processor.Define.eJudgeResult.Timeout ? Color.FromArgb(217, 217, 217) : Color.Black;
                lblMessage.Invalidate();
                Visible = true;
                BringToFront();
            };

            // Invoke runs act synchronously on the label's thread, so a background caller waits
            // until the popup has been updated.
            if (lblMessage.InvokeRequired)
            {
                lblMessage.Invoke(new Action(() =>
                {
                    act();
                }));
            }
            else
            {
                act();
            }

        }

        private void CreateEvent()
        {
            lblMessage.Paint += delegate (object? sender, PaintEventArgs e)
            {
                Rectangle rect = new Rectangle(0, 0, lblMessage.Width - 1, lblMessage.Height - 1);
                using (Pen pen = new Pen(Color.WhiteSmoke))
                {
                    e.Graphics.DrawRectangle(pen, rect);
                }
            };
        }
    }
}
