using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace GALVEVIA
{
    /// <summary>
    /// Control helpers that any thread may call: each one runs on the control's own thread,
    /// through Invoke when it is called from another.
    /// </summary>
    public static class ExternalMethods
    {
        /// <summary>
        /// The AnimateWindow flags that the forms ask for.
        /// </summary>
        public enum AnimationEffect
        {
            AW_BLEND = 0x80000
        }

        private const int AW_ACTIVATE = 0x20000;

        [DllImport("user32.dll")]
        private static extern bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);

        private static void OnThread(Control pControl, Action pAction)
        {
            if (pControl.InvokeRequired)
            {
                pControl.Invoke(pAction);
            }
            else
            {
                pAction();
            }
        }

        private static T OnThread<T>(Control pControl, Func<T> pFunc)
        {
            return pControl.InvokeRequired ? (T)pControl.Invoke(pFunc) : pFunc();
        }

        /// <summary>
        /// Sets the protected DoubleBuffered property, which the designer cannot reach.
        /// </summary>
        public static void DoubleBuffered(this Control pControl, bool pSetting)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                           .SetValue(pControl, pSetting, null);
        }

        public static void SafeClosing(Form pForm)
        {
            OnThread(pForm, () => pForm.Close());
        }

        /// <summary>
        /// Shows the form with the given effect. Mono has no AnimateWindow, so the form is shown
        /// at once there.
        /// </summary>
        public static void AnimateEffect(Form pForm, int pMilliseconds, AnimationEffect pEffect)
        {
            OnThread(pForm, () =>
            {
                if (Type.GetType("Mono.Runtime") == null)
                {
                    AnimateWindow(pForm.Handle, pMilliseconds, (int)pEffect | AW_ACTIVATE);
                }
                pForm.Visible = true;
            });
        }

        /// <summary>
        /// Shows a message over pOwner: the large display's own FrmMessage when the owner is a UHD
        /// form, the standard box otherwise. An interval above 0 closes FrmMessage by itself after
        /// that many milliseconds.
        /// </summary>
        public static DialogResult ShowMessageBox(this Form owner, string text, string caption, int interval = 0, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxButtons btns = MessageBoxButtons.OK, MessageBoxDefaultButton defButton = MessageBoxDefaultButton.Button1)
        {
            Func<DialogResult> tShow = () =>
            {
                if (owner != null && owner.GetType().Namespace.Contains("UHD"))
                {
                    using (var tMessage = new UI.UHD.FrmMessage(text, interval, icon, btns, defButton) { Text = caption })
                    {
                        return tMessage.ShowDialog(owner);
                    }
                }
                return owner == null ? MessageBox.Show(text, caption, btns, icon, defButton)
                                     : MessageBox.Show(owner, text, caption, btns, icon, defButton);
            };
            return owner == null ? tShow() : OnThread(owner, tShow);
        }

        public static DialogResult ShowMessageBox(Form owner, string text, string caption, MessageBoxButtons btns, MessageBoxIcon icon)
        {
            return ShowMessageBox(owner, text, caption, 0, icon, btns);
        }

        /// <summary>
        /// The one-way form of a password that the host stores and compares: the SHA-256 of its
        /// UTF-8 bytes, as lowercase hex.
        /// </summary>
        public static string Encrypt(string pText)
        {
            using (SHA256 tSha = SHA256.Create())
            {
                byte[] tHash = tSha.ComputeHash(Encoding.UTF8.GetBytes(pText ?? string.Empty));
                return BitConverter.ToString(tHash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        /// <summary>
        /// The value of "KEY=VALUE" or "KEY=[value with spaces]" in a space separated message, or
        /// "" when the key is absent.
        /// </summary>
        public static string Parsing(this string msg, string key)
        {
            string tText = " " + (msg ?? string.Empty);
            int tStart = tText.IndexOf(" " + key + "=", StringComparison.Ordinal);
            if (tStart < 0)
            {
                return string.Empty;
            }
            tStart += key.Length + 2;
            if (tStart < tText.Length && tText[tStart] == '[')
            {
                int tClose = tText.IndexOf(']', tStart + 1);
                return tClose < 0 ? tText.Substring(tStart + 1) : tText.Substring(tStart + 1, tClose - tStart - 1);
            }
            int tEnd = tText.IndexOf(' ', tStart);
            return tEnd < 0 ? tText.Substring(tStart) : tText.Substring(tStart, tEnd - tStart);
        }

        /// <summary>
        /// The number in the text, or 0 when it holds none.
        /// </summary>
        public static int Int32(this string pText)
        {
            return int.TryParse(pText?.Trim(), out int tValue) ? tValue : 0;
        }

        public static void Enable(this Control pControl)
        {
            OnThread(pControl, () => pControl.Enabled = true);
        }

        public static void Disable(this Control pControl)
        {
            OnThread(pControl, () => pControl.Enabled = false);
        }

        public static void SetBackColor(this Control pControl, Color pColor)
        {
            OnThread(pControl, () => pControl.BackColor = pColor);
        }

        public static void SetForeColor(this DataGridViewCell pCell, Color pColor)
        {
            OnThread(pCell.DataGridView, () => pCell.Style.ForeColor = pColor);
        }

        public static void SetText(this Control pControl, string pText)
        {
            OnThread(pControl, () => pControl.Text = pText);
        }

        public static string GetText(this Control pControl)
        {
            return OnThread(pControl, () => pControl.Text);
        }

        public static void SetText(this DataGridViewCell pCell, string pText)
        {
            OnThread(pCell.DataGridView, () => pCell.Value = pText);
        }

        public static string GetText(this DataGridViewCell pCell)
        {
            return OnThread(pCell.DataGridView, () => pCell.Value?.ToString() ?? string.Empty);
        }

        public static bool SetFocus(this Control pControl)
        {
            return OnThread(pControl, () => pControl.Focus());
        }

        public static void Hiding(this Control pControl)
        {
            OnThread(pControl, () => pControl.Visible = false);
        }

        public static void Showing(this Control pControl)
        {
            OnThread(pControl, () => pControl.Visible = true);
        }

        public static bool IsVisible(this Control pControl)
        {
            return OnThread(pControl, () => pControl.Visible);
        }

        public static int GetWidth(this Control pControl)
        {
            return OnThread(pControl, () => pControl.Width);
        }

        public static int GetHeight(this Control pControl)
        {
            return OnThread(pControl, () => pControl.Height);
        }

        public static int GetMaximum(this ScrollBar pScrollBar)
        {
            return OnThread(pScrollBar, () => pScrollBar.Maximum);
        }

        public static int GetMinimum(this ScrollBar pScrollBar)
        {
            return OnThread(pScrollBar, () => pScrollBar.Minimum);
        }

        public static int GetLargeChange(this ScrollBar pScrollBar)
        {
            return OnThread(pScrollBar, () => pScrollBar.LargeChange);
        }

        public static void SetValue(this ScrollBar pScrollBar, int pValue)
        {
            OnThread(pScrollBar, () => pScrollBar.Value = pValue);
        }

        public static void InvokeInvalidate(this Control pControl)
        {
            OnThread(pControl, () => pControl.Invalidate());
        }
    }
}
