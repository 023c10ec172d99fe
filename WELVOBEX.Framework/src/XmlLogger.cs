/*
 * Both constructors pass the "xml" extension to the Logger base and then register the instance
 * with Loggers, which adds it only once and drops it again when its OnStopLogger fires.
 */
using static WELVOBEX.Framework.Loggers;

namespace WELVOBEX.Framework
{
    /// <summary>
    /// A logger that writes its lines to {LogFolder}/{Name}.xml.
    /// </summary>
    public class XmlLogger : Logger
    {
        public XmlLogger() : base("xml")
        {
            Loggers.Register(this);
        }

        public XmlLogger(string pFolderName, string pName, int pBacupDay, eRollingStyle pRollingStyle, eLevel pWriteLevel = eLevel.INFO, string pPettern = null)
            : base("xml", pFolderName, pName, pBacupDay, pRollingStyle, pWriteLevel, pPettern)
        {
            Loggers.Register(this);
        }
    }
}
