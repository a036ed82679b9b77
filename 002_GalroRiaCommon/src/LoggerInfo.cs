/*
 * Holds logger settings and turns configuration strings into the values the factory reads: setting
 * LoggerType fills type, and setting LogLevel fills the numeric Level mask. The public fields can
 * also be assigned directly, which skips this parsing.
 */
using System;

namespace GalroRia.Common
{
    public class LoggerInfo
    {
        private bool isLoggingEnabled;
        
        public LOGGERS type;

        private string loggerType;

        public int Level;

        private string logLevel;

        public string LogMachineName;

        public string LogApplicationName;

        public string LogFileName;

        public bool IsLoggingEnabled
        {
            get { return isLoggingEnabled; }
            set { isLoggingEnabled = value; }
        }

        public string LoggerType
        {
            get { return loggerType; }
            set 
            { 
                loggerType = value;
                type = GetType(value);
            }
        }

       
        public string LogLevel
        {
            set 
            {
                logLevel = value;
                Level = GetLevel(value);
            }
        }

        private LOGGERS GetType(string value)
        {
            switch (value)
            {
                case LoggerFactory.TEXT:
                    return LOGGERS.TEXTFILELOGGER;
                case LoggerFactory.EVENT:
                    return LOGGERS.EVENTLOGGER;
            }
            // Any other text, including null, gives the text file logger.
            return LOGGERS.TEXTFILELOGGER;
        }

        private int GetLevel(string value)
        {
            int level = 0;
            // Tokens are found by substring, so "INFO,ERROR" gives 1 + 8 = 9; a null value throws
            // here.
            if (value.Contains(LoggerFactory.INFO))
            {
                level = 1;
            }

            if (value.Contains(LoggerFactory.DEBUG))
            {
                level += 2;
            }

            if (value.Contains(LoggerFactory.WARNING))
            {
                level += 4;
            }

            if (value.Contains(LoggerFactory.ERROR))
            {
                level += 8;
            }

            // ALL overrides every other token, and text with no known token, such as "FATAL"
            // alone, ends at 0 and becomes 32.
            if (value.Contains(LoggerFactory.ALL))
            {
                level = 32;
            }

            //default level is all.
            if (level == 0)
                level = 32;

            return level;
        }
    }
}
