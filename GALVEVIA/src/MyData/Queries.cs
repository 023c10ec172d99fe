using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace GALVEVIA.MyData
{
    /// <summary>
    /// The statements the screens read with. Every value goes in as a parameter, and an empty
    /// argument adds no condition.
    /// </summary>
    public static class Queries
    {
        /// <summary>
        /// Users of the given groups ("1,9", "1", "9" or "" for all), one id, and a creation
        /// period.
        /// </summary>
        public static Query SelectUsers(string groupKeys, string userId, string from, string to)
        {
            var sql = new StringBuilder(
                "SELECT user_id, name, depart, " +
                "CASE group_i WHEN 1 THEN 'Administrators' ELSE 'Users' END AS [group], group_i, " +
                "cr_time, login_time, comment FROM users WHERE 1 = 1");
            var parameters = new List<SqlParameter>();
            In(sql, parameters, "group_i", groupKeys);
            Where(sql, parameters, "user_id = @user_id", "@user_id", SqlDbType.NVarChar, userId);
            Where(sql, parameters, "cr_time >= @from", "@from", SqlDbType.DateTime, from);
            Where(sql, parameters, "cr_time <= @to", "@to", SqlDbType.DateTime, to);
            sql.Append(" ORDER BY user_id");
            return new Query(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// One value when the id exists, no row otherwise.
        /// </summary>
        public static Query ExistUserID(string userId)
        {
            return new Query("SELECT user_id FROM users WHERE user_id = @user_id",
                new SqlParameter("@user_id", SqlDbType.NVarChar) { Value = userId });
        }

        /// <summary>
        /// Transactions by equipment, lot, tray, product and request period.
        /// </summary>
        public static Query SelectTransHist(string eqpId, string lotId, string trayId, string productId, string from, string to)
        {
            var sql = new StringBuilder(
                "SELECT seq, req_time, insp_time, comp_time, eqp_id, lot_id, tray_id, product_id, model, " +
                "ng_cat_qty, end_code, judge, user_id FROM trans_hist WHERE 1 = 1");
            var parameters = new List<SqlParameter>();
            Where(sql, parameters, "eqp_id = @eqp_id", "@eqp_id", SqlDbType.NVarChar, eqpId);
            Where(sql, parameters, "lot_id = @lot_id", "@lot_id", SqlDbType.NVarChar, lotId);
            Where(sql, parameters, "tray_id = @tray_id", "@tray_id", SqlDbType.NVarChar, trayId);
            Where(sql, parameters, "product_id = @product_id", "@product_id", SqlDbType.NVarChar, productId);
            Where(sql, parameters, "req_time >= @from", "@from", SqlDbType.DateTime, from);
            Where(sql, parameters, "req_time <= @to", "@to", SqlDbType.DateTime, to);
            sql.Append(" ORDER BY req_time, seq");
            return new Query(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Inspections by equipment, inspection period, lot, tray and product; message is the
        /// job message that names the images.
        /// </summary>
        public static Query SelectInspHist(string eqpId, string from, string to, string lotId, string trayId, string productId)
        {
            var sql = new StringBuilder(
                "SELECT insp_time, eqp_id, product_id, judge, user_id, message FROM insp_hist WHERE 1 = 1");
            var parameters = new List<SqlParameter>();
            Where(sql, parameters, "eqp_id = @eqp_id", "@eqp_id", SqlDbType.NVarChar, eqpId);
            Where(sql, parameters, "insp_time >= @from", "@from", SqlDbType.DateTime, from);
            Where(sql, parameters, "insp_time <= @to", "@to", SqlDbType.DateTime, to);
            Where(sql, parameters, "lot_id = @lot_id", "@lot_id", SqlDbType.NVarChar, lotId);
            Where(sql, parameters, "tray_id = @tray_id", "@tray_id", SqlDbType.NVarChar, trayId);
            Where(sql, parameters, "product_id = @product_id", "@product_id", SqlDbType.NVarChar, productId);
            sql.Append(" ORDER BY insp_time");
            return new Query(sql.ToString(), parameters.ToArray());
        }

        public static Query SelectEqpList()
        {
            return new Query("SELECT eqp_id, ftp_path, comment FROM eqp ORDER BY eqp_id");
        }

        public static Query SelectRpcList()
        {
            return new Query("SELECT review_pc_ip, id, comment FROM review_pc ORDER BY review_pc_ip");
        }

        /// <summary>
        /// The review PCs that an equipment's work is dispatched to.
        /// </summary>
        public static Query SelectDispatchingRule(string eqpId)
        {
            var sql = new StringBuilder(
                "SELECT d.review_pc_ip, r.id FROM dispatch_rule d " +
                "LEFT JOIN review_pc r ON r.review_pc_ip = d.review_pc_ip WHERE 1 = 1");
            var parameters = new List<SqlParameter>();
            Where(sql, parameters, "d.eqp_id = @eqp_id", "@eqp_id", SqlDbType.NVarChar, eqpId);
            sql.Append(" ORDER BY d.review_pc_ip");
            return new Query(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// The held cells (flag 'Y') of one judgement file and equipment, with the NAS root of
        /// their equipment. insp_time comes as "yyyy-MM-dd HH:mm:ss" text.
        /// </summary>
        public static Query SelectHoldData(string jFileName, string eqpId)
        {
            var sql = new StringBuilder(
                "SELECT FORMAT(h.insp_time, 'yyyy-MM-dd HH:mm:ss') AS insp_time, h.insp_eqp_id, h.cell_id, h.insp_judge, " +
                "h.insp_ng_cause, h.j_file_name, h.img_create_time, h.lot_id, h.uuid, h.pathnname, e.ftp_path " +
                "FROM hold_data h LEFT JOIN eqp e ON e.eqp_id = h.insp_eqp_id WHERE h.flag = 'Y'");
            var parameters = new List<SqlParameter>();
            Where(sql, parameters, "h.j_file_name = @j_file_name", "@j_file_name", SqlDbType.NVarChar, jFileName);
            Where(sql, parameters, "h.insp_eqp_id = @insp_eqp_id", "@insp_eqp_id", SqlDbType.NVarChar, eqpId);
            sql.Append(" ORDER BY h.insp_time, h.cell_id");
            return new Query(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// One row: how many cells are held for the file and equipment ("" for all).
        /// </summary>
        public static Query SelectHoldCount(string jFileName, string eqpId)
        {
            var sql = new StringBuilder("SELECT @eqp AS insp_eqp_id, flag, COUNT(*) AS cnt FROM hold_data WHERE flag = 'Y'");
            var parameters = new List<SqlParameter> { new SqlParameter("@eqp", SqlDbType.NVarChar) { Value = eqpId ?? string.Empty } };
            Where(sql, parameters, "j_file_name = @j_file_name", "@j_file_name", SqlDbType.NVarChar, jFileName);
            Where(sql, parameters, "insp_eqp_id = @insp_eqp_id", "@insp_eqp_id", SqlDbType.NVarChar, eqpId);
            sql.Append(" GROUP BY flag");
            return new Query(sql.ToString(), parameters.ToArray());
        }

        public static Query SelectReason()
        {
            return new Query("SELECT r_type, reason FROM reason ORDER BY r_type");
        }

        /// <summary>
        /// The NG reasons as "CODE.text" for the main window's list. The reasons are common to all
        /// equipment, so every eqp gets the whole list.
        /// </summary>
        public static Query SelectNGReason(string eqpId)
        {
            return new Query("SELECT CONCAT(r_type, '.', reason) AS type_reason FROM reason ORDER BY r_type");
        }

        /// <summary>
        /// Adds " AND pCondition" with its one parameter, unless pValue is empty.
        /// </summary>
        private static void Where(StringBuilder pSql, List<SqlParameter> pParameters, string pCondition, string pName, SqlDbType pType, string pValue)
        {
            if (string.IsNullOrEmpty(pValue))
            {
                return;
            }
            pSql.Append(" AND ").Append(pCondition);
            pParameters.Add(new SqlParameter(pName, pType)
            {
                Value = pType == SqlDbType.DateTime ? (object)DateTime.Parse(pValue) : pValue
            });
        }

        /// <summary>
        /// Adds " AND column IN (@column0, @column1, …)" for the comma separated integer keys,
        /// unless there are none.
        /// </summary>
        private static void In(StringBuilder pSql, List<SqlParameter> pParameters, string pColumn, string pKeys)
        {
            string[] keys = (pKeys ?? string.Empty).Split(',').Select(_k => _k.Trim()).Where(_k => _k.Length > 0).ToArray();
            if (keys.Length == 0)
            {
                return;
            }
            string[] names = keys.Select((_k, _i) => $"@{pColumn}{_i}").ToArray();
            pSql.Append($" AND {pColumn} IN ({string.Join(", ", names)})");
            pParameters.AddRange(keys.Select((_k, _i) => new SqlParameter(names[_i], SqlDbType.Int) { Value = Convert.ToInt32(_k) }));
        }
    }
}
