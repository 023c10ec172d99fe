/*
 * Sets up a logger, loaded from the application's XML config, that writes log lines as text and
 * also copies them into the main form's log view. It also defines an application context that runs
 * startup and shutdown. Manager's constructor registers itself as the shared instance and calls
 * LogManagement.Init. It then gathers the machine's active IPv4 addresses into Memory, loads
 * settings, builds the main form through LogicManagement and hooks the close handlers. Each log
 * override checks Manager.Instance.MainForm, so logs written before the main form exists go only
 * to the text output. Any startup exception is logged if the logger exists, shown in a message
 * box, and ends the process.
 */
using WELVOBEX.Framework;
using static WELVOBEX.Framework.Loggers;
using GALVEVIA.UI;
using GALVEVIA.UI.FHD;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace GALVEVIA.Processor
{
    /// <summary>
    /// Shared logger whose level methods call base.Write with the caller's method. Once a main form
    /// exists, they also send the written line, minus its first 25 characters, to
    /// LogicManagement.AddLog; the ERROR variants send it in red.
    /// </summary>
    public class LogManagement : TextLogger
    {
        /// <summary>
        /// Set only by Init, and only while still null, so later Init calls keep the first
        /// instance.
        /// </summary>
        private static LogManagement mInstance;

        public static LogManagement Instance
        {
            get
            {
                return mInstance;
            }
        }

        /// <summary>
        /// Needed by XmlSerializer in Init; unlike the other constructor, it does not call Start.
        /// </summary>
        public LogManagement() { }

        /// <summary>
        /// Passes the settings to TextLogger and starts it at once with Start(true).
        /// </summary>
        public LogManagement(string pFolderName, string pLogTitle, int pBacupDay, eRollingStyle pLogMode, eLevel pWriteLevel = eLevel.INFO, string? pPettern = null) : base(pFolderName, pLogTitle, pBacupDay, pLogMode, pWriteLevel, pPettern)
        {
            this.Start(true);
        }

        public static void Init()
        {
            if (LogManagement.mInstance == null)
            {
                var doc = new XmlDocument();
                doc.Load(@"Config/Config.xml");
                // Reads the LogManagement element under the root; its LogFolder child names the
                // folder to create, and the whole element is then deserialized into the instance.
                XmlNode? node = doc.DocumentElement?.SelectSingleNode("LogManagement");

                string folder = node.SelectSingleNode("LogFolder").InnerText;
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                try
                {
                    // The element's own XML is turned into bytes so XmlSerializer can read it as a
                    // standalone document whose root is LogManagement.
                    using (MemoryStream xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(node.OuterXml)))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(LogManagement));
                        LogManagement.mInstance = (LogManagement)serializer.Deserialize(xmlStream);
                    }
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        #region [Override Method(오버라이드 된 메서드)]
        public override string DEBUG(string pLog)
        {
            // A message is written only when the configured WriteLevel is at or below DEBUG, so
            // the order of eLevel values decides which calls pass.
            if (this.WriteLevel <= eLevel.DEBUG)
            {
                // Frame 1 is the method that called DEBUG, so the log records the caller rather
                // than this override.
                string result = base.Write(eLevel.DEBUG, pLog, new StackTrace().GetFrame(1).GetMethod(), null);
                // MainForm stays null until Manager's constructor assigns it, so early startup
                // logs skip the copy to the UI.
                if (result != null && Manager.Instance.MainForm != null)
                {
                    LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25));
                }
                return result;
            }

            return null;
        }

        /// <summary>
        /// The delegate is invoked only after the level check passes, so building the message is
        /// skipped when DEBUG is filtered out; a null delegate returns null.
        /// </summary>
        public override string DEBUG(Func<string> pLog)
        {
            if (this.WriteLevel <= eLevel.DEBUG && pLog != null)
            {
                string result = base.Write(eLevel.DEBUG, pLog.Invoke(), new StackTrace().GetFrame(1).GetMethod(), null);
                if (result != null && Manager.Instance.MainForm != null)
                {
                    LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25));
                }
                return result;
            }

            return null;
        }

        public override string INFO(string pLog)
        {
            if (this.WriteLevel <= eLevel.INFO)
            {
                string result = base.Write(eLevel.INFO, pLog, new StackTrace().GetFrame(1).GetMethod(), null);
                if (result != null && Manager.Instance.MainForm != null)
                {
                    LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25));
                }
                return result;
            }

            return null;
        }

        public override string INFO(Func<string> pLog)
        {
            if (this.WriteLevel <= eLevel.INFO && pLog != null)
            {
                string result = base.Write(eLevel.INFO, pLog.Invoke(), new StackTrace().GetFrame(1).GetMethod(), null);
                if (result != null && Manager.Instance.MainForm != null)
                {
                    LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25));
                }
                return result;
            }

            return null;
        }

        public override string WARN(string pLog)
        {
            if (this.WriteLevel <= eLevel.WARN)
            {
                string result = base.Write(eLevel.WARN, pLog, new StackTrace().GetFrame(1).GetMethod(), null);
                if (result != null && Manager.Instance.MainForm != null)
                {
                    LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25));
                }
                return result;
            }

            return null;
        }

        public override string WARN(Func<string> pLog)
        {
            if (this.WriteLevel <= eLevel.WARN && pLog != null)
            {
                string result = base.Write(eLevel.WARN, pLog.Invoke(), new StackTrace().GetFrame(1).GetMethod(), null);
                if (result != null && Manager.Instance.MainForm != null)
                {
                    LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25));
                }
                return result;
            }

            return null;
        }

        public override string ERROR(string pLog)
        {
			if (this.WriteLevel <= eLevel.ERROR && pLog != null)
			{
				string result = base.Write(eLevel.ERROR, pLog, new StackTrace().GetFrame(1).GetMethod(), null);
				if (result != null && Manager.Instance.MainForm != null)
				{
					LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25), Color.Red);
				}
				return result;
			}

			return null;
		}

		public override string ERROR(Func<string> pLog)
		{
			if (this.WriteLevel <= eLevel.ERROR && pLog != null)
			{
                string result = base.Write(eLevel.ERROR, pLog.Invoke(), new StackTrace().GetFrame(1).GetMethod(), null);
                if (result != null && Manager.Instance.MainForm != null)
                {
                    LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25), Color.Red);
                }
                return result;
            }

            return null;
        }

        public override string ERROR(Exception e)
        {
			if (this.WriteLevel <= eLevel.ERROR && e != null)
			{
				// Joins the exception's message and stack trace into one line; for example, the
				// message "Timeout" gives "Timeout " followed by the trace.
				string message = $"{e.Message} {e.StackTrace}";
				string result = base.Write(eLevel.ERROR, message, new StackTrace().GetFrame(1).GetMethod(), null);
				if (result != null && Manager.Instance.MainForm != null)
				{
					LogicManagement.Instance.AddLog(result.Substring(25, result.Length - 25), Color.Red);
				}
				// Returns the joined message, not the written line that the other overrides
				// return.
				return message;
			}

			return null;
		}
        #endregion
    }

    /// <summary>
    /// Application context that owns startup and wires up shutdown; the main form it sets decides
    /// when the message loop ends.
    /// </summary>
    internal class Manager : ApplicationContext
    {
        private static Manager mInstance;

        internal static Manager Instance
        {
            get
            {
                return mInstance;
            }
        }

        internal Manager()
        {
            try
            {
                // Assigned before anything else, so log calls made during startup find
                // Manager.Instance non-null when they check MainForm.
                mInstance = this;
                LogManagement.Init();

                #region [NIC 초기화 주소 수집]
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        // Skips adapters that are down, tunnels and loopback, so only other
                        // interfaces are considered.
                        if (nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Tunnel && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        {
                            IPv4InterfaceStatistics statistics = nic.GetIPv4Statistics();
                            // Requires traffic in both directions; an adapter that is up but has
                            // received zero bytes adds no addresses.
                            if (statistics.BytesReceived > 0 && statistics.BytesSent > 0)
                            {
                                // Takes only IPv4 unicast addresses, as strings; an adapter with
                                // two IPv4 addresses adds both, and duplicates across adapters are
                                // kept.
                                Memory.Instance.LocalIP.AddRange(nic.GetIPProperties().UnicastAddresses
                                    .Where(_x => _x.Address.AddressFamily == AddressFamily.InterNetwork)
                                    .Select(x => x.Address.ToString()).ToArray());
                            }
                        }
                    }
                }
                #endregion

                Memory.Instance.LoadInfo();

                LogicManagement.Instance.Init();
                // Because this form is the ApplicationContext's MainForm, closing it ends the
                // message loop.
                base.MainForm = LogicManagement.Instance.MainForm;

                // Shutdown work runs when the form closes, before the context exits.
                base.MainForm.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
                Application.ApplicationExit += Application_ApplicationExit;

                if (Memory.Instance.SystemType == (int)Define.eSystemType.Preview)
                {
                    Program.CloseWait();

                    // Blocks this thread in 10 ms steps until no visible FrmWait remains, so the
                    // main form is not shown behind it.
                    while (Application.OpenForms.OfType<Form>().Any(_f => _f is FrmWait && _f.Visible))
                    {
                        Thread.Sleep(10);
                    }

                    // TopMost puts the main form above other windows when it first appears; the
                    // background task below releases it.
                    base.MainForm.TopMost = true;
                    Task.Run(() =>
                    {
                        while (!base.MainForm.Visible)
                        {
                            Thread.Sleep(10);
                        }
                        // Form members must be changed on the UI thread, so once the form is
                        // visible the reset goes through Invoke.
                        base.MainForm.Invoke(new Action(() =>
                        {
                            base.MainForm.TopMost = false;
                            base.MainForm.Activate();
                        }));
                    });
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                if (Memory.Instance.SystemType == (int)Define.eSystemType.Preview)
                {
                    // Closes the visible wait form before the error message box is shown.
                    ExternalMethods.SafeClosing(Application.OpenForms.OfType<Form>().Where(_f => _f is FrmWait && _f.Visible).First());
                }

                // LogManagement.Instance is null if the failure came from Init itself, so the log
                // is skipped then.
                LogManagement.Instance?.ERROR($"SqlException - {e}");
                LogManagement.Instance?.Stop();
                MessageBox.Show(e.Message + "\r\n\r\nThe system could not be started.", "Error");
                Application.Exit();
                // Environment.Exit ends the process at once with the current exit code, after
                // Application.Exit has asked the message loops to close.
                System.Environment.Exit(System.Environment.ExitCode);
            }
            catch (Exception e)
            {
                if (Memory.Instance.SystemType == (int)Define.eSystemType.Preview)
                {
                    ExternalMethods.SafeClosing(Application.OpenForms.OfType<Form>().Where(_f => _f is FrmWait && _f.Visible).First());
                }

                LogManagement.Instance?.ERROR($"{e}");
                LogManagement.Instance?.Stop();
                MessageBox.Show(e.Message + "\r\n\r\nThe system could not be started.", "Error");
                Application.Exit();
                System.Environment.Exit(System.Environment.ExitCode);
            }
        }

        /// <summary>
        /// Sets SystemExit before calling Stop(true) on the host, then closes the database, and
        /// stops all framework loggers last.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            HostManagement.Instance.SystemExit = true;
            HostManagement.Instance.Stop(true);
            DBManagement.Instance.Close();
            WELVOBEX.Framework.Loggers.Stop();
        }

		private void Application_ApplicationExit(object sender, EventArgs e)
		{
			try
			{
                
            }
            catch { }
        }
    }
}
