/*
 * Writes log messages to a Windows event log through per-severity methods and a level-filtered Log
 * entry point that maps each WCFLogLevel to an entry type. The constructor fixes the log name,
 * machine and source of one EventLog instance that every write reuses, and stores the level mask
 * that Log checks before writing. The direct LogInfo, LogWarning and LogError calls let exceptions
 * reach the caller, while Log and LogException catch and drop them.
 */
using System;
using System.Diagnostics;

namespace GalroRia.Common
{
    public class EventLogger : ILogger
    {
        EventLog eventLog = null;
        /// <summary>
        /// Bit mask of permitted levels; the value 32 makes Log accept every level whatever its
        /// bits.
        /// </summary>
        int loglevel = 32;

        public EventLogger(string logname, string machineName, int level)
        {

            string ev_LogFileName;
            if (logname == null || logname == "")
            {

                ev_LogFileName = "WCFEventLogger";
            }
            else
            {
                ev_LogFileName = logname;
            }
            string ev_machineName;
            if (machineName == null || machineName == "")
            {
                // "." addresses the local computer in the EventLog API.
                ev_machineName = ".";
            }
            else
            {
                ev_machineName = machineName;
            }

            this.eventLog = new EventLog(ev_LogFileName, ev_machineName, "GalroRia.Common");
            loglevel = level;
        }

        public void LogInfo(string message)
        {
            // The message is written as given, so braces in it are kept.
            string Msg = message;
            this.eventLog.WriteEntry(Msg, EventLogEntryType.Information);
        }

        public void LogWarning(string message)
        {
            string Msg = message;
            this.eventLog.WriteEntry(Msg, EventLogEntryType.Warning);
        }

        public void LogError(string message)
        {
            string Msg = message;
            this.eventLog.WriteEntry(Msg, EventLogEntryType.Error);
        }

        public void LogException(Exception ex)
        {
            try
            {
                // Only the stack trace is written, not the message or exception type; any failure
                // here, including a null ex, is caught and dropped, so this method passes no
                // exception on.
                string Msg = string.Format(ex.StackTrace);
                this.eventLog.WriteEntry(Msg, EventLogEntryType.Error);
            }
            catch (Exception)
            {
            }
        }

        public void Log(WCFLogLevel level, string Msg)
        {
            // A level is written when its cast value shares a bit with the mask, or when the mask
            // is exactly 32, which skips the check.
            if ((loglevel & (int)level) == 0 && loglevel != 32)
            {
                return;
            }
            try
            {
                switch (level)
                {
                    // DEBUG passes the filter but writes nothing to the event log.
                    case WCFLogLevel.DEBUG:
                        break;
                    case WCFLogLevel.INFO:
                        LogInfo(Msg);
                        break;
                    case WCFLogLevel.ERROR:
                        LogError(Msg);
                        break;
                    case WCFLogLevel.WARNING:
                        LogWarning(Msg);
                        break;
                    case WCFLogLevel.FATAL:
                        LogError(Msg);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        public void Log(Exception ex)
        {
            LogException(ex);
        }
    }
}
