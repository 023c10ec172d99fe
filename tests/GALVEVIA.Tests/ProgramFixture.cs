using System;
using System.IO;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    /// <summary>
    /// Starts the program once, as Program.Main does, from a Config.xml written into a
    /// temporary working folder that points at in-process stand-ins. Every test that needs the
    /// running program joins this collection, so they share the one Manager and run one at a
    /// time.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public string Folder { get; }

        public StandInFixture StandIn { get; } = new StandInFixture();

        internal Manager Manager { get; }

        public ProgramFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "galvevia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "Config"));
            string tShipped = File.ReadAllText(Path.Combine(StandInFixture.RepoRoot(), "003_GALVEVIA", "Config", "Config.xml"));
            File.WriteAllText(Path.Combine(Folder, "Config", "Config.xml"),
                tShipped.Replace("<LogFolder>Log</LogFolder>", "<LogFolder>TestLog</LogFolder>")
                        .Replace("=\"127.0.0.1\"", $"=\"{StandIn.SqlAddress}\"")
                        .Replace("<Host Address=\"" + StandIn.SqlAddress, "<Host Address=\"127.0.0.1")
                        .Replace("Port=\"5000\"", $"Port=\"{StandIn.HostPort}\""));
            Environment.CurrentDirectory = Folder;
            // An operator for the login list that Memory reads at start.
            StandIn.Store.Run("INSERT INTO users (user_id, user_pw, name, group_i) VALUES ('OP01', '', 'Operator', 9)");

            Manager = new Manager();
        }

        /// <summary>
        /// Waits up to five seconds for the host connection.
        /// </summary>
        public void WaitForHost()
        {
            for (int i = 0; i < 50 && !HostManagement.Instance.Connected; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(HostManagement.Instance.Connected);
        }

        public void Dispose()
        {
            HostManagement.Instance.SystemExit = true;
            HostManagement.Instance.Stop(true);
            StandIn.Dispose();
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
