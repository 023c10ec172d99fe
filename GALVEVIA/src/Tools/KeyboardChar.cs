using System;
using System.Windows.Forms;

namespace GALVEVIA.Tools
{
    /// <summary>
    /// Turns a key code into the short name shown on screen and stored in the settings, and back:
    /// F1, A, 1, Space and so on.
    /// </summary>
    public static class KeyboardChar
    {
        public static string ConvertShort(byte pKeyCode)
        {
            Keys tKey = (Keys)pKeyCode;
            // The digit row is shown as the digit itself; every other key by its Keys name.
            if (tKey >= Keys.D0 && tKey <= Keys.D9)
            {
                return ((char)('0' + (tKey - Keys.D0))).ToString();
            }
            return tKey.ToString();
        }

        /// <summary>
        /// The key code of a short name, or 0 when the name is empty or unknown.
        /// </summary>
        public static byte ConvertByte(string pShortName)
        {
            string tName = pShortName?.Trim() ?? string.Empty;
            if (tName.Length == 1 && char.IsDigit(tName[0]))
            {
                return (byte)(Keys.D0 + (tName[0] - '0'));
            }
            if (tName.Length > 0 && Enum.TryParse(tName, true, out Keys tKey) && (int)tKey <= byte.MaxValue)
            {
                return (byte)tKey;
            }
            return 0;
        }
    }
}
