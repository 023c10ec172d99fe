// Stand-in for SQL Server and the ROS host, used because neither can be had here.
// HostStandIn: the ROS host's line protocol. Each request "CODE KEY=VALUE KEY=[with spaces] ..." is
// checked against the data, written to the SQLite file, and answered "CODE_R RTN_CD=0" or
// "CODE_R RTN_CD=1 ERR_DESC=[reason]" (REND gets no answer).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace StandIn
{
    public sealed class HostStandIn : Listener
    {
        public HostStandIn(Store store, int port = 0) : base(store, port) { }

        protected override void Serve(NetworkStream stream)
        {
            var utf8 = new UTF8Encoding(false);
            var reader = new StreamReader(stream, utf8);
            var writer = new StreamWriter(stream, utf8) { NewLine = "\n", AutoFlush = true };
            string line;
            while ((line = reader.ReadLine()) != null) // ReadLine accepts \n and \r\n
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                int sp = line.IndexOf(' ');
                string code = sp < 0 ? line : line.Substring(0, sp);
                string reply = Handle(code, Parse(sp < 0 ? "" : line.Substring(sp + 1)));
                if (reply != null) writer.WriteLine(code + "_R " + reply);
            }
        }

        /// <summary>KEY=VALUE and KEY=[value with spaces] pairs of a message body.</summary>
        public static Dictionary<string, string> Parse(string body)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int i = 0;
            while (i < body.Length)
            {
                while (i < body.Length && body[i] == ' ') i++;
                int eq = body.IndexOf('=', i);
                if (eq < 0) break;
                string key = body.Substring(i, eq - i).Trim();
                i = eq + 1;
                int end;
                if (i < body.Length && body[i] == '[')
                {
                    end = body.IndexOf(']', i + 1);
                    if (end < 0) end = body.Length;
                    d[key] = body.Substring(i + 1, end - i - 1);
                    i = end + 1;
                }
                else
                {
                    end = body.IndexOf(' ', i);
                    if (end < 0) end = body.Length;
                    d[key] = body.Substring(i, end - i);
                    i = end;
                }
            }
            return d;
        }

        private string Handle(string code, Dictionary<string, string> f)
        {
            string error;
            try
            {
                lock (Store.Lock) // one request's checks and writes happen together
                    switch (code)
                    {
                        case "CADM": error = Cadm(f); break;
                        case "USER": error = User(f); break;
                        case "EPIF": error = Epif(f); break;
                        case "RPIF": error = Rpif(f); break;
                        case "DSIF": error = Dsif(f); break;
                        case "RESN": error = Resn(f); break;
                        case "RVIF": error = Rvif(f); break;
                        case "REND":
                            error = Rend(f);
                            if (error != null) Console.Error.WriteLine($"[HostStandIn] REND: {error}");
                            return null; // REND is never answered
                        default: error = "Unknown code"; break;
                    }
            }
            catch (Exception ex) { error = ex.Message; }
            if (error == null) return "RTN_CD=0";
            return "RTN_CD=1 ERR_DESC=[" + error.Replace(']', ')').Replace('\r', ' ').Replace('\n', ' ') + "]";
        }

        // ---- helpers ----

        private static string Get(Dictionary<string, string> f, string key) => f.TryGetValue(key, out var v) ? v : "";

        private static List<KeyValuePair<string, object>> P(params object[] nameValue)
        {
            var list = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < nameValue.Length; i += 2) list.Add(new KeyValuePair<string, object>((string)nameValue[i], nameValue[i + 1]));
            return list;
        }

        private List<object[]> Rows(string sql, params object[] nameValue) => Store.Run(sql, P(nameValue)).Rows;

        private bool Exists(string sql, params object[] nameValue) => Rows(sql, nameValue).Count > 0;

        private void Exec(string sql, params object[] nameValue) => Store.Run(sql, P(nameValue));

        private static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        // ---- codes ----

        // Administrator login: id, stored (already encrypted) password and group_i 1 must match.
        private string Cadm(Dictionary<string, string> f)
        {
            string id = Get(f, "USER_ID");
            var rows = Rows("SELECT user_pw, group_i FROM users WHERE user_id = @id", "@id", id);
            if (rows.Count == 0) return $"Unknown user id '{id}'.";
            if (Convert.ToString(rows[0][0]) != Get(f, "USER_PW")) return "Wrong password.";
            if (rows[0][1] == null || Convert.ToInt32(rows[0][1]) != 1) return $"'{id}' is not an administrator.";
            return null;
        }

        // User account: TYPE 1 insert, 2 update (an empty USER_PW keeps the old one), 3 delete.
        private string User(Dictionary<string, string> f)
        {
            string type = Get(f, "TYPE"), id = Get(f, "USER_ID"), pw = Get(f, "USER_PW"), group = Get(f, "GROUP");
            if (id.Length == 0) return "USER_ID is empty.";
            bool exists = Exists("SELECT 1 FROM users WHERE user_id = @id", "@id", id);
            if (type == "1" && exists) return $"User id '{id}' already exists.";
            if ((type == "2" || type == "3") && !exists) return $"Unknown user id '{id}'.";
            if ((type == "1" || type == "2") && group != "1" && group != "9") return $"GROUP must be 1 or 9, not '{group}'.";
            switch (type)
            {
                case "1":
                    if (pw.Length == 0) return "USER_PW is empty.";
                    Exec("INSERT INTO users (user_id, user_pw, name, depart, group_i, cr_time, comment) VALUES (@id, @pw, @name, @depart, @group, @now, @memo)",
                        "@id", id, "@pw", pw, "@name", Get(f, "USER_NAME"), "@depart", Get(f, "DEPART"), "@group", int.Parse(group), "@now", Now(), "@memo", Get(f, "MEMO"));
                    return null;
                case "2":
                    Exec("UPDATE users SET user_pw = CASE WHEN @pw = '' THEN user_pw ELSE @pw END, name = @name, depart = @depart, group_i = @group, comment = @memo WHERE user_id = @id",
                        "@id", id, "@pw", pw, "@name", Get(f, "USER_NAME"), "@depart", Get(f, "DEPART"), "@group", int.Parse(group), "@memo", Get(f, "MEMO"));
                    return null;
                case "3":
                    Exec("DELETE FROM users WHERE user_id = @id", "@id", id);
                    return null;
                default: return $"Unknown TYPE '{type}'.";
            }
        }

        // Equipment: TYPE 0 add, 1 update, 2 delete (with its dispatch rows).
        private string Epif(Dictionary<string, string> f)
        {
            string type = Get(f, "TYPE"), eqp = Get(f, "EQP_ID");
            if (eqp.Length == 0) return "EQP_ID is empty.";
            bool exists = Exists("SELECT 1 FROM eqp WHERE eqp_id = @eqp", "@eqp", eqp);
            if (type == "0" && exists) return $"Equipment '{eqp}' already exists.";
            if ((type == "1" || type == "2") && !exists) return $"Unknown equipment '{eqp}'.";
            switch (type)
            {
                case "0": Exec("INSERT INTO eqp (eqp_id, ftp_path, comment) VALUES (@eqp, @path, @memo)", "@eqp", eqp, "@path", Get(f, "FTP_PATH"), "@memo", Get(f, "MEMO")); return null;
                case "1": Exec("UPDATE eqp SET ftp_path = @path, comment = @memo WHERE eqp_id = @eqp", "@eqp", eqp, "@path", Get(f, "FTP_PATH"), "@memo", Get(f, "MEMO")); return null;
                case "2":
                    Exec("DELETE FROM dispatch_rule WHERE eqp_id = @eqp", "@eqp", eqp);
                    Exec("DELETE FROM eqp WHERE eqp_id = @eqp", "@eqp", eqp);
                    return null;
                default: return $"Unknown TYPE '{type}'.";
            }
        }

        // Review PC: TYPE 0 add, 1 update, 2 delete (REVIEW_PC_ID then carries an OP_ prefix; its dispatch rows go too).
        private string Rpif(Dictionary<string, string> f)
        {
            string type = Get(f, "TYPE"), ip = Get(f, "REVIEW_PC_IP"), id = Get(f, "REVIEW_PC_ID");
            if (type == "2" && id.StartsWith("OP_")) id = id.Substring(3);
            if (ip.Length == 0) return "REVIEW_PC_IP is empty.";
            bool exists = Exists("SELECT 1 FROM review_pc WHERE review_pc_ip = @ip", "@ip", ip);
            if (type == "0" && exists) return $"Review PC '{ip}' already exists.";
            if ((type == "1" || type == "2") && !exists) return $"Unknown review PC '{ip}'.";
            switch (type)
            {
                case "0": Exec("INSERT INTO review_pc (review_pc_ip, id, comment) VALUES (@ip, @id, @memo)", "@ip", ip, "@id", id, "@memo", Get(f, "MEMO")); return null;
                case "1": Exec("UPDATE review_pc SET id = @id, comment = @memo WHERE review_pc_ip = @ip", "@ip", ip, "@id", id, "@memo", Get(f, "MEMO")); return null;
                case "2":
                    Exec("DELETE FROM dispatch_rule WHERE review_pc_ip = @ip", "@ip", ip);
                    Exec("DELETE FROM review_pc WHERE review_pc_ip = @ip", "@ip", ip);
                    return null;
                default: return $"Unknown TYPE '{type}'.";
            }
        }

        private static string[] IpList(string value) =>
            value.Split(',').Select(s => s.Trim().Trim('\'').Trim()).Where(s => s.Length > 0).ToArray();

        // Dispatch rule of one equipment: remove RM_RPC='ip1','ip2', then add AD_RPC=ip3,ip4.
        private string Dsif(Dictionary<string, string> f)
        {
            string eqp = Get(f, "EQP_ID");
            if (!Exists("SELECT 1 FROM eqp WHERE eqp_id = @eqp", "@eqp", eqp)) return $"Unknown equipment '{eqp}'.";
            string[] remove = IpList(Get(f, "RM_RPC")), add = IpList(Get(f, "AD_RPC"));
            foreach (var ip in add)
                if (!Exists("SELECT 1 FROM review_pc WHERE review_pc_ip = @ip", "@ip", ip)) return $"Unknown review PC '{ip}'.";
            foreach (var ip in remove)
                Exec("DELETE FROM dispatch_rule WHERE eqp_id = @eqp AND review_pc_ip = @ip", "@eqp", eqp, "@ip", ip);
            foreach (var ip in add)
                if (!Exists("SELECT 1 FROM dispatch_rule WHERE eqp_id = @eqp AND review_pc_ip = @ip", "@eqp", eqp, "@ip", ip))
                    Exec("INSERT INTO dispatch_rule (eqp_id, review_pc_ip) VALUES (@eqp, @ip)", "@eqp", eqp, "@ip", ip);
            return null;
        }

        // NG reason: ACTION 0 add, 1 update, 2 delete.
        private string Resn(Dictionary<string, string> f)
        {
            string action = Get(f, "ACTION"), type = Get(f, "R_TYPE"), reason = Get(f, "REASON");
            if (type.Length == 0) return "R_TYPE is empty.";
            bool exists = Exists("SELECT 1 FROM reason WHERE r_type = @t", "@t", type);
            if (action == "0" && exists) return $"Reason type '{type}' already exists.";
            if ((action == "1" || action == "2") && !exists) return $"Unknown reason type '{type}'.";
            switch (action)
            {
                case "0": Exec("INSERT INTO reason (r_type, reason) VALUES (@t, @r)", "@t", type, "@r", reason); return null;
                case "1": Exec("UPDATE reason SET reason = @r WHERE r_type = @t", "@t", type, "@r", reason); return null;
                case "2": Exec("DELETE FROM reason WHERE r_type = @t", "@t", type); return null;
                default: return $"Unknown ACTION '{action}'.";
            }
        }

        // Review settings (one row): LIMIT_TIME=judge,confirm SHORTCUT_KEY=b1,..,b5 [SOUND_NAME=[..] SOUND_DATA=HEX].
        private string Rvif(Dictionary<string, string> f)
        {
            string[] limits = Get(f, "LIMIT_TIME").Split(',');
            if (limits.Length != 2 || !int.TryParse(limits[0], out int judge) || !int.TryParse(limits[1], out int confirm))
                return "LIMIT_TIME must be judge,confirm.";
            string keys = Get(f, "SHORTCUT_KEY");
            if (keys.Split(',').Length != 5 || keys.Split(',').Any(k => !byte.TryParse(k, out _)))
                return "SHORTCUT_KEY must be five key codes.";
            var old = Rows("SELECT sound_name, sound_data FROM review_info");
            object name = old.Count > 0 ? old[0][0] : null, data = old.Count > 0 ? old[0][1] : null;
            if (f.ContainsKey("SOUND_DATA"))
            {
                string hex = Get(f, "SOUND_DATA");
                if (hex.Length % 2 != 0) return "SOUND_DATA is not hex.";
                var bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                    if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                        return "SOUND_DATA is not hex.";
                name = Get(f, "SOUND_NAME");
                data = bytes;
            }
            Exec("DELETE FROM review_info");
            Exec("INSERT INTO review_info (limit_time_judge, limit_time_confirm, shortcut_key, sound_name, sound_data) VALUES (@j, @c, @k, @n, @d)",
                "@j", judge, "@c", confirm, "@k", keys, "@n", name, "@d", data);
            return null;
        }

        // Judgement of a held cell: found by UUID, else by J_FILE_NAME + CELL_ID.
        private string Rend(Dictionary<string, string> f)
        {
            string jdg = Get(f, "PRODUCT_JDG");
            if (jdg != "G" && jdg != "N") return $"PRODUCT_JDG must be G or N, not '{jdg}'.";
            string uuid = Get(f, "UUID");
            string where = uuid.Length > 0 ? "uuid = @uuid" : "j_file_name = @j AND cell_id = @cell";
            // A cell leaves the hold once its judgement is recorded, whichever file it belongs to.
            var res = Store.Run($"UPDATE hold_data SET insp_judge = @judge, insp_ng_cause = @cause, flag = 'N' WHERE {where}",
                P("@judge", jdg == "G" ? "OK" : "NG", "@cause", Get(f, "INSP_CAUSE"), "@uuid", uuid, "@j", Get(f, "J_FILE_NAME"), "@cell", Get(f, "CELL_ID")));
            if (res.RecordsAffected == 0) return $"No hold row for UUID '{uuid}' / J_FILE_NAME '{Get(f, "J_FILE_NAME")}' CELL_ID '{Get(f, "CELL_ID")}'.";
            return null;
        }
    }
}
