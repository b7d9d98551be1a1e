using System.ServiceProcess;
using System.Threading;
using DRADEVIO.CommonControl.Access;

namespace DRADEVIO
{
    /// <summary>
    /// The Windows service "DradeVioFTP": receives the MFP's scans by FTP into the root folder.
    /// </summary>
    public class DradeVioFTP : ServiceBase
    {
        /// <summary>
        /// The FTP server
        /// </summary>
        private FtpServerListener m_listener;

        /// <summary>
        /// The thread running the accept loop
        /// </summary>
        private Thread m_listenThread;

        public DradeVioFTP()
        {
            ServiceName = "DradeVioFTP";
        }

        /// <summary>
        /// Service entry point
        /// </summary>
        public static void Main()
        {
            ServiceBase.Run(new ServiceBase[] { new DradeVioFTP() });
        }

        /// <summary>
        /// Starts the listener on the port from the registry; StartListen blocks, so it runs on its own thread.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            RegCommon reg = new RegCommon();
            m_listener = new FtpServerListener(reg.GetPortNo(), reg);
            m_listenThread = new Thread(new ThreadStart(m_listener.StartListen));
            m_listenThread.Start();
        }

        /// <summary>
        /// Ends the sessions and closes the listener, which ends the accept loop.
        /// </summary>
        protected override void OnStop()
        {
            if (m_listener != null)
            {
                m_listener.StopListen();
                m_listenThread.Join(5000);
            }
        }
    }
}
