using static WELVOBEX.Framework.Loggers;

namespace WELVOBEX.Framework
{
    /// <summary>
    /// A logger that writes plain text lines to {LogFolder}/{Name}.log.
    /// </summary>
    public class TextLogger : Logger
    {
        /// <summary>
        /// For XmlSerializer: the pattern is parsed here, and the file opens once Name is set.
        /// </summary>
        public TextLogger() : base("log")
        {
            Loggers.Register(this);
        }

        public TextLogger(string pFolderName, string pName, int pBacupDay, eRollingStyle pRollingStyle, eLevel pWriteLevel = eLevel.INFO, string pPettern = null)
            : base("log", pFolderName, pName, pBacupDay, pRollingStyle, pWriteLevel, pPettern)
        {
            Loggers.Register(this);
        }
    }
}
