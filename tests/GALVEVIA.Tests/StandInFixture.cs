using System;
using System.IO;
using StandIn;
using Xunit;

namespace GALVEVIA.Tests
{
    /// <summary>
    /// The stand-in servers (stubs/StandIn) in this process: a temporary SQLite file made from
    /// Schema.sql (and a seed, if one is given), the SQL Server stand-in and the ROS host stand-in on free ports of
    /// 127.0.0.1. Tests that join the "StandIn" collection share them and run one at a time.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        private readonly SqlServerStandIn mSql;
        private readonly HostStandIn mHost;

        public string DbFile { get; }

        /// <summary>The SQLite database both listeners serve.</summary>
        public Store Store { get; }

        public int SqlPort => mSql.Port;

        public int HostPort => mHost.Port;

        /// <summary>The SQL server address as Engine.Address takes it.</summary>
        public string SqlAddress => "127.0.0.1," + SqlPort;

        public StandInFixture() : this(null)
        {
        }

        internal StandInFixture(string pSeedFile)
        {
            DbFile = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".db");
            Store.CreateDatabase(DbFile, Path.Combine(RepoRoot(), "GALVEVIA", "src", "Database", "Schema.sql"), pSeedFile);
            Store = new Store(DbFile);
            mSql = new SqlServerStandIn(Store);
            mSql.Start();
            mHost = new HostStandIn(Store);
            mHost.Start();
        }

        /// <summary>The first folder above the test assembly that holds the schema.</summary>
        public static string RepoRoot()
        {
            var tDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); // the test assembly folder (not a shadow copy)
            while (tDir != null && !File.Exists(Path.Combine(tDir.FullName, "GALVEVIA", "src", "Database", "Schema.sql")))
            {
                tDir = tDir.Parent;
            }
            return tDir?.FullName ?? throw new DirectoryNotFoundException("No repo root above the test assembly.");
        }

        public void Dispose()
        {
            mSql.Dispose();
            mHost.Dispose();
            Store.Dispose();
            try { File.Delete(DbFile); } catch (IOException) { }
        }
    }

    [CollectionDefinition("StandIn")]
    public sealed class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
