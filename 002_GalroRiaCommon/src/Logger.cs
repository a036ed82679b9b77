using System;

namespace GalroRia.Common
{
    /// <summary>
    /// Class that will save application error.
    /// </summary>
    public class Logger
    {
        // singleton instance
        private static Logger _default = new Logger();

        //LoggerFile instance
        private static ILogger logger;

        //loggerInfo instance
        private static LoggerInfo loggerInfo;

        private Logger()
        {
        }

        /// <summary>
        /// Gets the logger.
        /// </summary>
        public static Logger Default
        {
            get { return _default; }
        }

        /// <summary>
        /// Write-only. Setting it builds the concrete logger, and it must run before any Log call,
        /// because until then logger is null and Log throws NullReferenceException.
        /// </summary>
        public static LoggerInfo LoggerInfo{
            set
            {
                // taking inital data to create perticular logger
                LoggerFactory.SetLoggerData(value);
                logger = LoggerFactory.GetLogger();
                loggerInfo = value;
            }
        }

        #region ILogger Members

        /// <summary>
        /// Not gated by IsLoggingEnabled here, so level filtering and the enabled check are left to
        /// the concrete logger.
        /// </summary>
        public void Log(WCFLogLevel level, string Msg)
        {
            logger.Log(level, Msg);
        }

        public void Log(Exception ex)
        {
            if (loggerInfo.IsLoggingEnabled)
                logger.Log(ex);
        }

        #endregion
    }
}
