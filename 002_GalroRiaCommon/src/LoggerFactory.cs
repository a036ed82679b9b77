/*
 * Builds the configured ILogger from a LoggerInfo kept in static state: SetLoggerData must run
 * before GetLogger, which reads the stored type and returns a new EventLogger or TxtFileLogger on
 * each call. The string constants are the tokens that LoggerInfo parses.
 */
namespace GalroRia.Common
{
    public static class LoggerFactory
    {
        public const string TEXT = "TEXT";
        public const string EVENT = "EVENT";
        public const string INFO = "INFO";
        public const string DEBUG = "DEBUG";
        public const string WARNING = "WARNING";
        public const string ERROR = "ERROR";
        public const string FATAL = "FATAL";
        public const string ALL = "ALL";

        private static LoggerInfo loggerInfo;

        public static void SetLoggerData(LoggerInfo info)
        {
            loggerInfo = info;
        }
        public static ILogger GetLogger()
        {
            ILogger logger = null;
            switch (loggerInfo.type)
            {
                case LOGGERS.EVENTLOGGER:
                    logger = new EventLogger(loggerInfo.LogApplicationName, loggerInfo.LogMachineName, loggerInfo.Level);
                    break;
                case LOGGERS.TEXTFILELOGGER:
                // Any other type falls back to the text file logger.
                default:
                    logger = new TxtFileLogger(loggerInfo.LogFileName, loggerInfo.Level, loggerInfo.IsLoggingEnabled); 
                    break;
            }
            return logger;
        }
    }
}
