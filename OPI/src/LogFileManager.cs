using System;
using log4net;

namespace OPI
{
    /// <summary>
    /// Writes the log lines of every part through log4net, under the logger of the calling type.
    /// </summary>
    public static class LogFileManager
    {
        public static void Debug(string message, Type type, Exception ex = null)
        {
            LogManager.GetLogger(type).Debug(message, ex);
        }

        public static void Info(string message, Type type, Exception ex = null)
        {
            LogManager.GetLogger(type).Info(message, ex);
        }

        public static void Error(string message, Type type, Exception ex = null)
        {
            LogManager.GetLogger(type).Error(message, ex);
        }

        public static void Fatal(string message, Type type, Exception ex = null)
        {
            LogManager.GetLogger(type).Fatal(message, ex);
        }
    }
}
