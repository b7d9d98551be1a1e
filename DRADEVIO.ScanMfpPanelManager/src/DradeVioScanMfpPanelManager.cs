using System;
using System.ServiceProcess;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.ScanMfpPanelManager.Control;

namespace DRADEVIO.ScanMfpPanelManager
{
    /// <summary>
    /// The Windows service "DradeVioScanMfpPanelManager": answers the MFP's panel (connect, category and
    /// job ticket screens, confirm setting, the FTP target of the scan).
    /// </summary>
    public class DradeVioScanMfpPanelManager : ServiceBase
    {
        public DradeVioScanMfpPanelManager()
        {
            ServiceName = "DradeVioScanMfpPanelManager";
        }

        /// <summary>
        /// Service entry point
        /// </summary>
        public static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new DradeVioScanMfpPanelManager() });
        }

        /// <summary>
        /// Loads and checks the settings and starts a receive server per function version; a setting that
        /// fails its check stops the start.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            ServiceFolder.EndWithSeparator();
            InternalDataControlSingleton.GetInstance().Initialize();
        }

        protected override void OnStop()
        {
            InternalDataControlSingleton.GetInstance().Dispose();
        }
    }
}
