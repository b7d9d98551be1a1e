/*
 * Windows service host for the sorter: starting builds a SortManagerMain, and stopping calls its
 * Stop and drops it.
 */
using System;
using System.ServiceProcess;
using DRADEVIO.SortDataControls.DataAccess;

namespace DRADEVIO.SortManager
{
    /// <summary>
    /// 仕分けサービス
    /// </summary>
    public class SortManagerService : ServiceBase
    {
        private SortManagerMain m_Main;

        public SortManagerService()
        {
            ServiceName = "DRADEVIO.SortManager";
        }

        protected override void OnStart(string[] args)
        {
            ServiceFolder.EndWithSeparator();
            m_Main = new SortManagerMain();
        }

        protected override void OnStop()
        {
            // Null before a start or after a stop, so a second stop does nothing.
            if (m_Main != null)
            {
                m_Main.Stop();
                m_Main = null;
            }
        }
    }
}
