/*
 * Holds logger settings in static fields, read once by the static constructor from the LOGGER
 * section of the configuration profile whose name comes from a resource string. Defaults for type,
 * file name and level are set first, then each setting is overwritten by what the profile returns.
 * Errors while reading are swallowed, so settings read before the failure keep their new values
 * and the rest keep their defaults or stay null.
 */
namespace GalroRia
{
    using System;

    /// <summary>
    /// Exposes logger configuration via static properties to be consumed by Logging helper
    /// </summary> 
    public sealed class LoggerConfig
    {
        #region Constants
        //------------------------------------------------
        // Logging
        //------------------------------------------------
        private const string LOGGING = "LOGGER";
        /// <summary>
        /// Reads the LOGGER section of the profile named by the resource string
        /// GALRORIA_INI_0.
        /// </summary>
        private const string ENABLELOGGING = "LOGGING";
        /// <summary>
        /// TYPE, LEVEL, FILENAME, LOGNAME and MACHINENAME are key names within the section; LOGGING
        /// holds the section name and ENABLELOGGING the enable key.
        /// </summary>
        private const string Type = "TYPE";
        private const string LEVEL = "LEVEL";
        private const string FILENAME = "FILENAME";
        private const string LOGNAME = "LOGNAME";
        private const string MACHINENAME = "MACHINENAME";
        /// <summary>
        /// A resource key, not a file name: its translated string names the profile.
        /// </summary>
        private const string CONFIGFILE = "GALRORIA_INI_0";
        /// <summary>
        /// Value the enable key must hold exactly for logging to be on.
        /// </summary>
        private const string ENABLED = "ENABLED";
        private const string DEFAULTTYPE = "TEXT";
        private const string DEFAULTFILENAME = "WCFLOG.txt";
        private const string DEFAULTLEVEL = "ALL"; 
        #endregion

        #region Private Properties
        /// <summary>
        /// Set only by the static constructor; logName, machineName and enableLogging have no
        /// default and stay null if reading fails before them.
        /// </summary>
        private static string type;
        private static string fileName;
        private static string logName;
        private static string machineName;
        private static string loglevel;
        private static string enableLogging; 
        #endregion

        /// <summary>
        /// TYPE
        /// </summary>
        public static string TYPE
        {
            get { return LoggerConfig.type; }
        }

        /// <summary>
        /// FileName
        /// </summary>
        public static string FileName
        {
            get { return LoggerConfig.fileName; }
        }

        /// <summary>
        /// Application/Source Log Name
        /// </summary>
        public static string LogName
        {
            get { return LoggerConfig.logName; }
        }

        /// <summary>
        /// Machine Name
        /// </summary>
        public static string MachineName
        {
            get { return LoggerConfig.machineName; }
        }

        /// <summary>
        /// LOGLEVEL
        /// </summary>
        public static string LOGLEVEL
        {
            get { return LoggerConfig.loglevel; }
        }

        /// <summary>
        /// IsLoggingEnabled
        /// </summary>
        public static bool IsLoggingEnabled
        {
            // Exact, case-sensitive match: null, empty or "enabled" all give false.
            get { return enableLogging == ENABLED; }
        }

        /// <summary>
        /// Runs once, before the first use of any static member.
        /// </summary>
        static LoggerConfig()
        {
            // Defaults go in before the try so they survive a failure at the first read.
            type = LoggerConfig.DEFAULTTYPE;
            fileName = LoggerConfig.DEFAULTFILENAME;
            loglevel = LoggerConfig.DEFAULTLEVEL;
            try
            {
                // If the resource string or the profile cannot be found and an exception results,
                // every setting read below is skipped.
                string DEFAULT_SECTION = GalroRia.ResourceManager.MultiLanguage.Default.GetMLString(LoggerConfig.CONFIGFILE);
                LoggerConfig.enableLogging = GalroRia.ConfigurationManager.Configuration.Default.Profiles[DEFAULT_SECTION].GetValue(LoggerConfig.LOGGING, ENABLELOGGING, string.Empty);
                // The fallback passed to GetValue is string.Empty, not the DEFAULT constants, so
                // type, level and file name may end up empty rather than at their defaults.
                LoggerConfig.type = GalroRia.ConfigurationManager.Configuration.Default.Profiles[DEFAULT_SECTION].GetValue(LoggerConfig.LOGGING, LoggerConfig.Type, string.Empty);
                LoggerConfig.loglevel = GalroRia.ConfigurationManager.Configuration.Default.Profiles[DEFAULT_SECTION].GetValue(LoggerConfig.LOGGING, LoggerConfig.LEVEL, string.Empty);
                LoggerConfig.fileName = GalroRia.ConfigurationManager.Configuration.Default.Profiles[DEFAULT_SECTION].GetValue(LoggerConfig.LOGGING, LoggerConfig.FILENAME, string.Empty);

                LoggerConfig.logName = GalroRia.ConfigurationManager.Configuration.Default.Profiles[DEFAULT_SECTION].GetValue(LoggerConfig.LOGGING, LoggerConfig.LOGNAME, string.Empty);
                LoggerConfig.machineName = GalroRia.ConfigurationManager.Configuration.Default.Profiles[DEFAULT_SECTION].GetValue(LoggerConfig.LOGGING, LoggerConfig.MACHINENAME, string.Empty);
            }
            catch
            {
                //Exception should not be thrown
            }
        }
    }
}
