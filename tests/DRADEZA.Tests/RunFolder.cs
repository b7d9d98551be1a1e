using System;
using System.IO;
using Microsoft.Win32;

namespace DRADEZA.Tests
{
    /// <summary>
    /// One install tree per test run: a copy of the shipped Install folder, with Mono's registry
    /// pointing OBSConst at its Prod folder. Set before OBSConst is first used.
    /// </summary>
    public static class RunFolder
    {
        public static readonly string OutputFolder = Path.GetDirectoryName(typeof(RunFolder).Assembly.Location);
        public static readonly string RepoFolder = Path.GetFullPath(Path.Combine(OutputFolder, "..", ".."));
        public static readonly string Root = Prepare();

        private static string Prepare()
        {
            var run = Path.Combine(Path.GetTempPath(), "dradeza-tests-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(OutputFolder, "Install"), run);
            // A registry the run already has (MONO_REGISTRY_PATH) is used; else one in the run folder.
            var registry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            if (string.IsNullOrEmpty(registry))
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
            }
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
                Directory.Delete(run, true);
            };
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + OBSConstKey))
            {
                key.SetValue("InstallDir", Path.Combine(run, "Prod"));
            }
            return run;
        }

        private const string OBSConstKey = "SyviRioScan";

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (var folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }
    }
}
