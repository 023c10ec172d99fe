// Stand-in for SQL Server and the ROS host, used because neither can be had here.
// SqlServerStandIn: the part of TDS 7.x that Mono's System.Data.SqlClient uses, answered from SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIn
{
    public sealed class SqlServerStandIn : Listener
    {
        private const string ServerName = "STANDIN";

        /// <summary>Serves a store shared with other listeners.</summary>
        public SqlServerStandIn(Store store, int port = 0) : base(store, port) { }

        /// <summary>State of one client connection.</summary>
        private sealed class Session
        {
            public TdsStream Tds;
            public string BulkTable; // set by "insert bulk", used by the BULKLOAD message after it
        }

        protected override void Serve(NetworkStream stream)
        {
            var s = new Session { Tds = new TdsStream(stream) };
            while (s.Tds.Read(out byte type, out byte[] payload))
            {
                var ms = new MemoryStream();
                var w = new BinaryWriter(ms, Encoding.Unicode);
                switch (type)
                {
                    // The client's PRELOGIN payload is ignored and the same fixed reply goes back
                    // each time, while SQL Server answers according to the options the client
                    // sent.
                    case 0x12: s.Tds.Send(0x04, PreLoginReply()); continue;
                    case 0x10: Login(s, payload); continue;
                    case 0x01: Batch(s, payload, w); break;
                    case 0x03: Rpc(s, payload, w); break;
                    case 0x07: BulkLoad(s, payload, w); break;
                    case 0x06: Tds.WriteDone(w, Tds.Done, Tds.DoneAttn, 0); break; // attention: nothing runs asynchronously
                    default:
                        Tds.WriteError(w, $"TDS message type 0x{type:X2} is not supported by the stand-in.", ServerName);
                        Tds.WriteDone(w, Tds.Done, Tds.DoneError, 0);
                        break;
                }
                s.Tds.Send(0x04, ms.ToArray());
            }
        }

        // PRELOGIN reply: VERSION, ENCRYPTION = ENCRYPT_NOT_SUP (so the login stays plain TCP), INSTOPT, MARS off.
        private static byte[] PreLoginReply()
        {
            byte[][] values = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            var ms = new MemoryStream();
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                ms.WriteByte(tokens[i]);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte(0); ms.WriteByte((byte)values[i].Length);
                offset += values[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var v in values) ms.Write(v, 0, v.Length);
            return ms.ToArray();
        }

        // LOGIN7: any user and password; answer LOGINACK, database, collation and packet size.
        private static void Login(Session s, byte[] p)
        {
            int packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(p, 8)));
            int dbOffset = BitConverter.ToUInt16(p, 68), dbChars = BitConverter.ToUInt16(p, 70);
            // The login database is taken as it is and reported as current without any check; SQL
            // Server refuses a login to a database that does not exist.
            string db = dbChars > 0 ? Encoding.Unicode.GetString(p, dbOffset, dbChars * 2) : "master";
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms, Encoding.Unicode);
            Tds.WriteEnvChange(w, 1, db, "master");
            w.Write(Tds.EnvChange); w.Write((ushort)8); w.Write((byte)7); // SQL collation
            w.Write((byte)5); w.Write(Tds.Collation); w.Write((byte)0);
            const string prog = "StandIn";
            w.Write(Tds.LoginAck);
            w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Write((byte)1);                        // interface: SQL
            w.Write(new byte[] { 0x74, 0, 0, 4 });   // TDS 7.4
            Tds.BVarchar(w, prog);
            w.Write(new byte[] { 16, 0, 0, 0 });     // server version 16.0
            Tds.WriteEnvChange(w, 4, packetSize.ToString(), "4096");
            Tds.WriteDone(w, Tds.Done, 0, 0);
            s.Tds.Send(0x04, ms.ToArray());
            s.Tds.PacketSize = packetSize;
        }

        private static int SkipAllHeaders(byte[] p)
        {
            if (p.Length < 4) return 0;
            int total = BitConverter.ToInt32(p, 0);
            return total >= 4 && total <= p.Length ? total : 0;
        }

        private void Batch(Session s, byte[] p, BinaryWriter w)
        {
            int at = SkipAllHeaders(p);
            string sql = Encoding.Unicode.GetString(p, at, p.Length - at);
            Run(s, w, sql, null, Tds.Done);
        }

        // RPC: only sp_executesql, whose typed parameters are bound as SQLite parameters.
        private void Rpc(Session s, byte[] p, BinaryWriter w)
        {
            bool ok = false;
            try
            {
                var r = new BinaryReader(new MemoryStream(p, SkipAllHeaders(p), p.Length - SkipAllHeaders(p)));
                int nameLen = r.ReadUInt16();
                string proc = nameLen == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Tds.ReadUcs2(r, nameLen);
                r.ReadUInt16(); // option flags
                var prms = new List<KeyValuePair<string, object>>();
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    int len = r.ReadByte();
                    if (len == 0x80 || len == 0xFF || len == 0xFE) break; // another RPC follows: not supported
                    string name = Tds.ReadUcs2(r, len);
                    r.ReadByte(); // status flags
                    prms.Add(new KeyValuePair<string, object>(name, Tds.ReadValue(r, Tds.ReadTypeInfo(r))));
                }
                if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) || prms.Count == 0)
                    throw new NotSupportedException($"The stand-in runs only sp_executesql, not '{proc}'.");
                // Parameter 1, the declaration list, is skipped unread, so values keep the types
                // they were sent with instead of being converted to the declared types as in SQL
                // Server.
                ok = Run(s, w, Convert.ToString(prms[0].Value), prms.Skip(2).ToList(), Tds.DoneInProc);
            }
            catch (Exception ex)
            {
                Tds.WriteError(w, ex.Message, ServerName);
            }
            w.Write(Tds.ReturnStatus); w.Write(ok ? 0 : 1);
            Tds.WriteDone(w, Tds.DoneProc, ok ? (ushort)0 : Tds.DoneError, 0);
        }

        /// <summary>Runs each statement of a batch and writes its tokens. False when one failed.</summary>
        private bool Run(Session s, BinaryWriter w, string sql, List<KeyValuePair<string, object>> prms, byte doneToken)
        {
            bool final = doneToken == Tds.Done;
            var statements = Store.SplitBatch(sql);
            try
            {
                for (int i = 0; i < statements.Count; i++)
                {
                    var results = Execute(s, statements[i], prms);
                    for (int j = 0; j < results.Count; j++)
                    {
                        bool last = final && i == statements.Count - 1 && j == results.Count - 1;
                        WriteResult(w, results[j], doneToken, last ? (ushort)0 : Tds.DoneMore);
                    }
                }
                if (statements.Count == 0 && final) Tds.WriteDone(w, Tds.Done, 0, 0);
                return true;
            }
            catch (Exception ex)
            {
                // The first failing statement ends the whole batch here, whereas SQL Server goes
                // on with the next statements after many statement-level errors.
                Tds.WriteError(w, ex.Message, ServerName);
                Tds.WriteDone(w, doneToken, (ushort)(Tds.DoneError | (final ? 0 : Tds.DoneMore)), 0);
                return false;
            }
        }

        private static void WriteResult(BinaryWriter w, StatementResult res, byte doneToken, ushort more)
        {
            if (!res.IsQuery)
            {
                Tds.WriteDone(w, doneToken, (ushort)(more | (res.RecordsAffected >= 0 ? Tds.DoneCount : 0)), Math.Max(0, res.RecordsAffected));
                return;
            }
            int n = res.Names.Length;
            var kinds = new Tds.Kind[n];
            var lens = new int[n];
            for (int i = 0; i < n; i++)
            {
                kinds[i] = Tds.KindOf(res.DeclTypes[i], res.Rows, i);
                lens[i] = Tds.LengthOf(kinds[i], res.DeclTypes[i], res.Rows, i);
            }
            Tds.WriteColMetadata(w, res.Names, kinds, lens);
            foreach (var row in res.Rows) Tds.WriteRow(w, row, kinds, lens);
            Tds.WriteDone(w, doneToken, (ushort)(more | Tds.DoneCount), res.Rows.Count, query: true);
        }

        private static readonly Regex TranCountRx = new Regex(@"^select\s+@@trancount$", RegexOptions.IgnoreCase);
        private static readonly Regex FmtOnlyRx = new Regex(
            @"^SET\s+FMTONLY\s+ON\s+(.+?)\s+SET\s+FMTONLY\s+OFF(\s+exec\s+\S*sp_tablecollations\w*\s+'.*')?$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex InsertBulkRx = new Regex(@"^insert\s+bulk\s+(.+?)\s*\(", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>One statement: the few SqlBulkCopy/SET forms are answered here, all else goes to SQLite as it is.</summary>
        private List<StatementResult> Execute(Session s, string sql, List<KeyValuePair<string, object>> prms)
        {
            // The count is always 0 here, even inside a transaction, whereas SQL Server reports
            // how many transactions the connection has open.
            if (TranCountRx.IsMatch(sql))
                return new List<StatementResult> { new StatementResult { Names = new[] { "" }, DeclTypes = new[] { "INT" }, Rows = new List<object[]> { new object[] { 0 } } } };
            var m = FmtOnlyRx.Match(sql);
            if (m.Success)
            {
                var meta = Store.Run(m.Groups[1].Value, prms, schemaOnly: true);
                var list = new List<StatementResult> { meta };
                if (m.Groups[2].Success) // sp_tablecollations: one row per column; a NULL collation_name adds no COLLATE
                    list.Add(new StatementResult
                    {
                        Names = new[] { "colid", "name", "tds_collation", "collation_name" },
                        DeclTypes = new[] { "INT", "NVARCHAR(128)", "NVARCHAR(128)", "NVARCHAR(128)" },
                        Rows = meta.Names.Select((name, i) => new object[] { i + 1, name, null, null }).ToList(),
                    });
                return list;
            }
            m = InsertBulkRx.Match(sql);
            if (m.Success)
            {
                // Only the last part of a dotted name is kept, so a schema or database given with
                // the table is ignored, unlike in SQL Server.
                s.BulkTable = m.Groups[1].Value.Split('.').Last().Trim('[', ']', '"');
                return new List<StatementResult> { new StatementResult { RecordsAffected = -1 } };
            }
            // Every SET statement is accepted and does nothing, while SQL Server applies the
            // option to the session or rejects an unknown one.
            if (Regex.IsMatch(sql, @"^SET\s", RegexOptions.IgnoreCase))
                return new List<StatementResult> { new StatementResult { RecordsAffected = -1 } };
            return new List<StatementResult> { Store.Run(sql, prms) };
        }

        // BULKLOAD: COLMETADATA and ROW tokens for the table named by the "insert bulk" before it.
        private void BulkLoad(Session s, byte[] p, BinaryWriter w)
        {
            try
            {
                if (s.BulkTable == null) throw new InvalidOperationException("Bulk load data without an 'insert bulk' before it.");
                var r = new BinaryReader(new MemoryStream(p));
                if (r.ReadByte() != Tds.ColMetadata) throw new InvalidDataException("Bulk load data does not start with COLMETADATA.");
                int n = r.ReadUInt16();
                var names = new string[n];
                var types = new TdsType[n];
                for (int i = 0; i < n; i++)
                {
                    r.ReadUInt32(); r.ReadUInt16(); // user type, flags
                    types[i] = Tds.ReadTypeInfo(r);
                    names[i] = Tds.ReadUcs2(r, r.ReadByte());
                }
                var rows = new List<object[]>();
                while (r.BaseStream.Position < r.BaseStream.Length && r.ReadByte() == Tds.Row)
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = Tds.ReadValue(r, types[i]);
                    rows.Add(row);
                }
                Store.InsertRows(s.BulkTable, names, rows);
                Tds.WriteDone(w, Tds.Done, Tds.DoneCount, rows.Count);
            }
            catch (Exception ex)
            {
                Tds.WriteError(w, ex.Message, ServerName);
                Tds.WriteDone(w, Tds.Done, Tds.DoneError, 0);
            }
            finally { s.BulkTable = null; }
        }
    }
}
