/*
 * Tests the licence program in two ways. Run invokes its entry point in-process with the given
 * arguments. For the server test, CopyProgram makes a copy whose config points at a chosen port,
 * and ProgramRun.Mono runs that copy against a Python licence server started on a port it prints.
 * The constructor snapshots every value of one HKCU key, and Dispose puts back exactly those
 * values, kills the server and deletes the temp folder. xUnit makes a new instance per test, so
 * this save-and-restore happens around each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using DRADEVIO.CommonControl.Access;
using LicenseManagement;
using Microsoft.Win32;
using Xunit;

namespace DRADEVIO.Tools.Tests
{
    /// <summary>
    /// LicenseManagement against the licence-server stand-in (stubs/licenseserver) on 127.0.0.1 at a
    /// free port; the program runs from a copy of build/LicenseManagement/ whose .config points there.
    /// Its install data live in HKCU (~/.mono/registry): each test puts back what was there.
    /// </summary>
    public class LicenseManagementTests : IDisposable
    {
        /// <summary>
        /// The key path is used as written; the constructor and Dispose save and restore its
        /// values.
        /// </summary>
        private const string Key = @"Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人";
        /// <summary>
        /// Passed unchanged as the first program argument in the install and argument tests.
        /// </summary>
        private const string InstallToken = "e932dc4cf1fdb191a354d204a460bb77fa6da663";
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "licence-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Value name to value, as read before the test ran.
        /// </summary>
        private readonly Dictionary<string, object> m_saved = new Dictionary<string, object>();
        private Process m_server;

        public LicenseManagementTests()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                foreach (string name in key.GetValueNames())
                {
                    m_saved[name] = key.GetValue(name);
                }
            }
        }

        /// <summary>
        /// Every current value is deleted first, so values a test added are gone and only the
        /// snapshot is written back.
        /// </summary>
        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                foreach (string name in key.GetValueNames())
                {
                    key.DeleteValue(name);
                }
                foreach (KeyValuePair<string, object> value in m_saved)
                {
                    key.SetValue(value.Key, value.Value);
                }
            }
            if (m_server != null)
            {
                // WaitForExit makes sure the server process has ended before the folder is
                // deleted.
                m_server.Kill();
                m_server.WaitForExit();
            }
            if (Directory.Exists(m_folder))
            {
                Directory.Delete(m_folder, true);
            }
        }

        private static int Run(params string[] args)
        {
            // The entry point gets the string array as its single argument, and its return value
            // is cast to int, so Main must return int.
            MethodInfo main = typeof(LicenseManagement.Program).Assembly.EntryPoint;
            return (int)main.Invoke(null, new object[] { args });
        }

        /// <summary>Copies the program with its licence-server address set to 127.0.0.1:port.</summary>
        private string CopyProgram(int port)
        {
            // Only the program and its one library are copied, and the config is rewritten beside
            // them.
            string build = Path.Combine(ProgramRun.BuildFolder, "LicenseManagement");
            Directory.CreateDirectory(m_folder);
            foreach (string file in new[] { "LicenseManagement.exe", "DRADEVIO.CommonControl.dll" })
            {
                File.Copy(Path.Combine(build, file), Path.Combine(m_folder, file), true);
            }
            string config = File.ReadAllText(Path.Combine(build, "LicenseManagement.exe.config"));
            // The check fails loudly if the built config no longer holds the default address,
            // since the Replace below would then change nothing.
            Assert.Contains("http://127.0.0.1:8731/", config);
            File.WriteAllText(Path.Combine(m_folder, "LicenseManagement.exe.config"), config.Replace("http://127.0.0.1:8731/", "http://127.0.0.1:" + port + "/"));
            return Path.Combine(m_folder, "LicenseManagement.exe");
        }

        [Fact]
        public void InstallerFormSetsProductInstallDateAndInstallCodeButKeepsAnEarlierInstallDate()
        {
            // Both values are cleared first so that the first run sees no earlier install.
            LisenceCommon common = new LisenceCommon();
            common.InstallDate = null;
            common.InstallCode = null;
            // Arguments "1","1" give Sortmaster and the code "SMC"; the later "0","0" give
            // SmallSortmaster and no code.
            Assert.Equal(0, Run(InstallToken, "1", "1"));
            Assert.Equal(EnumApplicationProduct.Sortmaster, common.GetApplicationProduct());
            Assert.InRange(common.InstallDate.Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
            Assert.Equal("SMC", common.InstallCode);

            // A second install must not restart the trial.
            DateTime installed = DateTime.Now.AddDays(-30).Date;
            common.InstallDate = installed;
            common.InstallCode = null;
            Assert.Equal(0, Run(InstallToken, "0", "0"));
            Assert.Equal(EnumApplicationProduct.SmallSortmaster, common.GetApplicationProduct());
            Assert.Equal(installed, common.InstallDate);
            Assert.Null(common.InstallCode);
        }

        [Fact]
        public void TheLicenceServerRefusesRegisteringAndUnregisteringAndNoServerIsANetworkError()
        {
            // With "--port 0" the server picks a port and prints it as the first line of its
            // output, which is read below.
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(ProgramRun.BuildFolder, "..", "stubs", "licenseserver", "licenseserver.py") + "\" --port 0");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            m_server = Process.Start(start);
            string exe = CopyProgram(int.Parse(m_server.StandardOutput.ReadLine().Trim()));

            Assert.Equal((int)EnumMsgRet.NoLicenseKey, ProgramRun.Mono(exe, m_folder, "ABGU2599RDAP0808RDNH6081", "IN", "2"));
            // Without WMI the install ID is empty, which the server refuses.
            Assert.Equal((int)EnumMsgRet.ErrorInstallID, ProgramRun.Mono(exe, m_folder, "ABGU2599RDAP0808RDNH6081", "UN", "0"));

            // The port is bound and released at once, so nothing listens there and the program's
            // connection fails.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            exe = CopyProgram(port);
            Assert.Equal((int)EnumMsgRet.ErrorNetWork, ProgramRun.Mono(exe, m_folder, "ABGU2599RDAP0808RDNH6081", "IN", "2"));
        }

        [Fact]
        public void WrongArgumentsGiveEight()
        {
            // The argument cases here are too few arguments, a blank second argument, and one
            // argument too many; each returns 8.
            Assert.Equal(8, Run("KEY", "IN"));
            Assert.Equal(8, Run("KEY", " ", "2"));
            Assert.Equal(8, Run(InstallToken, "1", "1", "x"));
        }
    }
}
