using System;
using System.IO;
using GALVEVIA.Processor;
using Xunit;

namespace GALVEVIA.Tests
{
    /// <summary>
    /// Starts the program once, as Program.Main does, from a Config.xml written into a
    /// temporary working folder that points at in-process stand-ins loaded with the README's seed.
    /// The log rolls by the hour and keeps 7 days, and the log folder holds two earlier logs that
    /// the start must roll and purge (StartTests). Every test that needs the
    /// running program joins this collection, so they share the one Manager and run one at a
    /// time.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public string Folder { get; }

        public StandInFixture StandIn { get; } = new StandInFixture(Path.Combine(StandInFixture.RepoRoot(), "stubs", "StandIn", "seed.sql"));

        /// <summary>When the earlier log of this hour's day was last written: two hours ago.</summary>
        public DateTime EarlierLogTime { get; } = DateTime.Now.AddHours(-2);

        internal Manager Manager { get; }

        public ProgramFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "galvevia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "Config"));
            string tShipped = File.ReadAllText(Path.Combine(StandInFixture.RepoRoot(), "GALVEVIA", "Config", "Config.xml"));
            File.WriteAllText(Path.Combine(Folder, "Config", "Config.xml"),
                tShipped.Replace("<LogFolder>Log</LogFolder>", "<LogFolder>TestLog</LogFolder>")
                        .Replace("<RollingStyle>DAY</RollingStyle>", "<RollingStyle>HOUR</RollingStyle>")
                        .Replace("<RollBackups>30</RollBackups>", "<RollBackups>7</RollBackups>")
                        .Replace("=\"127.0.0.1\"", $"=\"{StandIn.SqlAddress}\"")
                        .Replace("<Host Address=\"" + StandIn.SqlAddress, "<Host Address=\"127.0.0.1")
                        .Replace("Port=\"5000\"", $"Port=\"{StandIn.HostPort}\""));
            Environment.CurrentDirectory = Folder;
            string tLogFolder = Directory.CreateDirectory(Path.Combine(Folder, "TestLog")).FullName;
            File.WriteAllText(Path.Combine(tLogFolder, "GALVEVIA.log"), "earlier hour\n");
            File.SetLastWriteTime(Path.Combine(tLogFolder, "GALVEVIA.log"), EarlierLogTime);
            string tOld = Path.Combine(tLogFolder, $"GALVEVIA.{DateTime.Now.AddDays(-10):yyyy-MM-dd}.log");
            File.WriteAllText(tOld, "ten days ago\n");
            File.SetLastWriteTime(tOld, DateTime.Now.AddDays(-10));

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
