// Stand-in for SQL Server and the ROS host, used because neither can be had here.
// Program: makes a new SQLite database from the schema (+ seed) and serves both listeners on 127.0.0.1.
using System;
using System.IO;
using System.Threading;

namespace StandIn
{
    public static class Program
    {
        private const string Usage =
            "StandIn [--port N (1433)] [--host-port N (5000)] [--db FILE (standin.db)]\n" +
            "        [--schema FILE (GALVEVIA/src/Database/Schema.sql)] [--seed FILE (stubs/StandIn/seed.sql)]\n" +
            "Relative default paths are looked up from the working directory and the program's folder upwards.";

        public static int Main(string[] args)
        {
            int port = 1433, hostPort = 5000;
            string db = "standin.db", schema = null, seed = null;
            try
            {
                for (int i = 0; i < args.Length; i++)
                    switch (args[i])
                    {
                        case "--port": port = int.Parse(args[++i]); break;
                        case "--host-port": hostPort = int.Parse(args[++i]); break;
                        case "--db": db = args[++i]; break;
                        case "--schema": schema = args[++i]; break;
                        case "--seed": seed = args[++i]; break;
                        case "-h": case "--help": Console.WriteLine(Usage); return 0;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                schema = schema ?? FindUp("GALVEVIA/src/Database/Schema.sql");
                seed = seed ?? FindUp("stubs/StandIn/seed.sql");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message + "\n" + Usage);
                return 2;
            }

            Store.CreateDatabase(db, schema, seed);
            Console.WriteLine($"Database {Path.GetFullPath(db)} made from {schema} and {seed}");
            var store = new Store(db);
            var sql = new SqlServerStandIn(store, port);
            sql.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{sql.Port}");
            var host = new HostStandIn(store, hostPort);
            host.Start();
            Console.WriteLine($"ROS host stand-in listening on 127.0.0.1:{host.Port}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>A relative path as found from the working directory or the program's folder, or one of their parents.</summary>
        private static string FindUp(string relative)
        {
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppDomain.CurrentDomain.BaseDirectory })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string path = Path.Combine(dir.FullName, relative);
                    if (File.Exists(path)) return path;
                }
            throw new FileNotFoundException("Cannot find " + relative + "; give its path.");
        }
    }
}
