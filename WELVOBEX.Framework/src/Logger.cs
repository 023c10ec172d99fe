using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using static WELVOBEX.Framework.Loggers;

namespace WELVOBEX.Framework
{
    /// <summary>
    /// Lets XmlSerializer read and write the derived loggers when the declared type is Logger.
    /// </summary>
    [XmlInclude(typeof(TextLogger))]
    [XmlInclude(typeof(XmlLogger))]
    public class Logger
    {
        /// <summary>
        /// Each name maps to a pattern token by turning the leading underscore into '%', so "_date"
        /// matches "%date" in Pettern.
        /// </summary>
        internal enum eLayOut
        {
            _date           // date
          , _level          // log_level_str
          , _location       // class_name.function_name
          , _class          // class_name
          , _method         // function_name
          , _contents       // log_string
        }

        #region [ Variable ]

        internal DateTime
            mLogCreateDate = DateTime.Now;

        internal string
            Extension = string.Empty;

        internal string DateFormat
        {
            get => mDateFormat;
            set
            {
                mDateFormat = value;

                try { DateTime.Now.ToString(value); }
                catch (Exception) {
                    throw;
                }
            }
        }
            
        internal FileStream
            mLogger;
        
        internal object[]
            mFormatParm;

        private string
            mFileDatePettern = ".yyyy-MM-dd",
            mPettern = "[%date{yyyy-MM-dd HH:mm:ss.fff}][%level][%location] %contents",
            mLogFolder = string.Empty,
            mName = string.Empty;


        internal string
            mStrigngFormat = string.Empty;

        internal List<eLayOut>
            mFormatType = new List<eLayOut>();

        private int
            mRollBackups = 30;

        private eRollingStyle
            mRollingStyle;

        private eLevel
            mWriteLevel = eLevel.INFO;

        private string
            mDateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        object
            thisLock = new object();

        #endregion

        #region [ Constructor ]

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Only the default pattern is parsed
        /// here, so a file only opens after Name or LogFolder is set, or Start is called.
        /// </summary>
        public Logger() { SetPettern(); }
        internal Logger(
              string pExtension
            )
        {
            Extension = pExtension;
            SetPettern();
        }

        public Logger(
              string pExtension
            , string pFolderName
            , string pName
            , int pBacupDay
            , eRollingStyle pRollingStyle
            , eLevel pWriteLevel = eLevel.INFO
            , string pPettern = null)
        {
            Extension = pExtension;
            mLogFolder = pFolderName;
            mName = pName;
            // This assigns the field directly, so the at-least-1 floor in the RollBackups setter
            // does not apply here.
            mRollBackups = pBacupDay;
            mRollingStyle = pRollingStyle;
            mWriteLevel = pWriteLevel;

            if (pPettern != null)
                Pettern = pPettern;
            else
                SetPettern();
        }
        #endregion

        #region [ Variable Get, Set ]

        public event StopLogger OnStopLogger;

        public string FileDatePettern
        {
            get => mFileDatePettern;
            set
            {
                mFileDatePettern = value;
                try { DateTime.Now.ToString(value); }
                catch (Exception) { throw; }
            }
        }

        public virtual string Pettern
        {
            get { return mPettern; }
            set
            {
                mPettern = value;
                SetPettern();
            }
        }

        public virtual string LogFolder
        {
            get { return mLogFolder; }
            set
            {
                if (mLogFolder != value)
                {
                    // The open file is handled under the old LogFolder and Name. The new folder is
                    // assigned only afterwards. A file that has data is renamed with its creation
                    // date; an empty one is deleted.
                    if (mLogger != null && mLogger.Length > 0)
                    {
                        mLogger.Close();
                        mLogger = null;
                        if (RollingStyle == eRollingStyle.DAY)
                            File.Move(
                                $"{Path.Combine(LogFolder, Name)}.{Extension}",
                                Path.Combine(LogFolder, $"{Name}_{mLogCreateDate.ToString("yyyy-MM-dd")}.{Extension}")
                                );
                        else
                            File.Move(
                                $"{Path.Combine(LogFolder, Name)}.{Extension}",
                                Path.Combine(LogFolder, $"{Name}_{mLogCreateDate.ToString("yyyy-MM-dd HH")}.{Extension}")
                            );
                    }else if(mLogger != null)
                    {
                        mLogger.Close();
                        mLogger = null;
                        File.Delete($"{Path.Combine(LogFolder, Name)}.{Extension}");
                    }

                    mLogFolder = value;
                    // Without a name there is no file path to open, so Start waits until Name is
                    // set.
                    if(mName != string.Empty)
                        Start();
                }
            }
        }

        public virtual string Name
        {
            get { return mName; }
            set
            {
                // Null or empty names are ignored, so the current file stays open under its old
                // name.
                if (value == null || value == string.Empty)
                    return;

                if (mName != value)
                {
                    if (mLogger != null && mLogger.Length > 0)
                    {
                        mLogger.Close();
                        mLogger = null;
                        if (RollingStyle == eRollingStyle.DAY)
                            File.Move(
                                $"{Path.Combine(LogFolder, Name)}.{Extension}",
                                Path.Combine(LogFolder, $"{Name}_{mLogCreateDate.ToString("yyyy-MM-dd")}.{Extension}")
                                );
                        else
                            File.Move(
                                $"{Path.Combine(LogFolder, Name)}.{Extension}",
                                Path.Combine(LogFolder, $"{Name}_{mLogCreateDate.ToString("yyyy-MM-dd HH")}.{Extension}")
                            );
                    }
                    else if (mLogger != null)
                    {
                        mLogger.Close();
                        mLogger = null;
                        File.Delete($"{Path.Combine(LogFolder, Name)}.{Extension}");
                    }
                    // Same order as LogFolder: the old file is dealt with under the old name, then
                    // the new name is stored and a fresh file is started.
                    mName = value;
                    Start();
                }
            }
        }

        public virtual int RollBackups
        {
            get { return mRollBackups; }
            // Values below 1 become 1. Setting 0 or a negative number here never turns deletion
            // off.
            set { mRollBackups = Math.Max(1, value); }
        }

        public virtual eRollingStyle RollingStyle
        {
            get { return mRollingStyle; }
            set
            {
                if (mRollingStyle != value)
                {
                    mRollingStyle = value;
                }
            }
        }

        public virtual eLevel WriteLevel
        {
            get { return mWriteLevel; }
            set { mWriteLevel = value; }
        }
        #endregion

        #region [ Function ]

        internal void CheckBackup()
        {
            try
            {
                if (mLogFolder == null)
                    Start();
                else
                {
                    // day가 바뀌어졌을경우
                    if ($"{DateTime.Now:yyyyMMdd}" != $"{mLogCreateDate:yyyyMMdd}")
                    {
                        DeleteOldLogFile();
                        if (RollingStyle == eRollingStyle.DAY)
                            CreateToDayLogger();
                    }// hour가 바뀌어졌을 경우
                    // HOUR style compares date and hour together, so the hour check also covers a
                    // day change.
                    if (RollingStyle == eRollingStyle.HOUR)
                    {
                        if ($"{DateTime.Now:yyyyMMddHH}" != $"{mLogCreateDate:yyyyMMddHH}")
                        {
                            CreateToDayLogger();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Rollover errors go only to the console, so Write still tries to write the entry,
                // to the current file reopened if the failed rollover had closed it.
                Console.WriteLine(ex);
                if (mLogger == null)
                {
                    mLogger = new FileStream($"{Path.Combine(LogFolder, Name)}.{Extension}", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                    mLogger.Position = mLogger.Length;
                }
            }
        }

        internal virtual void CreateToDayLogger()
        {
            try
            {
                if (!Directory.Exists(LogFolder))
                    Directory.CreateDirectory(LogFolder);

                // 오늘
                string
                    tCurrentPath = $"{Path.Combine(LogFolder, Name)}.{Extension}",
                    tRetPath = string.Empty;

                if (mLogger != null)
                {
                    mLogger.Close();
                    mLogger = null;
                    // The closed file is named from the time this instance opened it, not from the
                    // time on the file system.
                    if (RollingStyle == eRollingStyle.DAY)
                        tRetPath = Path.Combine(LogFolder, $"{Name}{mLogCreateDate.ToString(FileDatePettern)}.{Extension}");
                    else
                        tRetPath = Path.Combine(LogFolder, $"{Name}{mLogCreateDate.ToString(FileDatePettern + " HH")}.{Extension}");
                }
                else if (File.Exists(tCurrentPath))
                {
                    // With no open stream, a file left from an earlier run is rolled over only if
                    // its creation time falls on an earlier day, or an earlier hour in HOUR style.
                    DateTime tCreateDate = File.GetCreationTime(tCurrentPath);
                    if ($"{DateTime.Now:yyyyMMdd}" != $"{tCreateDate:yyyyMMdd}")
                    {
                        if (RollingStyle == eRollingStyle.DAY)
                            tRetPath = Path.Combine(LogFolder, Name + tCreateDate.ToString(FileDatePettern) + "." + Extension);
                        else
                            tRetPath = Path.Combine(LogFolder, Name + tCreateDate.ToString(FileDatePettern + " HH") + "." + Extension);
                    }
                    else if (RollingStyle == eRollingStyle.HOUR)
                    {
                        if ($"{DateTime.Now:yyyyMMddHH}" != $"{tCreateDate:yyyyMMddHH}")
                        {
                            tRetPath = Path.Combine(LogFolder, Name + tCreateDate.ToString(FileDatePettern + " HH") + "." + Extension);
                        }
                    }
                }

                // If the rollover name is taken, a counter is inserted before the extension. For
                // example, Name.yyyy-MM-dd.log becomes Name.yyyy-MM-dd.001.log.
                if (tRetPath.Length > 0)
                {
                    int tCnt = 0;
                    string tTempFullPath = tRetPath;
                    while (true)
                    {
                        tCnt++;
                        if (!File.Exists(tRetPath))
                            break;

                        //수정 - (파일명이 한글인 경우 인식 못하는 오류 수정) 2020.08.07
                        tRetPath = Path.Combine(LogFolder, $"{Path.GetFileNameWithoutExtension(tTempFullPath)}.{tCnt:000}.{Extension}");
                    }
                    File.Move(tCurrentPath, tRetPath);
                    // The new file is created empty and its creation time is set explicitly. The
                    // check above and DeleteOldLogFile both read the creation time, and a file
                    // recreated under a just-moved name could otherwise keep the old one.
                    mLogger = new FileStream(tCurrentPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                    mLogger.Close();
                    mLogger = null;
                    File.SetCreationTime(tCurrentPath, DateTime.Now);
                }

                // This becomes the reference time for the next day or hour comparison in
                // CheckBackup.
                mLogCreateDate = DateTime.Now;
                mLogger = new FileStream(tCurrentPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
                // FileMode.OpenOrCreate keeps any existing content, so the position is moved to
                // the end to append.
                mLogger.Position = mLogger.Length;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void DeleteOldLogFile()
        {
            try
            {
                if (RollBackups <= 0 || !Directory.Exists(LogFolder))
                    return;
                IEnumerable<string> tList = null;
                // This matches every file that starts with Name and has the log extension,
                // including rolled-over copies.
                tList = Directory.GetFiles(LogFolder, Name + "*." + Extension).Where(_fileName =>
                {
                    // A file goes once its creation date plus RollBackups days is before today.
                    // With 30 days, a file created on day D is deleted from day D+31.
                    return File.GetCreationTime(_fileName).AddDays(RollBackups).Date < DateTime.Now.Date;
                });
                if (tList != null && tList.Count() > 0)
                {
                    foreach (string tFile in tList)
                        File.Delete(tFile);
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        // Overloading 필수조건 Parameter Length is Equal

        #region [ DEBUG ]

        public virtual string DEBUG(string pLog)
        {
            // Levels are compared by enum order, so only entries at or above WriteLevel are
            // written. When an entry is skipped, the delegate overloads never run the delegate,
            // which saves building the message.
            if (WriteLevel > eLevel.DEBUG)
                return null;
            // Frame 1 is the method that called DEBUG. It supplies the class and method shown for
            // %location, %class and %method.
            return Write(eLevel.DEBUG, pLog, new StackTrace().GetFrame(1).GetMethod());
        }

        public virtual string DEBUG(Func<string> pLog)
        {
            if (WriteLevel > eLevel.DEBUG)
                return null;
            return Write(eLevel.DEBUG, pLog.Invoke(), new StackTrace().GetFrame(1).GetMethod());
        }

        public virtual string DEBUG(Func<string,string> pLog)
        {
            if (WriteLevel > eLevel.DEBUG)
                return null;
            // The one-argument delegate is always called with null as its argument.
            return Write(eLevel.DEBUG, pLog.Invoke(null), new StackTrace().GetFrame(1).GetMethod());
        }

        #endregion

        #region [ INFO ]
        public virtual string INFO(string pLog)
        {
            if (WriteLevel > eLevel.INFO)
                return null;
            return Write(eLevel.INFO, pLog, new StackTrace().GetFrame(1).GetMethod());
        }

        public virtual string INFO(Func<string> pLog)
        {
            if (WriteLevel > eLevel.INFO)
                return null;
            // A null delegate produces an entry with empty contents here. The other delegate
            // overloads call the delegate without this check.
            return Write(eLevel.INFO, pLog?.Invoke(), new StackTrace().GetFrame(1).GetMethod());
        }

        public virtual string INFO(Func<string, string> pLog)
        {
            if (WriteLevel > eLevel.INFO)
                return null;
            return Write(eLevel.INFO, pLog.Invoke(null), new StackTrace().GetFrame(1).GetMethod());
        }

        #endregion

        #region [ WARN ]

        public virtual string WARN(string pLog)
        {
            if (WriteLevel > eLevel.WARN)
                return null;
            return Write(eLevel.WARN, pLog, new StackTrace().GetFrame(1).GetMethod());
        }

        public virtual string WARN(Func<string> pLog)
        {
            if (WriteLevel > eLevel.WARN)
                return null;
            return Write(eLevel.WARN, pLog.Invoke(), new StackTrace().GetFrame(1).GetMethod());
        }

        public virtual string WARN(Func<string, string> pLog)
        {
            if (WriteLevel > eLevel.WARN)
                return null;
            return Write(eLevel.WARN, pLog.Invoke(null), new StackTrace().GetFrame(1).GetMethod());
        }
        #endregion

        #region [ ERROR ]

        public virtual string ERROR(string pLog)
        {
            if (WriteLevel > eLevel.ERROR)
                return null;
            return Write(eLevel.ERROR, pLog, new StackTrace().GetFrame(1).GetMethod());
        }

        public virtual string ERROR(Func<string> pLog)
        {
            if (WriteLevel > eLevel.ERROR)
                return null;
            return Write(eLevel.ERROR, pLog.Invoke(), new StackTrace().GetFrame(1).GetMethod());
        }

        public virtual string ERROR(Func<string, string> pLog)
        {
            if (WriteLevel > eLevel.ERROR)
                return null;
            return Write(eLevel.ERROR, pLog.Invoke(null), new StackTrace().GetFrame(1).GetMethod());
        }
        public virtual string ERROR(Exception e)
        {
            if (WriteLevel > eLevel.ERROR)
                return null;
            // The message and stack trace are joined into one entry, so the stack trace lands in
            // the log file.
            string pLog = $"{e.Message} {e.StackTrace}";
            return Write(eLevel.ERROR, pLog, new StackTrace().GetFrame(1).GetMethod());
        }
        #endregion

        internal virtual void SetPettern()
        {
            mFormatType.Clear();

            mFormatParm = null;
            mStrigngFormat = Pettern;

            int idx = 0;

            // Tokens are found by searching Pettern, but they are listed in the order of eLayOut,
            // not their order in the pattern. Each token's position in this list becomes its {n}
            // placeholder.
            var lst =
                Enum.GetNames(typeof(eLayOut))
                         .ToList()
                         .Where(_str => Pettern?.IndexOf(_str.Replace("_", "%")) >= 0)
                        .Select(_str => new
                        {
                            INDEX = Pettern.IndexOf(_str.Replace("_", "%")),
                            ENM_VALUE = (eLayOut)Enum.Parse(typeof(eLayOut), _str),
                            DATA = _str.Replace("_", "%")
                        });

            if (lst != null && lst.Count() > 0)
            {
                // Each enum name appears once already, so Distinct leaves the list as it is.
                lst = lst.Distinct();

                // One slot per token that was found. Write fills slot i according to
                // mFormatType[i].
                mFormatParm = new object[lst.Count()];
                foreach (var tLst in lst)
                {
                    mFormatType.Add(tLst.ENM_VALUE);
                    // The text in braces after %date is taken as DateFormat. The whole
                    // "%date{...}" is then replaced by one placeholder. For example, the default
                    // pattern becomes "[{0}][{1}][{2}] {3}" with DateFormat "yyyy-MM-dd
                    // HH:mm:ss.fff".
                    if (tLst.DATA == "%date")
                    {
                        int
                            tTempIndex = Pettern.IndexOf("{", tLst.INDEX + tLst.DATA.Length) + 1;

                        if (tTempIndex > 0)
                        {
                            int
                                tTempLastIndex = Pettern.IndexOf("}", tTempIndex);

                            if (tTempLastIndex >= 0)
                            {
                                try
                                {
                                    DateFormat = Pettern.Substring(tTempIndex, tTempLastIndex - tTempIndex);
                                }
                                catch (Exception e)
                                {
                                    // The format text is passed on as the message, so a bad date
                                    // format is visible in the error.
                                    throw new Exception(DateFormat, e);
                                }
                                mStrigngFormat =
                                    mStrigngFormat.Replace(
                                        tLst.DATA + Pettern.Substring(tTempIndex - 1, (tTempLastIndex + 1) - (tTempIndex - 1)),
                                        "{" + idx.ToString() + "}");
                            }
                            else
                            {
                                // An opening brace after %date with no closing brace anywhere
                                // after it means the pattern cannot be parsed.
                                throw new FormatException(Pettern);
                            }
                        }
                    }
                    // This covers tokens without braces. After a date block has been replaced,
                    // this call finds nothing to change.
                    mStrigngFormat = mStrigngFormat.Replace(tLst.DATA, "{" + idx.ToString() + "}");
                    idx++;
                }
                // Each formatted entry ends with a line break. The %contents value carries its own
                // "\r\n" as well.
                mStrigngFormat += Environment.NewLine;
            }
        }
        #endregion
        #region [ Function ]

        public void Start(
            bool pWriteStart = true
            )
        {
            try
            {
                CreateToDayLogger();
                if(pWriteStart)
                    Write(eLevel.INFO, $"Start {Name} Logger", new StackTrace().GetFrame(0).GetMethod());
                // Old files are purged only after the new file is open and the start line is
                // written.
                DeleteOldLogFile();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public virtual void Stop()
        {
            try
            {
                if (mLogger != null)
                {
                    // The closing line is written before the stream is closed. OnStopLogger is
                    // raised only when a file was open.
                    lock (mLogger)
                    {
                        try
                        {
                            Write(eLevel.INFO, $"End {Name} Logger", new StackTrace().GetFrame(1).GetMethod());
                        }
                        catch { }
                        mLogger.Close();
                        mLogger = null;
                    }
                    OnStopLogger?.Invoke(this);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public virtual string Write(
              eLevel pLevel
            , string pLog
            , System.Reflection.MethodBase pMethod
            , Action<eLevel, string> pLogWindowMethod = null
        )
        {
            // Entries are serialized through mLockWrite: 0 means free, 1 means held. A thread that
            // finds it held waits 10 ms and tries again.
            while (Interlocked.CompareExchange(ref mLockWrite, 1, 0) != 0)
                Thread.Sleep(10);

            try
            {
                // The rollover check runs inside the lock, so a file switch never happens while an
                // entry is half written.
                CheckBackup();
                string tWriteLog = string.Empty;

                // mFormatParm is shared between calls, so values from the previous entry are
                // cleared first.
                Array.Clear(mFormatParm, 0, mFormatParm.Length);

                for (int i = 0; i < mFormatType.Count; i++)
                {
                    switch (mFormatType[i])
                    {
                        case eLayOut._date:
                            mFormatParm[i] = DateTime.Now.ToString(DateFormat);
                            break;
                        case eLayOut._level:
                            mFormatParm[i] = pLevel.ToString();
                            break;
                        case eLayOut._location:
                            // ReflectedType is the type the method was obtained from, used as the
                            // class name.
                            mFormatParm[i] = $"{pMethod.ReflectedType.Name}.{pMethod.Name}";
                            break;
                        case eLayOut._class:
                            mFormatParm[i] = $"{pMethod.ReflectedType.Name}";
                            break;
                        case eLayOut._method:
                            mFormatParm[i] = $"{pMethod.Name}";
                            break;
                        case eLayOut._contents:
                            mFormatParm[i] = pLog + "\r\n";
                            break;
                        default:
                            break;
                    }
                }
                tWriteLog = string.Format(mStrigngFormat, mFormatParm);
                // On .NET 6, Encoding.Default is UTF-8.
                byte[] tWriteByte = System.Text.Encoding.Default.GetBytes(tWriteLog);
                mLogger.Write(tWriteByte, 0, tWriteByte.Length);
                // Each entry is flushed right away so it reaches the file even if the process ends
                // without Stop.
                mLogger.Flush();

                // This callback receives the raw message, not the formatted line, and only after
                // the file write has succeeded.
                pLogWindowMethod?.Invoke(pLevel, pLog);

                return tWriteLog;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Released in finally, so an exception while writing does not leave later writers
                // waiting forever.
                Interlocked.CompareExchange(ref mLockWrite, 0, 1);
            }
        }
        #endregion

        #region [ Variable ]

        long
            mLockWrite = 0;

        #endregion
    }
}
