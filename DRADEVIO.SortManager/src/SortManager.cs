/*
 * Runs the sort manager as a Windows service around a shared internal data control. Main hands a
 * SortManagerService to ServiceBase.Run, which blocks while the service runs; SortManagerMain
 * initializes the control when constructed and has it stop the service in Stop.
 */
using System;
using System.ServiceProcess;

namespace DRADEVIO.SortManager
{
    static class SortManager
    {
        /// <summary>
        /// サービスを実行
        /// </summary>
        private static void Main()
        {
            ServiceBase[] ServicesToRun;

            ServicesToRun = new ServiceBase[] { new SortManagerService() };
            // サービスを実行する
            ServiceBase.Run(ServicesToRun);
        }
    }

    /// <summary>
    /// ソートマネージャのメインクラス
    /// </summary>
    public class SortManagerMain
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SortManagerMain()
        {
            try
            {
                Controls.InternalDataControl control = Controls.InternalDataControlSingleton.GetInstance();
                control.Initialize();
            }
            catch (Exception ex)
            {
                // Logs the stack trace and message as Fatal, then rethrows so construction fails.
                Controls.InternalDataControlSingleton.GetInstance().Output(DataModels.EnumSortApLogOutputType.Fatal, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
                // ここまで来たら運用停止
                throw ex;
            }
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Stopping goes through the instance GetInstance returns, not state held here.
            Controls.InternalDataControlSingleton.GetInstance().StopService();
        }
    }
}
