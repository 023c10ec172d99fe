using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    /// <summary>
    /// Starts the program once, as Program.Main does, from a Config.xml written into a
    /// temporary working folder. Every test that needs the running program joins this
    /// collection, so they share the one Manager and run one at a time.
    /// </summary>
    public sealed class ProgramFixture
    {
        public string Folder { get; }

        internal Manager Manager { get; }

        public ProgramFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "galvevia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "Config"));
            File.WriteAllText(Path.Combine(Folder, "Config", "Config.xml"), ConfigXml(FreePort(), FreePort()));
            Environment.CurrentDirectory = Folder;

            Manager = new Manager();
        }

        /// <summary>
        /// The shipped Config.xml with this run's ports and log folder.
        /// </summary>
        private static string ConfigXml(int pSqlPort, int pHostPort)
        {
            string tShipped = File.ReadAllText(Path.Combine(RepoRoot(), "003_GALVEVIA", "Config", "Config.xml"));
            return tShipped.Replace("<LogFolder>Log</LogFolder>", "<LogFolder>TestLog</LogFolder>")
                           .Replace("Address=\"127.0.0.1\"", $"Address=\"127.0.0.1,{pSqlPort}\"")
                           .Replace("Address1=\"127.0.0.1\"", $"Address1=\"127.0.0.1,{pSqlPort}\"")
                           .Replace("Address2=\"127.0.0.1\"", $"Address2=\"127.0.0.1,{pSqlPort}\"")
                           .Replace("Port=\"5000\"", $"Port=\"{pHostPort}\"");
        }

        public static int FreePort()
        {
            var tListener = new TcpListener(IPAddress.Loopback, 0);
            tListener.Start();
            int tPort = ((IPEndPoint)tListener.LocalEndpoint).Port;
            tListener.Stop();
            return tPort;
        }

        public static string RepoRoot()
        {
            var tDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (tDir != null && !File.Exists(Path.Combine(tDir.FullName, "GALVEVIA.sln")))
            {
                tDir = tDir.Parent;
            }
            return tDir?.FullName ?? throw new DirectoryNotFoundException("GALVEVIA.sln");
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
