using System;
using System.Reflection;
using System.Runtime.InteropServices;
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
    }
}
