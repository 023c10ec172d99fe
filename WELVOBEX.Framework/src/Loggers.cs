using System.Collections.Generic;

namespace WELVOBEX.Framework
{
    /// <summary>
    /// The shared logger types, and the list of loggers that have started so that Stop can end
    /// them all at shutdown.
    /// </summary>
    public static class Loggers
    {
        /// <summary>
        /// Ordered from the most detailed to the most severe; levels are compared with &lt; and &gt;.
        /// </summary>
        public enum eLevel
        {
            DEBUG,
            INFO,
            WARN,
            ERROR
        }

        public enum eRollingStyle
        {
            DAY,
            HOUR
        }

        public delegate void StopLogger(Logger sender);

        private static readonly List<Logger> mStarted = new List<Logger>();

        internal static void Register(Logger pLogger)
        {
            lock (mStarted)
            {
                if (!mStarted.Contains(pLogger))
                {
                    mStarted.Add(pLogger);
                    pLogger.OnStopLogger += _sender =>
                    {
                        lock (mStarted)
                        {
                            mStarted.Remove(_sender);
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Stops every logger that was started and has not stopped yet.
        /// </summary>
        public static void Stop()
        {
            Logger[] tLoggers;
            lock (mStarted)
            {
                tLoggers = mStarted.ToArray();
            }

            foreach (Logger tLogger in tLoggers)
            {
                tLogger.Stop();
            }
        }
    }
}
