using System;
using System.IO;
using System.Text;

namespace DRADEVIO.CommonControl.Control
{
    /// <summary>
    /// Appends timestamped lines to a log file; services and programs may share one file. Given a
    /// log folder (the settings program's ApLogFilePath), it writes that day's file in it.
    /// </summary>
    public class LogControl
    {
        private static readonly object m_Lock = new object();

        public static void Output(string path, string message)
        {
            lock (m_Lock)
            {
                if (Directory.Exists(path))
                {
                    path = Path.Combine(path, DateTime.Now.ToString("yyyyMMdd") + ".log");
                }
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(folder);
                using (FileStream file = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                using (StreamWriter writer = new StreamWriter(file, Encoding.UTF8))
                {
                    writer.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + message);
                }
            }
        }
    }
}
