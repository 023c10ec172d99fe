/*
 * Builds a fixed 400×120 borderless window that stays on top, sits in the centre of the screen and
 * has no taskbar entry. Its only content is one label that fills it, with large bold light-grey
 * text on a dark-grey background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI
{
    /// <summary>
    /// The borderless "Loading…" screen shown while the large display starts.
    /// </summary>
    public class FrmWait : Form
    {
        public FrmWait()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(400, 120);
            Name = "FrmWait";
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Text = "Loading…",
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.FromArgb(217, 217, 217),
                Font = new Font("맑은 고딕", 20F, FontStyle.Bold)
            });
        }
    }
}
