// Stand-in for SQL Server and the ROS host, used because neither can be had here.
// Tds: the TDS 7.x pieces the SQL Server stand-in needs: packets, type infos, values, tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace StandIn
{
    /// <summary>A TDS TYPE_INFO as read from the client (RPC parameters, bulk-load metadata).</summary>
    internal sealed class TdsType
    {
        public byte Type;
        public int Len;          // byte length, 0xFFFF for a (max) type
        public bool ByteLen;     // value has a one-byte length prefix
        public bool Plp => Len == 0xFFFF;
    }

    /// <summary>Reads and writes whole TDS messages (one or more packets) on a stream.</summary>
    internal sealed class TdsStream
    {
        private readonly Stream mStream;
        public int PacketSize = 4096;

        public TdsStream(Stream stream) { mStream = stream; }

        /// <summary>Reads packets up to end-of-message. Returns false when the client has gone.</summary>
        public bool Read(out byte type, out byte[] payload)
        {
            var ms = new MemoryStream();
            type = 0;
            payload = null;
            var head = new byte[8];
            while (true)
            {
                // Only the end-of-message bit of the status byte is looked at. SQL Server also
                // acts on other status bits a client may set, such as the connection-reset
                // request, which this stub ignores.
                if (!ReadFully(head, 8)) return false;
                type = head[0];
                int len = (head[2] << 8) | head[3];
                var body = new byte[len - 8];
                if (!ReadFully(body, body.Length)) return false;
                ms.Write(body, 0, body.Length);
                if ((head[1] & 0x01) != 0) break; // end of message
            }
            payload = ms.ToArray();
            return true;
        }

        private bool ReadFully(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = mStream.Read(buf, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        public void Send(byte type, byte[] payload)
        {
            int max = PacketSize - 8, pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - pos);
                bool last = pos + n >= payload.Length;
                var pkt = new byte[n + 8];
                pkt[0] = type;
                pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8);
                pkt[3] = (byte)(n + 8);
                // The SPID bytes (4 and 5) and the window byte (7) stay zero here, whereas SQL
                // Server writes the session's SPID into the header of each packet it sends.
                pkt[6] = id++;
                Buffer.BlockCopy(payload, pos, pkt, 8, n);
                mStream.Write(pkt, 0, pkt.Length);
                pos += n;
            } while (pos < payload.Length);
            mStream.Flush();
        }
    }

    internal static class Tds
    {
        // Token types.
        public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF,
            Error = 0xAA, LoginAck = 0xAD, EnvChange = 0xE3, ReturnStatus = 0x79;
        // DONE status bits.
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        // Latin1_General, case-insensitive, accent-sensitive (LCID 0x409, sort id 52).
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        public static string ReadUcs2(BinaryReader r, int chars) => Encoding.Unicode.GetString(r.ReadBytes(chars * 2));

        /// <summary>The types the engine's parameters and SqlBulkCopy send for this schema.</summary>
        public static TdsType ReadTypeInfo(BinaryReader r)
        {
            var t = new TdsType { Type = r.ReadByte() };
            switch (t.Type)
            {
                case 0x26: case 0x6F: t.ByteLen = true; t.Len = r.ReadByte(); break;   // intn, datetimn
                case 0xA5: t.Len = r.ReadUInt16(); break;                               // varbinary
                // The five collation bytes are skipped unread, so a parameter's collation has no
                // effect in this stub, unlike SQL Server.
                case 0xE7: t.Len = r.ReadUInt16(); r.ReadBytes(5); break;               // nvarchar
                // Only intn, datetimn, varbinary and nvarchar are read. Any other type throws
                // here, whereas SQL Server accepts every TDS data type.
                default: throw new NotSupportedException($"TDS type 0x{t.Type:X2} is not supported by the stand-in.");
            }
            return t;
        }

        /// <summary>Reads one value of type t and returns it as a value SQLite can bind (null for NULL).</summary>
        public static object ReadValue(BinaryReader r, TdsType t)
        {
            byte[] raw;
            if (t.ByteLen) { int n = r.ReadByte(); if (n == 0) return null; raw = r.ReadBytes(n); }
            else if (t.Plp) { raw = ReadPlp(r); if (raw == null) return null; }
            else { int n = r.ReadUInt16(); if (n == 0xFFFF) return null; raw = r.ReadBytes(n); }
            switch (t.Type)
            {
                case 0x26: return raw.Length == 4 ? BitConverter.ToInt32(raw, 0) : BitConverter.ToInt64(raw, 0);
                case 0x6F: return Store.FormatDate(DecodeDateTime(raw));
                case 0xE7: return Encoding.Unicode.GetString(raw);
                default: return raw; // varbinary
            }
        }

        private static byte[] ReadPlp(BinaryReader r)
        {
            ulong total = r.ReadUInt64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (uint chunk; (chunk = r.ReadUInt32()) != 0;) ms.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
            return ms.ToArray();
        }

        private static DateTime DecodeDateTime(byte[] raw)
        {
            long ms = (long)Math.Round(BitConverter.ToUInt32(raw, 4) / 0.3);
            return Epoch1900.AddDays(BitConverter.ToInt32(raw, 0)).AddMilliseconds(ms);
        }

        // ---- writing ----

        public static void BVarchar(BinaryWriter w, string s)
        {
            s = s ?? "";
            if (s.Length > 255) s = s.Substring(0, 255);
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>DONE/DONEPROC/DONEINPROC. The client counts rows of a non-query only when curCmd is not SELECT (0xC1).</summary>
        public static void WriteDone(BinaryWriter w, byte token, ushort status, long count, bool query = false)
        {
            w.Write(token);
            w.Write(status);
            // The current-command field is only ever SELECT or one fixed non-SELECT code, unlike
            // SQL Server, which reports the command each statement actually ran.
            w.Write((ushort)(query ? 0xC1 : 0xC3));
            w.Write(count);
        }

        public static void WriteError(BinaryWriter w, string message, string server)
        {
            message = message.Replace("\r\n", " ").Replace('\n', ' '); // one line: SQLite puts its code name and its text on two
            if (message.Length > 4000) message = message.Substring(0, 4000);
            var body = new MemoryStream();
            var b = new BinaryWriter(body, Encoding.Unicode);
            // Number, state, class and line are the same for every error, and the procedure name
            // is always empty, whereas SQL Server sends the real values of the error it raised.
            b.Write(50000);        // number
            b.Write((byte)1);      // state
            b.Write((byte)16);     // class: a user error, raised as SqlException
            b.Write((ushort)message.Length);
            b.Write(Encoding.Unicode.GetBytes(message));
            BVarchar(b, server);
            BVarchar(b, "");
            b.Write(1);            // line number
            w.Write(Error);
            w.Write((ushort)body.Length);
            w.Write(body.ToArray());
        }

        public static void WriteEnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
        {
            w.Write(EnvChange);
            w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
            w.Write(type);
            BVarchar(w, newValue);
            BVarchar(w, oldValue);
        }

        /// <summary>The result column types the stand-in sends.</summary>
        public enum Kind { Int, BigInt, DateTime, NVarChar, VarBinary }

        /// <summary>
        /// Picks a column's TDS type from its declared type (the schema's INT, NVARCHAR, DATETIME
        /// and VARBINARY), else, for an expression, from the values it holds: COUNT gives whole
        /// numbers, the rest text.
        /// </summary>
        public static Kind KindOf(string decl, List<object[]> rows, int col)
        {
            string d = (decl ?? "").ToUpperInvariant();
            if (d.Contains("INT")) return Kind.Int;
            if (d.Contains("CHAR")) return Kind.NVarChar;
            if (d.Contains("DATE")) return Kind.DateTime;
            if (d.Contains("BINARY")) return Kind.VarBinary;
            object v = null;
            foreach (var row in rows) if ((v = row[col]) != null) break;
            return v is long ? Kind.BigInt : Kind.NVarChar;
        }

        /// <summary>Byte length for a (n)varchar/varbinary column: the declared size when every value fits, else 0xFFFF (max).</summary>
        public static int LengthOf(Kind kind, string decl, List<object[]> rows, int col)
        {
            int unit = kind == Kind.NVarChar ? 2 : 1, limit = 8000 / unit, n = limit;
            int open = (decl ?? "").IndexOf('('), close = (decl ?? "").IndexOf(')');
            if (open > 0 && close > open && int.TryParse(decl.Substring(open + 1, close - open - 1), out int declared)) n = declared;
            if (n > limit || n <= 0) return 0xFFFF;
            foreach (var row in rows)
            {
                byte[] b = ToBytes(kind, row[col]);
                if (b != null && b.Length > n * unit) return 0xFFFF;
            }
            return n * unit;
        }

        public static void WriteColMetadata(BinaryWriter w, string[] names, Kind[] kinds, int[] lens)
        {
            w.Write(ColMetadata);
            w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(0u);            // user type
                // Every column gets user type 0 and is marked nullable, while SQL Server sends
                // each column's real nullability.
                w.Write((ushort)0x0009); // nullable, updatable unknown
                switch (kinds[i])
                {
                    case Kind.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case Kind.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case Kind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    // Every nvarchar column carries the one fixed collation rather than the
                    // column's own collation, which SQL Server would send.
                    case Kind.NVarChar: w.Write((byte)0xE7); w.Write((ushort)lens[i]); w.Write(Collation); break;
                    case Kind.VarBinary: w.Write((byte)0xA5); w.Write((ushort)lens[i]); break;
                }
                BVarchar(w, names[i]);
            }
        }

        public static void WriteRow(BinaryWriter w, object[] row, Kind[] kinds, int[] lens)
        {
            w.Write(Row);
            for (int i = 0; i < row.Length; i++)
            {
                object v = row[i];
                switch (kinds[i])
                {
                    case Kind.Int:
                    case Kind.BigInt:
                        long? l = Try(() => Convert.ToInt64(v is string s ? double.Parse(s, CultureInfo.InvariantCulture) : v, CultureInfo.InvariantCulture));
                        if (v == null || l == null) { w.Write((byte)0); break; }
                        if (kinds[i] == Kind.Int) { w.Write((byte)4); w.Write((int)l.Value); } else { w.Write((byte)8); w.Write(l.Value); }
                        break;
                    case Kind.DateTime:
                        DateTime? d = v is DateTime dt ? dt : Try(() => DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
                        if (v == null || d == null) { w.Write((byte)0); break; }
                        TimeSpan span = d.Value - Epoch1900;
                        int days = (int)Math.Floor(span.TotalDays);
                        long ticks = (long)Math.Round((span - TimeSpan.FromDays(days)).Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
                        break;
                    default:
                        byte[] b = ToBytes(kinds[i], v);
                        if (lens[i] != 0xFFFF) { w.Write((ushort)(b == null ? 0xFFFF : b.Length)); if (b != null) w.Write(b); break; }
                        if (b == null) { w.Write(ulong.MaxValue); break; }
                        w.Write((ulong)b.Length);
                        if (b.Length > 0) { w.Write((uint)b.Length); w.Write(b); }
                        w.Write(0u); // PLP terminator
                        break;
                }
            }
        }

        private static T? Try<T>(Func<T> f) where T : struct
        {
            try { return f(); } catch { return null; }
        }

        private static byte[] ToBytes(Kind kind, object v)
        {
            if (v == null) return null;
            if (kind == Kind.VarBinary) return v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
            string s = v is DateTime d ? Store.FormatDate(d) : v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, CultureInfo.InvariantCulture);
            return Encoding.Unicode.GetBytes(s);
        }
    }
}
