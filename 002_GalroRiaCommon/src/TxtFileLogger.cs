/*
 * Appends timestamped log lines to a text file in the application's startup folder. The
 * constructor fixes the path, the level mask and the enabled flag, and creates an empty file when
 * logging is enabled and none exists. Log(level, message) filters by the mask, formats the line
 * and writes it through the private Log, which needs an existing file; on an IOException it
 * empties the file by recreating it. The per-level methods write directly, without the mask or the
 * reset.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace GalroRia.Common
{
    public class TxtFileLogger : ILogger
    {
        string path = null;
        bool logEnabled = false;
        string timetext
        {
            // DateTime.Now uses its default ToString, so the timestamp format follows the current
            // culture.
            get { return "[" + DateTime.Now + "] ["; }
        }
        int loglevel = 32;

        public TxtFileLogger(string fileName, int level, bool enabled)
        {
            //createfile
            if (fileName == null || fileName == "")
            {

                path = Application.StartupPath + @"\TxtFileLogger.txt";
            }
            else
            {
                // The file name is joined to the startup folder with a backslash, so it is taken
                // relative to that folder.
                path = Application.StartupPath + @"\" + fileName;
            }
            logEnabled = enabled;
            // The file is created ahead only when logging is enabled, because the private Log
            // writes only to a file that already exists.
            if (!File.Exists(path) && logEnabled)
            {
                FileStream fs =
                File.Create(path);
                fs.Close();
            }
            loglevel = level;
        }

        private void RecreateFile()
        {
            if (logEnabled)
            {
                // The old contents are discarded, and the message whose write failed is not
                // written again.
                File.Delete(path);
                FileStream fs =
                File.Create(path);
                fs.Close();
            }
        }

        private void Log(string msg)
        {
            if (File.Exists(path) && logEnabled) //if file exists
            {
                TextWriter tw = File.AppendText(path);
                tw.WriteLine(msg);
                tw.Close();
            }
        }

        
        public void LogInfo(string message)
        {
            // File.AppendText creates a missing file, so these methods need no existence check;
            // they ignore the level mask, and an IOException from them reaches the caller.
            if (logEnabled)
            {
                string text = "[" + DateTime.Now + "] [INFO:] " + message;

                TextWriter tw = File.AppendText(path);
                tw.WriteLine(text);
                tw.Close();
            }
        }

        public void LogDebug(string message)
        {
            if (logEnabled)
            {
                string text = "[" + DateTime.Now + "] [DEBUG:] " + message;

                TextWriter tw = File.AppendText(path);
                tw.WriteLine(text);
                tw.Close();
            }
         }

        public void LogWarning(string message)
        {
            if (logEnabled)
            {
                string text = "[" + DateTime.Now + "] [WARNING:] " + message;

                TextWriter tw = File.AppendText(path);
                tw.WriteLine(text);
                tw.Close();
            }
        }

        public void LogError(string message)
        {
            if (logEnabled)
            {
                string text = "[" + DateTime.Now + "] [ERROR:] " + message;

                TextWriter tw = File.AppendText(path);
                tw.WriteLine(text);
                tw.Close();
            }
        }

        public void LogFatal(string message)
        {
            if (logEnabled)
            {
                String text = "[" + DateTime.Now + "] [FATAL:] " + message;

                TextWriter tw = File.AppendText(path);
                tw.WriteLine(text);
                tw.Close();
            }
        }

        public void LogException(Exception ex)
        {
            // Goes through the private Log, so nothing is written while the file is missing or
            // logging is disabled; a null ex throws here.
            string text = timetext + " [EXCEPTION:] " + string.Format(ex.StackTrace);
            Log(text);
        }

        private string GetLevelText(WCFLogLevel level)
        {
            switch (level)
            {
                case WCFLogLevel.DEBUG:
                    return "DEBUG";
                case WCFLogLevel.INFO:
                    return "INFO";
                case WCFLogLevel.ERROR:
                    return "ERROR";
                case WCFLogLevel.WARNING:
                    return "WARNING";
                case WCFLogLevel.FATAL:
                    return "FATAL";
            }
            // Unlisted values give an empty label, so the line still carries the timestamp and the
            // message.
            return string.Empty;
        }


        #region ILogger Members

        public void Log(WCFLogLevel level, string Msg)
        {
            // Same filter as the event logger: the line is written when the level shares a bit
            // with the mask or the mask is exactly 32.
            if ((loglevel & (int)level) == 0 && loglevel != 32)
            {
                return;
            }
            try
            {
                // Example: an ERROR call with "disk full" appends "[<time>] [ERROR ] disk full".
                string text = timetext + GetLevelText(level) + " ] " + Msg;
                Log(text);
            }
            catch (IOException)
            {
                //delete the file and create a new file
                RecreateFile();
            }
        }

        /// <summary>
        /// Only IOException triggers the file reset; any other exception reaches the caller.
        /// </summary>
        public void Log(Exception ex)
        {
            try
            {
                LogException(ex);
            }
            catch (IOException)
            {
                //delete the file and create a new file
                RecreateFile();
            }
        }

        #endregion
    }
}
