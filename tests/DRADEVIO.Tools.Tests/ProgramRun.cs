using System.Diagnostics;
using System.IO;

namespace DRADEVIO.Tools.Tests
{
    /// <summary>
    /// Runs a program of the build as a user does: `mono build/&lt;Project&gt;/&lt;X&gt;.exe args`.
    /// </summary>
    static class ProgramRun
    {
        public static readonly string BuildFolder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProgramRun).Assembly.Location), ".."));

        /// <summary>Returns the exit code as the program's int (Linux keeps its low byte).</summary>
        public static int Mono(string exe, string workingFolder, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.WorkingDirectory = workingFolder;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (sbyte)process.ExitCode;
            }
        }
    }
}
