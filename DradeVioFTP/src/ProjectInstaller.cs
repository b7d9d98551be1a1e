/*
 * Lets install tools create the service: RunInstaller(true) exposes this installer, whose process
 * installer runs the service as LocalSystem and whose service installer sets its name and
 * automatic start; both are added to Installers.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace DRADEVIO
{
    /// <summary>
    /// Registers the service under the name the settings program controls ("DradeVioFTP").
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            ServiceProcessInstaller processInstaller = new ServiceProcessInstaller();
            processInstaller.Account = ServiceAccount.LocalSystem;
            ServiceInstaller serviceInstaller = new ServiceInstaller();
            serviceInstaller.ServiceName = "DradeVioFTP";
            serviceInstaller.StartType = ServiceStartMode.Automatic;
            Installers.Add(processInstaller);
            Installers.Add(serviceInstaller);
        }
    }
}
