/*
 * Log levels, logger kinds, and a logger that records either a levelled message or an exception.
 */
namespace GalroRia.Common
{
    using System;

    /// <summary>
    /// Base levels are single distinct bits, 0x01 through 0x20.
    /// </summary>
    public enum WCFLogLevel : int
    {
        INFO = 0x01,
        DEBUG = 0x02,
        WARNING = 0x04,
        ERROR = 0x08,
        FATAL = 0x10,
        ALL = 0x20,
        Error = ERROR, EXCEPTION = ERROR, Fatal = FATAL, CRITICAL = FATAL, VERBOSE = DEBUG, WARN = WARNING
    };

    public enum LOGGERS
    {
        TEXTFILELOGGER,
        EVENTLOGGER
    };

    public interface ILogger
    {
        void Log(WCFLogLevel level, string Msg);
        void Log(Exception ex);
    }
}
