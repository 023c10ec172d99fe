// Stand-in for SQL Server and the ROS host, used because neither can be had here.
// Store: the one SQLite file both stand-ins share, plus the few T-SQL points SQLite lacks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace StandIn
{
    /// <summary>One statement's outcome: columns and rows for a query, else the changed row count.</summary>
    public sealed class StatementResult
    {
        public string[] Names;
        public string[] DeclTypes;   // declared column type, "" for an expression
        public List<object[]> Rows;  // null values are null
        public int RecordsAffected;
        public bool IsQuery => Names != null;
    }

    /// <summary>One SQLite connection shared by every client thread, used under <see cref="Lock"/>.</summary>
    public sealed class Store : IDisposable
    {
        public readonly object Lock = new object();
        private readonly SqliteConnection mConn;

        static Store()
        {
            SqliteFunction.RegisterFunction(typeof(ConcatFunction));
            SqliteFunction.RegisterFunction(typeof(FormatFunction));
        }

        public Store(string dbFile)
        {
            mConn = new SqliteConnection("Data Source=" + dbFile);
            mConn.Open();
        }

        /// <summary>Makes a new database file (deleting an old one) from the schema and an optional seed.</summary>
        public static void CreateDatabase(string dbFile, string schemaFile, string seedFile = null)
        {
            if (File.Exists(dbFile)) File.Delete(dbFile);
            using (var store = new Store(dbFile))
            {
                store.ExecuteScript(File.ReadAllText(schemaFile));
                if (!string.IsNullOrEmpty(seedFile)) // {IMAGES}: the images/ folder beside the seed file
                    store.ExecuteScript(File.ReadAllText(seedFile).Replace("{IMAGES}",
                        Path.Combine(Path.GetDirectoryName(Path.GetFullPath(seedFile)), "images").Replace('\\', '/')));
            }
        }

        public void ExecuteScript(string sql)
        {
            lock (Lock)
                foreach (var stmt in SplitBatch(sql))
                    using (var cmd = new SqliteCommand(stmt, mConn)) cmd.ExecuteNonQuery();
        }

        /// <summary>Runs one statement with @name parameters and returns its rows or its row count.</summary>
        public StatementResult Run(string sql, IEnumerable<KeyValuePair<string, object>> parameters = null, bool schemaOnly = false)
        {
            lock (Lock)
                using (var cmd = new SqliteCommand(sql, mConn))
                {
                    if (parameters != null)
                        foreach (var p in parameters)
                        {
                            string name = p.Key.StartsWith("@") ? p.Key : "@" + p.Key;
                            if (Regex.IsMatch(sql, Regex.Escape(name) + @"(?![\w@$#])", RegexOptions.IgnoreCase)) // only those the statement names
                                cmd.Parameters.AddWithValue(name, ToSqliteValue(p.Value));
                        }
                    using (var rd = cmd.ExecuteReader())
                    {
                        var res = new StatementResult();
                        if (rd.FieldCount == 0) { res.RecordsAffected = rd.RecordsAffected; return res; }
                        res.Names = new string[rd.FieldCount];
                        res.DeclTypes = new string[rd.FieldCount];
                        for (int i = 0; i < rd.FieldCount; i++)
                        {
                            res.Names[i] = rd.GetName(i);
                            res.DeclTypes[i] = DeclType(rd, i);
                        }
                        res.Rows = new List<object[]>();
                        while (!schemaOnly && rd.Read())
                        {
                            var row = new object[rd.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                                row[i] = Value(rd, i);
                            res.Rows.Add(row);
                        }
                        res.RecordsAffected = res.Rows.Count;
                        return res;
                    }
                }
        }

        /// <summary>Inserts rows into a table in one transaction (the bulk-copy path).</summary>
        public void InsertRows(string table, string[] columns, List<object[]> rows)
        {
            string sql = $"INSERT INTO [{table}] ({string.Join(", ", columns.Select(c => "[" + c + "]"))}) " +
                         $"VALUES ({string.Join(", ", columns.Select((c, i) => "@p" + i))})";
            lock (Lock)
                using (var tx = mConn.BeginTransaction())
                {
                    foreach (var row in rows)
                        using (var cmd = new SqliteCommand(sql, mConn, tx))
                        {
                            for (int i = 0; i < row.Length; i++) cmd.Parameters.AddWithValue("@p" + i, ToSqliteValue(row[i]));
                            cmd.ExecuteNonQuery();
                        }
                    tx.Commit();
                }
        }

        /// <summary>The declared type of a result column, or "" when it is an expression.</summary>
        private static string DeclType(SqliteDataReader rd, int i)
        {
            try { return rd.GetDataTypeName(i) ?? ""; } catch { return ""; }
        }

        /// <summary>A cell as the reader converts it by the declared type; text that does not fit that type (e.g. a bad DATETIME) stays text.</summary>
        private static object Value(SqliteDataReader rd, int i)
        {
            try
            {
                object v = rd.GetValue(i);
                return v is DBNull ? null : v;
            }
            catch (FormatException) { try { return rd.GetString(i); } catch { return null; } }
        }

        private static object ToSqliteValue(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime d) return FormatDate(d);
            return v;
        }

        public static string FormatDate(DateTime d) =>
            d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

        /// <summary>
        /// Splits a T-SQL batch into statements at ';' outside quotes, brackets and comments. Drops
        /// comments and turns N'..' into '..'.
        /// </summary>
        public static List<string> SplitBatch(string batch)
        {
            var list = new List<string>();
            var sb = new StringBuilder();
            for (int i = 0; i < batch.Length; i++)
            {
                char c = batch[i];
                if (c == '-' && i + 1 < batch.Length && batch[i + 1] == '-')
                {
                    while (i < batch.Length && batch[i] != '\n') i++;
                    sb.Append(' ');
                }
                else if (c == '/' && i + 1 < batch.Length && batch[i + 1] == '*')
                {
                    int end = batch.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? batch.Length : end + 1;
                    sb.Append(' ');
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    if (c == '\'' && sb.Length > 0 && (sb[sb.Length - 1] == 'N' || sb[sb.Length - 1] == 'n')
                        && (sb.Length == 1 || !IsWordChar(sb[sb.Length - 2])))
                        sb.Length--;
                    char close = c == '[' ? ']' : c;
                    int j = i + 1;
                    while (j < batch.Length)
                    {
                        if (batch[j] != close) { j++; continue; }
                        if (c != '[' && j + 1 < batch.Length && batch[j + 1] == close) { j += 2; continue; }
                        break;
                    }
                    j = Math.Min(j, batch.Length - 1);
                    sb.Append(batch, i, j - i + 1);
                    i = j;
                }
                else if (c == ';') { Add(list, sb); }
                else sb.Append(c);
            }
            Add(list, sb);
            return list;
        }

        private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#';

        private static void Add(List<string> list, StringBuilder sb)
        {
            string s = sb.ToString().Trim();
            sb.Clear();
            if (s.Length > 0) list.Add(s);
        }

        public void Dispose() => mConn.Dispose();
    }

    // T-SQL functions the queries call, registered in SQLite.
    [SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
    public sealed class ConcatFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            var sb = new StringBuilder();
            foreach (var a in args) if (a != null && !(a is DBNull)) sb.Append(a is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(a, CultureInfo.InvariantCulture));
            return sb.ToString();
        }
    }

    // FORMAT(value, format): T-SQL's FORMAT takes a .NET format string; dates are stored as text.
    [SqliteFunction(Name = "FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class FormatFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return null;
            string f = Convert.ToString(args[1], CultureInfo.InvariantCulture);
            return DateTime.TryParse(Convert.ToString(args[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d)
                ? d.ToString(f, CultureInfo.InvariantCulture)
                : Convert.ToString(args[0], CultureInfo.InvariantCulture);
        }
    }
}
