using System;
using System.IO;
using Microsoft.Win32;
using DRADEZA;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace OBSPlugins.Tests
{
    /// <summary>
    /// One install tree per test run (a copy of the shipped Install folder, the registry pointing
    /// OBSConst at it), with the plug-ins in its Bin folder as the program installs them.
    /// </summary>
    public static class RunFolder
    {
        public static readonly string OutputFolder = Path.GetDirectoryName(typeof(RunFolder).Assembly.Location);
        public static readonly string RepoFolder = Path.GetFullPath(Path.Combine(OutputFolder, "..", ".."));
        public static readonly string Root = Prepare();

        private static string Prepare()
        {
            var run = Path.Combine(Path.GetTempPath(), "obsplugins-tests-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(OutputFolder, "Install"), run);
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
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SyviRioScan"))
            {
                key.SetValue("InstallDir", Path.Combine(run, "Prod"));
            }
            InstallPlugins();
            return run;
        }

        /// <summary>
        /// Apart from Prepare: Mono initialises OBSConst when it compiles a method that reads it,
        /// which must come after the registry is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void InstallPlugins()
        {
            Directory.CreateDirectory(OBSConst.BIN_FOLDER);
            foreach (var plugin in new[] { "OBSPluginProcessingIndexFromSQL", "OBSPluginOutputOBPortal" })
            {
                File.Copy(Path.Combine(OutputFolder, plugin + ".dll"), Path.Combine(OBSConst.BIN_FOLDER, plugin + ".dll"), true);
            }
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            OPI.I18n.init("EN-GB", "EN-GB", OBSConst.I18N_FILE);
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (var folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }
    }
}
