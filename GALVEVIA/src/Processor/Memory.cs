using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Media;
using System.Xml;
using GALVEVIA.MyData;
using GALVEVIA.Tools;

namespace GALVEVIA.Processor
{
    /// <summary>
    /// The settings of Config/Config.xml and the state that every screen shares.
    /// </summary>
    public class Memory
    {
        private static readonly Memory mInstance = new Memory();

        public static Memory Instance
        {
            get
            {
                return mInstance;
            }
        }

        public List<string> LocalIP { get; } = new List<string>();

        public int SystemType { get; set; }

        internal Language.eCountry Country { get; set; } = Language.eCountry.English;

        public OperationMode Mode { get; set; } = OperationMode.RUN;

        /// <summary>
        /// Side1, Side2, Top, Bottom and InspEnd; the SPC screens use the first three as OK, NG and
        /// the reason popup.
        /// </summary>
        public byte[] ShortCutKeys { get; } = new byte[5];

        public string[] ShortCutKeyNames { get; } = new string[5];

        public int InspectTimeout { get; set; }

        public int InspectCompKeepTime { get; set; }

        public string StartSoundFIleName { get; set; } = string.Empty;

        /// <summary>
        /// Null when no sound file is set.
        /// </summary>
        public SoundPlayer StartSoundPlayer { get; set; }

        /// <summary>
        /// The ids of the users table; empty when the database could not be read.
        /// </summary>
        public List<string> UserIDList { get; } = new List<string>();

        public string DBAddress { get; set; } = "127.0.0.1";
        public string DBAddress1 { get; set; } = "127.0.0.1";
        public string DBAddress2 { get; set; } = "127.0.0.1";
        public string DBUserID { get; set; } = "sa";
        public string DBPassword { get; set; } = string.Empty;
        public string DBName { get; set; } = "iros";

        public string HostAddress { get; set; } = "127.0.0.1";
        public int HostPort { get; set; } = 5000;

        /// <summary>
        /// Reads Config/Config.xml, then the user ids from the database. A missing setting keeps
        /// its default; a missing or broken file throws, and Manager reports it.
        /// </summary>
        public void LoadInfo()
        {
            var doc = new XmlDocument();
            doc.Load(@"Config/Config.xml");
            XmlElement root = doc.DocumentElement;

            SystemType = Convert.ToInt32(Value(root, "SystemType", "1"));
            Country = (Language.eCountry)Enum.Parse(typeof(Language.eCountry), Value(root, "Language", Country.ToString()), true);

            XmlNode db = root.SelectSingleNode("DB");
            DBAddress = Value(db, "Address", DBAddress);
            DBAddress1 = Value(db, "Address1", DBAddress);
            DBAddress2 = Value(db, "Address2", DBAddress1);
            DBUserID = Value(db, "UserID", DBUserID);
            DBPassword = Value(db, "Password", DBPassword);
            DBName = Value(db, "DBName", DBName);

            XmlNode host = root.SelectSingleNode("Host");
            HostAddress = Value(host, "Address", HostAddress);
            HostPort = Convert.ToInt32(Value(host, "Port", HostPort.ToString()));

            InspectTimeout = Convert.ToInt32(Value(root, "InspectTimeout", "0"));
            InspectCompKeepTime = Convert.ToInt32(Value(root, "InspectCompKeepTime", "0"));

            string[] keys = Value(root, "ShortCutKeys", string.Empty).Split(',');
            for (int i = 0; i < ShortCutKeys.Length; i++)
            {
                ShortCutKeyNames[i] = i < keys.Length ? keys[i].Trim() : string.Empty;
                ShortCutKeys[i] = KeyboardChar.ConvertByte(ShortCutKeyNames[i]);
            }

            StartSoundFIleName = Value(root, "StartSoundFileName", string.Empty);
            StartSoundPlayer = null;
            if (StartSoundFIleName.Length > 0 && File.Exists(StartSoundFIleName))
            {
                StartSoundPlayer = new SoundPlayer(StartSoundFIleName);
                StartSoundPlayer.Load();
            }

            LoadUserIDList();
        }

        private void LoadUserIDList()
        {
            UserIDList.Clear();
            try
            {
                DBManagement.Instance.Init();
                if (!DBManagement.Instance.IsOpen)
                {
                    LogManagement.Instance.WARN("The user list was not read: the database is not open.");
                    return;
                }

                DataTable dt = DBManagement.Instance.GetData(Queries.SelectUsers("", "", "", ""), 0);
                UserIDList.AddRange(dt.Rows.Cast<DataRow>().Select(_r => _r["user_id"].ToString()));
            }
            catch (Exception e)
            {
                LogManagement.Instance.ERROR(e);
            }
            finally
            {
                DBManagement.Instance.Close();
            }
        }

        /// <summary>
        /// The text of a child element, or else of an attribute, of pNode; pDefault when neither
        /// is there.
        /// </summary>
        private static string Value(XmlNode pNode, string pName, string pDefault)
        {
            return pNode?.SelectSingleNode(pName)?.InnerText ?? pNode?.Attributes?[pName]?.Value ?? pDefault;
        }
    }
}
