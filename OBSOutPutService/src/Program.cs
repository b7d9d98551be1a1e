/*
 * Entry point that sets up logging and runs one OBSOutPutService instance under the service
 * control manager; ServiceBase.Run blocks until the service stops.
 */
using System;
using DRADEZA;
using System.ServiceProcess;
using OPI;
using System.Configuration.Install;

namespace OBSOutPutService
{
    public static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Utility.InitLog();
            ServiceBase[] ServicesToRun;

            ServicesToRun = new ServiceBase[]
            {
                new OBSOutPutService()
            };
            ServiceBase.Run(ServicesToRun);
        }

    }
}
