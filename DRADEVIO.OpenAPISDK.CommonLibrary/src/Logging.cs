/*
 * Decides where each SDK instance logs and how much, and writes the log lines. MFPLogInfo fixes
 * the file path, level and size limit. SDKTrace.Trace and Fatal compare the level with their
 * thresholds. All writes take one process-wide lock, so lines from different threads and instances
 * do not interleave.
 */
using System;
using System.IO;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Logging
{
    /// <summary>Where and how much one SDK instance logs (LogInfo of CommonLibrarySetting).</summary>
    public class MFPLogInfo
    {
        public readonly string FilePath;
        public readonly int OutputType;
        public readonly long MaxSize;

        /// <param name="outputType">0 writes nothing; 1 fatal only; any higher value also writes the trace.</param>
        public MFPLogInfo(object owner, string libraryName, string ipAddress, int outputType, string outputFolder, long maxSize)
        {
            OutputType = outputType;
            MaxSize = maxSize;
            // The colons of an IPv6 address become underscores, since Windows file names cannot
            // contain colons.
            FilePath = Path.Combine(outputFolder, libraryName + "_" + ipAddress.Replace(':', '_') + ".log");
        }
    }

    public static class SDKTrace
    {
        private static readonly object s_Lock = new object();

        public static void Trace(string message, MFPLogInfo info) { Write("TRACE", 2, message, info); }

        public static void Fatal(string message, MFPLogInfo info) { Write("FATAL", 1, message, info); }

        private static void Write(string level, int minType, string message, MFPLogInfo info)
        {
            // No info, or a level below the threshold, writes nothing: Trace needs OutputType 2 or
            // more, Fatal 1 or more.
            if (info == null || info.OutputType < minType)
            {
                return;
            }
            lock (s_Lock)
            {
                try
                {
                    FileInfo fi = new FileInfo(info.FilePath);
                    // A file over MaxSize is copied to .bak, replacing any older copy, and then
                    // started anew; MaxSize 0 or less means no limit. The check runs before the
                    // write, so a file can pass its limit by one line.
                    if (info.MaxSize > 0 && fi.Exists && fi.Length > info.MaxSize)
                    {
                        File.Copy(info.FilePath, info.FilePath + ".bak", true);
                        File.Delete(info.FilePath);
                    }
                    File.AppendAllText(info.FilePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " [" + level + "] " + message + Environment.NewLine);
                }
                catch (IOException)
                {
                    // A log that cannot be written never stops the SDK.
                }
            }
        }
    }
}
