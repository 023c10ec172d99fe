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
                "SELECT user_id, user_pw, name, depart, " +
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
