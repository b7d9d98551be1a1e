// Stand-in for System.ServiceProcess.ServiceController (the Windows service control manager), which
// Mono does not implement on this system. Only the members the project calls. A service is installed
// when the registry holds HKLM\SYSTEM\CurrentControlSet\Services\<name> with its ImagePath (the program,
// as the Windows installer records it) and DisplayName (its name: Mono's registry keeps key names in
// lower case); it runs under mono-service in the program's folder, with its
// lock file (the process id) <name>.lock in the temp folder. Start launches mono-service, after starting
// the services named in its DependOnService (REG_MULTI_SZ) as the control manager does; Stop ends that
// process, Status is Running while the process lives.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
    }

    public class ServiceController
    {
        private const string m_conServicesKey = @"SYSTEM\CurrentControlSet\Services\";

        public ServiceController(string name, string machineName)
        {
            ServiceName = name;
        }

        public string ServiceName { get; private set; }

        /// <summary>The installed services (those with an ImagePath).</summary>
        public static ServiceController[] GetServices(string machineName)
        {
            List<ServiceController> list = new List<ServiceController>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(m_conServicesKey))
            {
                if (key != null)
                {
                    foreach (string name in key.GetSubKeyNames())
                    {
                        using (RegistryKey service = key.OpenSubKey(name))
                        {
                            if (service.GetValue("ImagePath") != null)
                            {
                                list.Add(new ServiceController((string)service.GetValue("DisplayName", name), machineName));
                            }
                        }
                    }
                }
            }
            return list.ToArray();
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (ImagePath == null)
                {
                    throw new InvalidOperationException(string.Format("Service {0} was not found on computer.", ServiceName));
                }
                int pid;
                return File.Exists(LockFile) && int.TryParse(File.ReadAllText(LockFile).Trim(), out pid) && Directory.Exists("/proc/" + pid)
                    ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            }
        }

        public void Refresh()
        {
        }

        public void Start()
        {
            string program = ImagePath;
            if (Status == ServiceControllerStatus.Running)
            {
                throw new InvalidOperationException(string.Format("Service {0} is already running.", ServiceName));
            }
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(m_conServicesKey + ServiceName))
            {
                foreach (string name in key.GetValue("DependOnService") as string[] ?? new string[0])
                {
                    ServiceController service = new ServiceController(name, null);
                    if (service.Status != ServiceControllerStatus.Running)
                    {
                        service.Start();
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    }
                }
            }
            File.Delete(LockFile);
            ProcessStartInfo info = new ProcessStartInfo("mono-service",
                string.Format("-d:\"{0}\" -l:\"{1}\" \"{2}\"", Path.GetDirectoryName(program), LockFile, program));
            info.UseShellExecute = false;
            Process.Start(info).WaitForExit();
        }

        public void Stop()
        {
            if (Status != ServiceControllerStatus.Running)
            {
                throw new InvalidOperationException(string.Format("Service {0} is not running.", ServiceName));
            }
            Process.Start(new ProcessStartInfo("kill", "-TERM " + File.ReadAllText(LockFile).Trim()) { UseShellExecute = false }).WaitForExit();
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end)
                {
                    throw new System.ServiceProcess.TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(250);
            }
        }

        private string ImagePath
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(m_conServicesKey + ServiceName))
                {
                    return key == null ? null : key.GetValue("ImagePath") as string;
                }
            }
        }

        private string LockFile
        {
            get { return Path.Combine(Path.GetTempPath(), ServiceName + ".lock"); }
        }
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }
}
