using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GALVEVIA.Processor;
using GALVEVIA.UI;

namespace GALVEVIA
{
    /// <summary>
    /// Starts the program: WinForms set-up, the waiting screen of the large display, then the
    /// Manager, which builds everything else.
    /// </summary>
    internal static class Program
    {
        private static FrmWait mFrmWait;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only the large display (SystemType 2) shows the waiting screen, on a UI thread of
            // its own, while Manager loads. Manager closes it through CloseWait.
            if (ReadSystemType() == (int)Define.eSystemType.Preview)
            {
                // Not disposed: a FrmWait shown after the wait below has timed out still sets it.
                var tShown = new ManualResetEventSlim();
                var tThread = new Thread(() =>
                {
                    mFrmWait = new FrmWait();
                    mFrmWait.Shown += (s, e) => tShown.Set();
                    Application.Run(mFrmWait);
                });
                tThread.IsBackground = true;
                tThread.SetApartmentState(ApartmentState.STA);
                tThread.Start();
                tShown.Wait(5000);
            }

            Application.Run(new Manager());
        }

        /// <summary>
        /// Closes the waiting screen on its own thread.
        /// </summary>
        internal static void CloseWait()
        {
            if (mFrmWait != null && !mFrmWait.IsDisposed)
            {
                ExternalMethods.SafeClosing(mFrmWait);
            }
        }

        private static int ReadSystemType()
        {
            try
            {
                var doc = new XmlDocument();
                doc.Load(@"Config/Config.xml");
                return Convert.ToInt32(doc.DocumentElement?.SelectSingleNode("SystemType")?.InnerText);
            }
            catch (Exception)
            {
                // Manager reports a missing or broken file when it loads it.
                return 0;
            }
        }
    }
}
