using System;
using System.IO;

namespace DRADEVIO
{
    /// <summary>
    /// Writes the FTP service's activity, error and debug logs. The log type from the registry
    /// picks the outputs: Error writes the error log only, Activity adds the activity log and
    /// Debug writes all three.
    /// </summary>
    internal class LogOutput
    {
        /// <summary>
        /// One lock for all sessions, which write to the same files
        /// </summary>
        private static readonly object m_lock = new object();

        /// <summary>
        /// Log Output type
        /// </summary>
        private LogType m_logType;

        /// <summary>
        /// Activity log file path
        /// </summary>
        public string ActivityLogFile { get; set; }

        /// <summary>
        /// Error log file path
        /// </summary>
        public string ErrorLogFile { get; set; }

        /// <summary>
        /// Debug log file path
        /// </summary>
        public string DebugLogFile { get; set; }

        /// <summary>
        /// Initializes a new instance of the LogOutput class
        /// </summary>
        /// <param name="logType">Log Output type (LogType value)</param>
        public LogOutput(int logType)
        {
            m_logType = (LogType)logType;
        }

        /// <summary>
        /// Activity log output
        /// </summary>
        public void WriteLogOutput(string message)
        {
            if (m_logType == LogType.Activity || m_logType == LogType.Debug)
            {
                Write(ActivityLogFile, message);
            }
        }

        /// <summary>
        /// Error log output
        /// </summary>
        public void WriteErrorOutput(string message)
        {
            Write(ErrorLogFile, message);
        }

        /// <summary>
        /// Debug log output
        /// </summary>
        public void WriteDebugOutput(string message)
        {
            if (m_logType == LogType.Debug)
            {
                Write(DebugLogFile, message);
            }
        }

        private static void Write(string path, string message)
        {
            try
            {
                lock (m_lock)
                {
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch (Exception e)
            {
                FtpServerControl.WriteEventLog("Unable to write the log " + path + ". " + e.Message, System.Diagnostics.EventLogEntryType.Warning);
            }
        }
    }
}
