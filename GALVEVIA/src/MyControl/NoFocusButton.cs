using System.Windows.Forms;

namespace GALVEVIA.MyControl
{
    /// <summary>
    /// A button that never takes focus and never draws focus cues, so a click leaves the keyboard
    /// where it was.
    /// </summary>
    public class NoFocusButton : Button
    {
        public NoFocusButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
