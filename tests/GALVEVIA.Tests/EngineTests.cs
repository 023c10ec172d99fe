/*
 * Exercises each call of WELVOBEX's Engine once against the server at the fixture's SqlAddress:
 * Open, Execute, GetData, GetValue, Bulk and Close. The constructor opens a fresh engine per test
 * with AutoConnecting off, and Dispose closes it. Tests in this collection share one database, so
 * each one inserts rows under its own keys (r_type Q…, user exec1, seq 101–199) and reads back
 * only those.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using WELVOBEX.Framework.DB.MSSQL;
using Xunit;

namespace GALVEVIA.Tests
{
    /// <summary>
    /// WELVOBEX's Engine against the SQL Server stand-in: each of its calls once.
    /// </summary>
    [Collection("StandIn")]
    public sealed class EngineTests : IDisposable
    {
        private readonly StandInFixture mStandIn;
        private readonly Engine mEngine;

        public EngineTests(StandInFixture pStandIn)
        {
            mStandIn = pStandIn;
            // With AutoConnecting off, a failed call should reach the test rather than be hidden
            // behind a reconnect.
            mEngine = new Engine { Address = pStandIn.SqlAddress, AutoConnecting = false };
            mEngine.Open();
        }

        public void Dispose()
        {
            mEngine.Close();
            mEngine.Dispose();
        }

        [Fact]
        public void GetData_and_GetValue_read_rows_and_one_value()
        {
            mEngine.Execute("INSERT INTO reason (r_type, reason) VALUES ('Q1', 'first'), ('Q2', 'second')");

            // CONCAT joins r_type, '.' and reason, and rows are ordered by r_type, so row 1 is Q2
            // and gives "Q2.second".
            DataTable tTable = mEngine.GetData("SELECT r_type, reason, CONCAT(r_type, '.', reason) AS type_reason FROM reason WHERE r_type LIKE 'Q%' ORDER BY r_type");
            Assert.Equal(2, tTable.Rows.Count);
            Assert.Equal("Q2.second", tTable.Rows[1]["type_reason"]);

            Assert.Equal("first", mEngine.GetValue("SELECT reason FROM reason WHERE r_type = @type", 0, new SqlParameter("@type", "Q1")));
            // When no row matches, GetValue gives an empty string, not null.
            Assert.Equal("", mEngine.GetValue("SELECT reason FROM reason WHERE r_type = @type", 0, new SqlParameter("@type", "none")));
        }

        [Fact]
        public void Execute_binds_typed_parameters_and_counts_rows()
        {
            // The time has no milliseconds, so a round trip at second precision must return an
            // equal DateTime.
            var tCreated = new DateTime(2024, 5, 6, 7, 8, 9);

            // The Korean text checks that Unicode survives, and the int and DateTime parameters
            // check that typed values keep their types.
            int tCount = mEngine.Execute("INSERT INTO users (user_id, name, group_i, cr_time) VALUES (@id, @name, @group, @created)", 5,
                new SqlParameter("@id", "exec1"), new SqlParameter("@name", "이름 name"), new SqlParameter("@group", 9), new SqlParameter("@created", tCreated));

            Assert.Equal(1, tCount);
            DataRow tRow = mEngine.GetData("SELECT name, group_i, cr_time FROM users WHERE user_id = @id", 0, new SqlParameter("@id", "exec1")).Rows[0];
            Assert.Equal("이름 name", tRow["name"]);
            Assert.Equal(9, tRow["group_i"]);
            Assert.Equal(tCreated, tRow["cr_time"]);
        }

        [Fact]
        public void Execute_stores_a_file_and_a_byte_array()
        {
            // A fixed seed makes the 12000 bytes the same on every run.
            byte[] tBytes = new byte[12000];
            new Random(1).NextBytes(tBytes);
            string tFile = Path.GetTempFileName();
            File.WriteAllBytes(tFile, tBytes);
            try
            {
                // The file path is passed with two tokens: the SQL's {DATA} is filled with the
                // file's bytes and {SIZE} with its length, as the reads below check.
                Assert.Equal(1, mEngine.Execute("INSERT INTO review_info (sound_name, sound_data, limit_time_judge) VALUES ('file', {DATA}, {SIZE})", 3, tFile, "{DATA}", "{SIZE}"));
                // The byte array is passed without a name and ends up bound to @file_data.
                Assert.Equal(1, mEngine.Execute("INSERT INTO review_info (sound_name, sound_data) VALUES ('bytes', @file_data)", 3, new byte[] { 1, 2, 3 }));
            }
            finally
            {
                // Deleting in finally removes the temporary file even when an insert throws.
                File.Delete(tFile);
            }

            DataRow tRow = mEngine.GetData("SELECT sound_data, limit_time_judge FROM review_info WHERE sound_name = 'file'").Rows[0];
            Assert.Equal(tBytes, (byte[])tRow["sound_data"]);
            Assert.Equal(tBytes.Length, tRow["limit_time_judge"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])mEngine.GetData("SELECT sound_data FROM review_info WHERE sound_name = 'bytes'").Rows[0][0]);
        }

        [Fact]
        public void Bulk_inserts_a_DataTable_also_after_a_reopen()
        {
            mEngine.Bulk(TransHist(101, 102));
            // GetValue returns text, so COUNT(*) compares as "2".
            Assert.Equal("2", mEngine.GetValue("SELECT COUNT(*) FROM trans_hist WHERE seq BETWEEN 101 AND 199"));

            // Bulk is run again after a close and open to show that it works on the new
            // connection.
            mEngine.Close();
            mEngine.Open();
            mEngine.Bulk(TransHist(103));

            Assert.Equal("3", mEngine.GetValue("SELECT COUNT(*) FROM trans_hist WHERE seq BETWEEN 101 AND 199"));
            Assert.Equal("EQP103", mEngine.GetValue("SELECT eqp_id FROM trans_hist WHERE seq = 103"));

            // A copy that fails reaches the caller.
            var tMissing = TransHist(104);
            // Bulk takes its target table from TableName, so renaming the table sends the copy to
            // a table that does not exist.
            tMissing.TableName = "no_such_table";
            Assert.Throws<SqlException>(() => mEngine.Bulk(tMissing));
        }

        /// <summary>
        /// Bulk maps columns by position, so the table holds the leading trans_hist columns in order.
        /// </summary>
        private static DataTable TransHist(params int[] pSeqs)
        {
            var tTable = new DataTable("trans_hist");
            tTable.Columns.Add("seq", typeof(int));
            tTable.Columns.Add("req_time", typeof(DateTime));
            tTable.Columns.Add("insp_time", typeof(DateTime));
            tTable.Columns.Add("comp_time", typeof(DateTime));
            tTable.Columns.Add("eqp_id", typeof(string));
            foreach (int tSeq in pSeqs)
            {
                // Null inspection and completion times go in as DBNull.Value.
                tTable.Rows.Add(tSeq, DateTime.Now, DBNull.Value, DBNull.Value, "EQP" + tSeq);
            }
            return tTable;
        }

        [Fact]
        public void An_SQLite_error_arrives_as_SqlException_with_its_message()
        {
            // The SQLite error text is carried in the SqlException's message.
            var tException = Assert.Throws<SqlException>(() => mEngine.GetData("SELECT * FROM no_such_table"));

            Assert.Contains("no such table: no_such_table", tException.Message);
            // A failed statement leaves the connection open.
            Assert.True(mEngine.IsOpen);
        }

        [Fact]
        public void Open_on_a_port_with_no_listener_throws_without_hanging_and_a_later_call_reopens()
        {
            // Binding to port 0 gets a free port, and stopping the listener leaves nothing
            // answering on it.
            var tListener = new TcpListener(IPAddress.Loopback, 0);
            tListener.Start();
            int tPort = ((IPEndPoint)tListener.LocalEndpoint).Port;
            tListener.Stop();

            using (var tEngine = new Engine { Address = "127.0.0.1," + tPort, AutoConnecting = false })
            {
                var tWatch = Stopwatch.StartNew();
                Assert.ThrowsAny<Exception>(() => tEngine.Open(2000));
                // The 20-second bound shows that Open fails rather than hangs.
                Assert.True(tWatch.Elapsed < TimeSpan.FromSeconds(20), tWatch.Elapsed.ToString());

                // After the failed open, the next call starts the background reopen.
                tEngine.AutoConnecting = true;
                // All three addresses are pointed at the working server so the reopen can succeed.
                tEngine.Address = tEngine.Address1 = tEngine.Address2 = mStandIn.SqlAddress;
                // The first call after the failed open throws a message containing "reopening".
                Assert.Contains("reopening", Assert.ThrowsAny<Exception>(() => tEngine.GetData("SELECT 1")).Message);
                // Polls up to 100 times at 100 ms, about ten seconds, for the background reopen.
                for (int i = 0; i < 100 && !tEngine.IsOpen; i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                Assert.True(tEngine.IsOpen);
            }
        }
    }
}
