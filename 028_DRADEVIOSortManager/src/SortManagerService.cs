using System;
using System.Reflection;
using System.ServiceProcess;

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
            // The code joins BaseDirectory and names directly (BaseDirectory + "Data"), as Windows ends it with
            // a separator; mono-service gives the service's domain its folder without one, so it is put back.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            if (!folder.EndsWith("/") && !folder.EndsWith("\\"))
            {
                AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                    .GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase = folder + "/";
            }
            m_Main = new SortManagerMain();
        }

        protected override void OnStop()
        {
            if (m_Main != null)
            {
                m_Main.Stop();
                m_Main = null;
            }
        }
    }
}
