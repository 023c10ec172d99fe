using System.Data.SqlClient;

namespace GALVEVIA.MyData
{
    /// <summary>
    /// One statement and the values it takes as parameters.
    /// </summary>
    public class Query
    {
        public string Sql { get; }

        public SqlParameter[] Parameters { get; }

        public Query(string pSql, params SqlParameter[] pParameters)
        {
            Sql = pSql;
            Parameters = pParameters;
        }
    }
}
