/*
 * Windows service that polls the configured MFPs for BOX files. A background thread rereads the
 * MFP list every second and fetches all BOXes of an MFP once its BOX check interval has passed.
 * For each BOX that returned files, it sets the named event Global\SMC_<IP>_<BOXNo> through the
 * log server's remote BoxEventSignal. m_Stop is shared by OnStop and the thread: setting it ends
 * the one-second wait loop and stops fetching between BOXes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using DRADEVIO.Box.BoxConnector;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.LogManager.DataAccess;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Panel;

namespace DRADEVIO.Box.BoxManager
{
    /// <summary>
    /// BOX取得サービス: 設定された各MFPのBOXをBOXチェック間隔(分)毎に BoxConnector で取得し、
    /// 仕分けサービスへBOX毎のイベントを通知する
    /// </summary>
    public class BoxManagerService : ServiceBase
    {
        /// <summary>
        /// Prefix of the event names. The waiting side must build the same name, for example
        /// Global\SMC_&lt;IP&gt;_3 for BOX 3.
        /// </summary>
        private const string BOXEVENT_HEADER = "Global\\SMC_";

        /// <summary>
        /// A manual-reset event, so once it is set every later WaitOne returns true at once.
        /// </summary>
        private readonly ManualResetEvent m_Stop = new ManualResetEvent(false);
        private Thread m_Thread;

        public BoxManagerService()
        {
            ServiceName = "DradeVioBoxManager";
        }

        public static void Main()
        {
            ServiceBase.Run(new BoxManagerService());
        }

        protected override void OnStart(string[] args)
        {
            ServiceFolder.EndWithSeparator();
            // A background thread, so it does not keep the process alive if OnStop's Join times
            // out.
            m_Thread = new Thread(Poll) { IsBackground = true };
            m_Thread.Start();
        }

        protected override void OnStop()
        {
            m_Stop.Set();
            // Waits at most 30 seconds. A BOX fetch already running is not interrupted, because
            // m_Stop is checked only between BOXes.
            m_Thread.Join(TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// MFP毎に、BOXチェック間隔が経つとその全BOXを取得する
        /// </summary>
        private void Poll()
        {
            // Holds the next due time for each MFP IP address, in memory only. An MFP not yet in
            // the dictionary, including every MFP after a restart, is fetched on the first pass.
            Dictionary<string, DateTime> next = new Dictionary<string, DateTime>();
            // The body runs once before the first wait. WaitOne(1000) returns false after a
            // second, and returns true as soon as m_Stop is set.
            do
            {
                // The MFP list is reread on every pass, so added or changed MFPs take effect
                // within about a second.
                PanelControlDataAccess panel = new PanelControlDataAccess();
                panel.Initialize();
                foreach (MFPInfo mfp in panel.GetMFPList())
                {
                    DateTime due;
                    // Skips an MFP until its due time. For example, with a 5-minute interval and a
                    // fetch at 10:00, every pass before 10:05 skips it.
                    if (next.TryGetValue(mfp.IPAddress, out due) && due > DateTime.Now)
                    {
                        continue;
                    }
                    // The due time is set before fetching, so a slow or failing fetch does not
                    // shift the schedule. An interval of 0 makes the MFP due on every pass.
                    next[mfp.IPAddress] = DateTime.Now.AddMinutes(mfp.BOXCheckInterval);
                    GetBoxes(mfp);
                }
            } while (!m_Stop.WaitOne(1000));
        }

        private void GetBoxes(MFPInfo mfp)
        {
            // The log file sits in a BoxManagerLog folder under the service's base directory. The
            // connector and the error messages both write to it.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BoxManagerLog", "BoxManager.log");
            try
            {
                BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(mfp);
                connector.LogFilePath = log;
                connector.LogOutputType = EnumApLogOutputType.Info;
                // WaitOne(0) checks m_Stop without waiting, so a stop request ends the run between
                // BOXes.
                for (int i = 0; i < mfp.BOXList.Count && !m_Stop.WaitOne(0); i++)
                {
                    // Only a BOX for which GetBoxFiles returns true is signalled. Index i also
                    // selects the BOXList entry whose BOXNo completes the event name.
                    if (connector.GetBoxFiles(i))
                    {
                        Signal(BOXEVENT_HEADER + mfp.IPAddress + "_" + mfp.BOXList[i].BOXNo, log);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends this MFP's run. The remaining BOXes wait for its next due
                // time, which has already been set.
                CommonControl.Control.LogControl.Output(log, "■ ERROR " + mfp.IPAddress + "\n" + ex);
            }
        }

        /// <summary>
        /// BOXの取得完了を仕分けサービスへ通知する。Mono の名前付きイベントはプロセスをまたがないので、
        /// 仕分けサービスのプロセスにあるログサーバのリモートオブジェクトがイベントを名前で開いてセットする
        /// </summary>
        private static void Signal(string eventName, string log)
        {
            try
            {
                // The factory is pointed at the log server on this machine, using the port from
                // RegCommon, before the remote signal object is created.
                RemoteDataAccessFactory factory = RemoteDataAccessFactory.GetInstance();
                factory.Host = "localhost";
                factory.Port = new RegCommon().GetLogManagerPort();
                factory.CreateBoxEventSignal().Set(eventName);
            }
            catch (Exception ex)
            {
                // A failed signal is only logged; no retry is made here.
                CommonControl.Control.LogControl.Output(log, "■ ERROR " + eventName + "\n" + ex);
            }
        }
    }
}
