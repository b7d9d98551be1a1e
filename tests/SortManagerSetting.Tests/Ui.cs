using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEVIO.CommonControl.Access;
using Microsoft.Win32;
using SortManagerSetting.Control;
using SortManagerSetting.Forms.Main;

// Every test shares the program's settings folder and its singleton.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SortManagerSetting.Tests
{
    /// <summary>
    /// The settings program as it starts: its folder (the test folder, with the separator the program's
    /// domain has), its settings loaded by InternalDataControl.Initialize, the main window. The window
    /// runs on the test thread; its modal screens and message boxes are answered from a timer.
    /// </summary>
    internal static class App
    {
        public static readonly string Base = ProgramFolder();
        private static bool m_Started;

        private static string ProgramFolder()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            return setup.ApplicationBase;
        }

        public static frmMain Start()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "dradevio-registry"));
            }
            if (!m_Started)
            {
                // Saving restarts (or syncs for) the services, which the installer has registered.
                InstallServices(Path.GetFullPath(Base + ".."));
                Assert(InternalDataControlSingleton.GetInstance().Initialize());
                m_Started = true;
            }
            frmMain main = new frmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static void Assert(bool value)
        {
            Xunit.Assert.True(value);
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        public static int FreePort()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The sort service's start opens the log server once a test domain, on the registry's port: a free
        /// one is set there only while none is open.
        /// </summary>
        public static void LogServerPort()
        {
            if (typeof(DRADEVIO.LogManager.RemotingServer).GetField("m_channel", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) == null)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\LogManager"))
                {
                    key.SetValue("Port", FreePort());
                }
            }
        }

        /// <summary>
        /// A wizard's MFP page is answered with the device's name, address and administrator password (after a
        /// password the device refuses, when one is given).
        /// </summary>
        public static void AnswerMfp(Dialogs dialogs, string name, string address, string refused = null)
        {
            dialogs.On<SortManagerSetting.Forms.Common.MFP.frmMFP>(f =>
            {
                f.txtMFPName.Text = name;
                f.txtIPAddress.Text = address;
                if (refused != null)
                {
                    f.txtAdminPass.Text = refused;
                    f.btnOK.PerformClick();
                }
                f.txtAdminPass.Text = "12345678";
                f.btnOK.PerformClick();
            });
        }

        /// <summary>
        /// Installs the program's services as the Windows installer records them (ImagePath); the panel and
        /// sort services, which use the FTP service's port and root folder, depend on it (DependOnService).
        /// </summary>
        public static void InstallServices(string build)
        {
            foreach (string[] service in new[] {
                new[] { "DradeVioScanMfpPanelManager", "SortManager/DRADEVIO.ScanMfpPanelManager.exe", "DradeVioFTP" }, new[] { "DradeVioSortManager", "SortManager/DRADEVIO.SortManager.exe", "DradeVioFTP" },
                new[] { "DradeVioFTP", "DradeVioFTP/DradeVioFTP.exe" }, new[] { "DradeVioBoxManager", "SortManager/DradeVioBoxManager.exe" } })
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + service[0]))
                {
                    key.SetValue("ImagePath", Path.Combine(build, service[1]));
                    key.SetValue("DisplayName", service[0]);
                    if (service.Length > 2)
                    {
                        key.SetValue("DependOnService", new[] { service[2] }, RegistryValueKind.MultiString);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The licence data the installer keeps (HKCU), set for one test and put back after it.
    /// </summary>
    internal sealed class Licence : IDisposable
    {
        private readonly LisenceCommon m_Common = new LisenceCommon();
        private readonly DateTime? m_Date;
        private readonly string m_Code;

        public Licence(DateTime? installDate)
        {
            m_Date = m_Common.InstallDate;
            m_Code = m_Common.InstallCode;
            m_Common.InstallCode = null;
            m_Common.InstallDate = installDate;
        }

        public void Dispose()
        {
            m_Common.InstallDate = m_Date;
            m_Common.InstallCode = m_Code;
        }
    }

    /// <summary>
    /// Answers what opens modally while an action runs: each message box is recorded (its text) and
    /// answered; each other window is handed once to the script for its type. A script's exception (which
    /// Mono's BeginInvoke drops, leaving the window open) closes the window and fails the test when it ends.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> m_Seen = new HashSet<Form>();
        private readonly Dictionary<Type, Action<Form>> m_Scripts = new Dictionary<Type, Action<Form>>();
        public readonly List<string> Messages = new List<string>();
        private readonly List<Exception> m_Errors = new List<Exception>();
        private DateTime m_Start = DateTime.Now;
        public DialogResult Answer = DialogResult.Yes;

        public Dialogs()
        {
            foreach (Form form in Application.OpenForms)
            {
                m_Seen.Add(form);
            }
            m_Timer.Tick += (s, e) => Tick();
            m_Timer.Start();
        }

        public Dialogs On<T>(Action<T> script) where T : Form
        {
            m_Scripts[typeof(T)] = f => script((T)f);
            return this;
        }

        private void Tick()
        {
            if (DateTime.Now - m_Start > TimeSpan.FromMinutes(3))
            {
                // A window nothing answers would keep the run waiting: name what is open and close it all.
                m_Start = DateTime.MaxValue;
                m_Errors.Add(new TimeoutException("Still open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)) + "; messages: " + string.Join(" | ", Messages)));
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    // Posted, so that the prompts the closing raises are answered like any other.
                    form.BeginInvoke((Action)form.Close);
                }
                return;
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.IsHandleCreated || !m_Seen.Add(form))
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    DialogResult answer = Answer;
                    form.BeginInvoke((Action)(() => form.DialogResult = answer));
                }
                else if (m_Scripts.ContainsKey(form.GetType()))
                {
                    Action<Form> script = m_Scripts[form.GetType()];
                    form.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            script(form);
                        }
                        catch (Exception ex)
                        {
                            m_Errors.Add(ex);
                            form.Close();
                        }
                    }));
                }
            }
        }

        public void Dispose()
        {
            m_Timer.Stop();
            m_Timer.Dispose();
            if (m_Errors.Count > 0)
            {
                throw new AggregateException(m_Errors);
            }
        }
    }

    /// <summary>A process of the test's own (a stand-in server), ended with the test.</summary>
    internal sealed class Server : IDisposable
    {
        private readonly Process m_Process;

        public Server(string file, string arguments)
        {
            m_Process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false });
            System.Threading.Thread.Sleep(1500);
        }

        /// <summary>A pyftpdlib FTP server on 127.0.0.1 at the port, writable by user mfp (password secret), serving the folder.</summary>
        public static Server Ftp(int port, string folder)
        {
            return new Server("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + folder + " -u mfp -P secret");
        }

        public void Dispose()
        {
            if (!m_Process.HasExited)
            {
                m_Process.Kill();
            }
            m_Process.WaitForExit(10000);
        }
    }
}
