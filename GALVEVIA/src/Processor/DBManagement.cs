using System;
using System.Data;
using GALVEVIA.MyData;
using WELVOBEX.Framework.DB.MSSQL;

namespace GALVEVIA.Processor
{
    /// <summary>
    /// The program's one database engine, set from Config.xml.
    /// </summary>
    public class DBManagement : Engine
    {
        private static readonly DBManagement mInstance = new DBManagement();

        public static DBManagement Instance
        {
            get
            {
                return mInstance;
            }
        }

        private DBManagement()
        {
            OnLog += (sender, log) => LogManagement.Instance?.INFO(log);
        }

        /// <summary>
        /// Copies the settings from Memory and opens the connection when it is not open. A failed
        /// open is logged and leaves IsOpen false for the caller to check.
        /// </summary>
        public void Init()
        {
            Memory memory = Memory.Instance;
            Address = memory.DBAddress;
            Address1 = memory.DBAddress1;
            Address2 = memory.DBAddress2;
            UserID = memory.DBUserID;
            Password = memory.DBPassword;
            DBName = memory.DBName;

            if (!IsOpen)
            {
                try
                {
                    Open();
                }
                catch (Exception e)
                {
                    LogManagement.Instance?.ERROR($"DB open failed ({Address}) - {e.GetBaseException().Message}");
                }
            }
            LogicManagement.Instance.UpdateConnectState($"DB:{(IsOpen ? "Y" : "N")}");
        }

        public DataTable GetData(Query pQuery, int pTimeout = 0)
        {
            return GetData(pQuery.Sql, pTimeout, pQuery.Parameters);
        }

        public string GetValue(Query pQuery)
        {
            return GetValue(pQuery.Sql, 0, pQuery.Parameters);
        }
    }
}
