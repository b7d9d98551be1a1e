/*
 * Starts, stops and restarts four Windows services on the local host, and checks the sort, box,
 * FAX and other-file settings before any start. ServiceStartEvent syncs the data files, validates
 * them with CheckData, stops all four services, clears the four error slots kept through
 * RegCommon, and then starts the services one by one, reading those slots to abort early.
 * ServiceStopEvent asks for confirmation only while a session mutex exists, then hands over to
 * AllServiceStopEvent. ServiceRestartEvent chains the stop and start paths, and it always ends by
 * reinitialising the shared data. The static message access, wait time, registry helper and last
 * start time are shared by every call.
 */
namespace SortManagerSetting.Utility
{
    using DRADEVIO.CommonControl.Access;
    using DRADEVIO.SortDataControls.DataAccess;
    using DRADEVIO.SortDataModels.Message;
    using DRADEVIO.SortDataModels.Panel;
    using DRADEVIO.SortDataModels.Sort;
    using SortManagerSetting.Control;
    using SortManagerSetting.Definition;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.ServiceProcess;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// サービス制御ユーティリティクラス
    /// </summary>
    public class ServiceUtil
    {
        /// <summary>Sort Manager Setting用メッセージ</summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        #region メンバ
        /// <summary>
        /// パネルマネージャー勝手サービス名
        /// </summary>
        private const string m_PanelService = "DradeVioScanMfpPanelManager";

        /// <summary>
        /// ソートマネージャーサービス名
        /// </summary>
        private const string m_SortService = "DradeVioSortManager";

        /// <summary>
        /// FTPサービス名
        /// </summary>
        private const string m_FTPService = "DradeVioFTP";

        /// <summary>
        /// BOXマネージャーサービス名
        /// </summary>
        private const string m_BoxService = "DradeVioBoxManager";

        /// <summary>
        /// 【Global\FTP_SESSION_MUTEX】MUTEX名前
        /// </summary>
        private const string GLOBAL_MUTEX_STRING_FTP_SESSION = "Global\\FTP_SESSION_MUTEX";

        /// <summary>
        /// 【Global\MFP_SESSION_MUTEX】MUTEX名前
        /// </summary>
        private const string GLOBAL_MUTEX_STRING_MFP_SESSION = "Global\\MFP_SESSION_MUTEX"; 
        #endregion

        /// <summary>最新サービス開始時刻</summary>
        private static DateTime? lastTimeServiceStart = null;

        /// <summary>サービス待ち時間秒</summary>
        private static int m_nTimeOut = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.ServiceWaitTime;

        /// <summary>
        /// One RegCommon instance is shared by every method. It clears and reads the per-service
        /// error slots and supplies the root and temporary folders that CheckData checks. Like the
        /// other static fields, it is created once when the class is first used, and m_nTimeOut is
        /// likewise read from the settings only at that point.
        /// </summary>
        private static RegCommon m_regAccess = new RegCommon();

        /// <summary>
        /// 各サービスのステータスを検索し、
        /// 運用中であることを確認を行う。
        /// </summary>
        /// <returns>整合性は正常であった場合TURE,異常の場合、FALSEを返却する。</returns>
        public static bool IsServiceAlive()
        {
            // This start value never reaches the caller, because the if/else below always assigns
            // the variable.
            bool isServiceAlive = false;

            // ローカルマシン名を取得する
            string machineName = Dns.GetHostName();

            // サービスの取得
            ServiceController sortService = new ServiceController(m_SortService, machineName);
            // Each call builds new controllers, so every status read here queries the service
            // manager instead of reusing an old value.
            ServiceController panelService = new ServiceController(m_PanelService, machineName);
            ServiceController ftpService = new ServiceController(m_FTPService, machineName);
            ServiceController boxService = new ServiceController(m_BoxService, machineName);

            // The checks are joined with OR, so true is returned only when all four report
            // Running. StartPending, StopPending or Paused count as not alive, and reading Status
            // for a service that is not installed throws InvalidOperationException to the caller.
            if (ServiceControllerStatus.Running != sortService.Status ||       // Sortイベントハンドラチェック
                ServiceControllerStatus.Running != panelService.Status ||       // Panelイベントハンドラチェック
                ServiceControllerStatus.Running != ftpService.Status ||         // FTPイベントハンドラチェック
                ServiceControllerStatus.Running != boxService.Status // BOXイベントハンドラチェック
                )
            {
                isServiceAlive = false;
            }
            else
            {
                isServiceAlive = true;
            }

            // ServiceRestartEvent uses this result to choose between the stop-then-start path and
            // the data file sync alone.
            return isServiceAlive;
        }

        /// <summary>
        /// 各サービスのステータスを検索し、
        /// 停止中の場合、起動を行う。
        /// </summary>
        /// <param name="frm">画面Formオブジェクト</param>
        /// <param name="method">サービス起動処理実行後に処理を実行したい場合、当引数にメソッドを設定</param>
        public static void ServiceStartEvent(Form frm, ReDisplay method)
        {
            // The dialog is created before the try so that both catch blocks can close it. The
            // outer handler may therefore close a dialog that was never shown.
            ProgressDialog ProDig = new ProgressDialog();
            try
            {
                // データファイル同期
                if (InternalDataControlSingleton.GetInstance().MergeDataFile())
                {
                    //テンポラリフォルダを削除する
                    InternalDataControlSingleton.GetInstance().RemoveTemporaryFolder();
                }

                // CheckData returns null when the settings pass. Any other value is shown at the
                // else branch, and then no service is touched and no dialog appears.
                APMessage checkResult = CheckData();
                if (checkResult == null)
                {
                    // ローカルマシン名を取得する
                    string machineName = Dns.GetHostName();

                    // The dialog is shown with frm as owner, and its title and text come from
                    // message ("0", 2), which is fetched twice.
                    ProDig.Show(frm);
                    ProDig.Title = msg.GetMessage("0", 2).Title;
                    ProDig.Message = msg.GetMessage("0", 2).Message;

                    //全サービスが起動中の時、全サービスを停止する
                    //Sortマネジャーのサービを起動する時、このサービスが起動中であるとき、パネルマネージャーサービ中止しないと
                    //パネルマネージャーサービがパネル実機へ面通しを失敗し、終了している場合が存在します。
                    StopAllService();

                    // サービスの取得
                    ServiceController panelService = new ServiceController(m_PanelService, machineName);
                    // These controllers are created after StopAllService, so the first Status read
                    // below already reflects the stopped services.
                    ServiceController sortService = new ServiceController(m_SortService, machineName);
                    ServiceController ftpService = new ServiceController(m_FTPService, machineName);
                    ServiceController boxService = new ServiceController(m_BoxService, machineName);

                    // icheck and sCheck are shared out targets for every GetErrorInfo call in this
                    // method, so each call overwrites the values from the last one.
                    int icheck = 0;
                    // Each read sets sCheck to the recorded text. That text becomes the exception
                    // message or is appended to the error message shown to the user.
                    string sCheck = "";
                    try
                    {
                        //エラー内容をクリアして
                        m_regAccess.SetErrorInfo(RegCommon.EnumServiceType.SortMainServiceType, 0, "");
                        m_regAccess.SetErrorInfo(RegCommon.EnumServiceType.PanelServiceType, 0, "");
                        m_regAccess.SetErrorInfo(RegCommon.EnumServiceType.FTPType, 0, "");
                        m_regAccess.SetErrorInfo(RegCommon.EnumServiceType.BOXType, 0, "");

                        // Services are started in the order panel, sort, box; each is started only
                        // when not already Running, and each waits up to m_nTimeOut seconds, which
                        // throws System.ServiceProcess.TimeoutException if the status is not
                        // reached.
                        if (ServiceControllerStatus.Running != panelService.Status)
                        {
                            // パネルマネージャー勝手サービスの起動
                            panelService.Start();

                            // Right after the panel service is started, the error slot for the
                            // sort main service type is read as well as the panel slot, so a
                            // failure recorded under either key aborts the start before waiting.
                            if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.SortMainServiceType, out icheck, out sCheck))
                            {
                                // A slot that GetErrorInfo could not read returns false and is
                                // treated like code 0, so the start goes on.
                                if (icheck != 0)
                                {
                                    // This exception is caught by the ApplicationException handler
                                    // below, which stops all services and shows the recorded text.
                                    throw new ApplicationException(sCheck);
                                }
                            }

                            // The panel slot is read on its own call, so a nonzero sort main code
                            // has already thrown before this point.
                            if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.PanelServiceType, out icheck, out sCheck))
                            {
                                if (icheck != 0)
                                {
                                    // This throw comes before WaitForStatus, so the panel service
                                    // is not waited on and the sort and box services are never
                                    // started.
                                    throw new ApplicationException(sCheck);
                                }
                            }

                            // サービスの起動が完了するまで待つ。
                            panelService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, m_nTimeOut));
                        }

                        // StopAllService has just run, so normally this branch is taken. A service
                        // that is still Running is left as it is and not waited on.
                        if (ServiceControllerStatus.Running != sortService.Status)
                        {
                            // ソートサービスの起動
                            sortService.Start();

                            // After the sort service is started, the error recorded under the FTP
                            // type key is what decides whether to abort; a nonzero code becomes an
                            // ApplicationException carrying the recorded text.
                            if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.FTPType, out icheck, out sCheck))
                            {
                                // Only a nonzero code aborts. A code of 0 lets the wait below run
                                // its full timeout if the service does not reach Running.
                                if (icheck != 0)
                                {
                                    throw new ApplicationException(sCheck);
                                }
                            }

                            // サービスの起動が完了するまで待つ。
                            sortService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, m_nTimeOut));
                        }

                        // The box service is started last, after the sort service has reached
                        // Running or the wait has thrown.
                        if(ServiceControllerStatus.Running != boxService.Status)
                        {
                            // ボックスサービスの起動
                            boxService.Start();
                            // The box slot is read right after Start, the same way as the other
                            // services, before waiting up to m_nTimeOut seconds.
                            if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.BOXType, out icheck, out sCheck))
                            {
                                if (icheck != 0)
                                {
                                    throw new ApplicationException(sCheck);
                                }
                            }
                            // サービスの起動が完了するまで待つ。
                            boxService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, m_nTimeOut));
                        }

                        // The dialog closes before the final check, so any error message that
                        // follows appears without it.
                        ProDig.Close();

                        //Sleep暫定処置
                        //サービス起動実行中の画面更新があるため画面制御を採用
                        //もしSleepを採らない場合は間違いポップアップ表示される

                        Thread.Sleep(200);

                        // ServiceController caches Status, so Refresh is needed before re-reading
                        // it; a status read from the cache would still show the value seen before
                        // the start.
                        sortService.Refresh();
                        // Only the three started controllers are refreshed. ftpService needs no
                        // Refresh because its Status is first read in the check below, which
                        // queries the current state.
                        panelService.Refresh();
                        boxService.Refresh();

                        //キャッシュしないと確認した場合、サービスステータスを再判別
                        if (ServiceControllerStatus.Running != sortService.Status ||
                            ServiceControllerStatus.Running != panelService.Status ||
                            ServiceControllerStatus.Running != ftpService.Status ||
                            ServiceControllerStatus.Running != boxService.Status)
                        {
                            // Any service that is not Running causes all four to be stopped again,
                            // so this path never leaves a partial set running.
                            StopAllService();

                            // The form is activated so that the message box that follows appears
                            // over it.
                            frm.Activate();

                            // The base message is ("0", 4). At most one recorded error text is
                            // appended below.
                            APMessage message = msg.GetMessage("0", 4);
                            //エラー内容を表示
                            if (ftpService.Status != ServiceControllerStatus.Running)
                            {
                                // The branches form an else-if chain in the order ftp, panel,
                                // sort, box. Only the first service found not Running adds text.
                                // For the ftp case, the sort main type slot is read, as the code
                                // shows.
                                if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.SortMainServiceType, out icheck, out sCheck))
                                {
                                    if (icheck != 0)
                                    {
                                        message.Message += ("\r\n" + sCheck);
                                    }
                                }
                            }
                            else if (panelService.Status != ServiceControllerStatus.Running)
                            {
                                // The panel slot is read only when the ftp service is Running and
                                // the panel service is not.
                                if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.PanelServiceType, out icheck, out sCheck))
                                {
                                    if (icheck != 0)
                                    {
                                        message.Message += ("\r\n" + sCheck);
                                    }
                                }
                            }
                            else if (sortService.Status != ServiceControllerStatus.Running)
                            {
                                // When the sort service is the first one found not Running, the
                                // FTP type slot supplies the text.
                                if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.FTPType, out icheck, out sCheck))
                                {
                                    if (icheck != 0)
                                    {
                                        message.Message += ("\r\n" + sCheck);
                                    }
                                }
                            }
                            else if (boxService.Status != ServiceControllerStatus.Running)
                            {
                                // A zero code or an unreadable slot adds nothing, so the base
                                // message is shown alone.
                                if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.BOXType, out icheck, out sCheck))
                                {
                                    if (icheck != 0)
                                    {
                                        message.Message += ("\r\n" + sCheck);
                                    }
                                }
                            }

                            // Returning here skips the mode update, the callback and the start
                            // time, so GetLastTimeServiceStart keeps its earlier value.
                            MessageControl.OutPutMessage(message);
                            return;
                        }

                        // The service mode is set to started, the redisplay callback runs and the
                        // start time is recorded only after every status check has passed; an
                        // earlier failure returns before any of these.
                        InternalDataControlSingleton.GetInstance().SortManagerService =
                            ((int)EnumSortManagerServiceMode.ServiceStart);
                        // The callback is optional. ServiceRestartEvent passes null, so nothing is
                        // redisplayed there.
                        if (method != null)
                        {
                            // Wrapping method in a new ReDisplay and invoking it has the same
                            // effect as calling method directly. An exception from it lands in the
                            // general catch and stops all services.
                            new ReDisplay(method).Invoke();
                        }

                        //確実に起動完了したら起動完了を記録する
                        lastTimeServiceStart = System.DateTime.Now;

                        // The form is brought forward again before the completion message is
                        // shown.
                        frm.Activate();

                        // Message ("0", 3) is shown only on the fully successful path.
                        MessageControl.OutPutMessage(msg.GetMessage("0", 3));
                    }
                    catch (ApplicationException ex)
                    {
                        // On a start error every service is stopped, so a failed start never
                        // leaves some services running.
                        StopAllService();
                        // The dialog is closed after the services are stopped, so it stays visible
                        // while they stop.
                        ProDig.Close();
                        // The message is ("0", 4) with the text of the thrown exception, which is
                        // the recorded slot text in the three throws above.
                        APMessage message = msg.GetMessage("0", 4);
                        // Unlike the general handler, this one appends the exception message
                        // directly and does not read the slots again.
                        message.Message += ("\r\n" + ex.Message);
                        MessageControl.OutPutMessage(message);
                        // The stack trace and message are written to the error log in both
                        // handlers.
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                            (ex.StackTrace + "\r\n[メッセージ]" + ex.Message));
                    }
                    catch (Exception ex)
                    {
                        // This handler catches failures that are not ApplicationException, such as
                        // a WaitForStatus timeout or a failed Start. A StopAllService that throws
                        // here escapes to the outer handler.
                        StopAllService();
                        ProDig.Close();
                        // The same base message ("0", 4) is used as in the other failure paths,
                        // followed by the slot text or the exception text.
                        APMessage message = msg.GetMessage("0", 4);
                        // These checks form an else-if chain on whether each slot could be read,
                        // not on its code: once one slot is read, the later ones are skipped even
                        // if its code is 0, and the exception text is shown only when no slot
                        // could be read.
                        if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.SortMainServiceType, out icheck, out sCheck))
                        {
                            if (icheck != 0)
                            {
                                message.Message += ("\r\n" + sCheck);
                            }
                        }
                        else if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.PanelServiceType, out icheck, out sCheck))
                        {
                            if (icheck != 0)
                            {
                                message.Message += ("\r\n" + sCheck);
                            }
                        }
                        else if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.FTPType, out icheck, out sCheck))
                        {
                            if (icheck != 0)
                            {
                                message.Message += ("\r\n" + sCheck);
                            }
                        }
                        else if (m_regAccess.GetErrorInfo(RegCommon.EnumServiceType.BOXType, out icheck, out sCheck))
                        {
                            if (icheck != 0)
                            {
                                message.Message += ("\r\n" + sCheck);
                            }
                        }
                        else
                        {
                            // This is reached only when all four GetErrorInfo calls return false.
                            message.Message += ("\r\n" + ex.Message);
                        }

                        MessageControl.OutPutMessage(message);
                        // The log gets the exception text even when the user is shown slot text
                        // instead.
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                            (ex.StackTrace + "\r\n[メッセージ]" + ex.Message));
                    }
                }
                else
                {
                    // No dialog was shown and no service was stopped, so only the validation
                    // message appears.
                    MessageControl.OutPutMessage(checkResult);
                }
            }
            catch (Exception ex)
            {
                // This outer handler also covers the data merge and CheckData, before the dialog
                // is shown; Close is still called on the dialog here.
                ProDig.Close();
                // This covers failures in MergeDataFile, RemoveTemporaryFolder, CheckData or
                // GetHostName, and any StopAllService failure from the inner handlers.
                APMessage message = msg.GetMessage("0", 4);
                message.Message += ("\r\n" + ex.Message);
                MessageControl.OutPutMessage(message);
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    (ex.StackTrace + "\r\n[メッセージ]" + ex.Message));
            }
        }

        /// <summary>
        /// 各サービスのステータスを検索し、
        /// 起動中の場合、停止を行う。
        /// </summary>
        /// <param name="frm">画面Formオブジェクト</param>
        /// <param name="method">サービス起動処理実行後に処理を実行したい場合、当引数にメソッドを設定</param>
        /// <param name="apmessage">確認メッセージ</param>
        /// <param name="isMessageShow">運用無効終了メッセージ表示制御</param>
        /// <returns>True 停止成功 False 停止失敗</returns>
        public static bool ServiceStopEvent(Form frm, ReDisplay method, APMessage apmessage, bool isMessageShow)
        {
            // isExit stays true only when neither session mutex could be opened. Either mutex
            // alone is enough to clear it.
            bool isExit = true;

            // Mutex.OpenExisting throws when no mutex has the name. The empty catch therefore
            // means "not present", and the assignment after the call runs only when the open
            // succeeded.
            try
            {
                //MUTEXがあるか判断する

                Mutex.OpenExisting(GLOBAL_MUTEX_STRING_FTP_SESSION);

                // A session mutex exists, so the stop must not go ahead without the user's
                // confirmation.
                isExit = false;

            }
            catch (Exception ex)
            {
                //MUTEXが存在しない無いようがありますのでeは何でも処理すべきのことはないです
            }



            // The MFP session check always runs, whatever the FTP check found.
            try
            {
                //MUTEXがあるか判断する

                Mutex.OpenExisting(GLOBAL_MUTEX_STRING_MFP_SESSION);

                // If both mutexes exist, the result is the same as with one: the user is asked
                // once.
                isExit = false;

            }
            catch (Exception ex)
            {
                //MUTEXが存在しない無いようがありますのでeは何でも処理すべきのことはないです
            }


            //あれば該当メッセージを出力する

            //起動していない状態で、再起動、合わせて、スイッチング完了まで1分20秒くらいなるため、
            //決められた時間１分以内内に完成しない。
            //事故を起こす可能性もありますので、強制再起動しないと決める
            //ソートマネージャセッティングが異常状態終了を防ぐために、警告だけ出力する
            if (isExit)
            {
                // No session mutex is present, so the stop runs without asking.
                return AllServiceStopEvent(frm, method, isMessageShow);
            }


            //出力メッセージを確認して
            if (MessageControl.OutPutMessage(apmessage) == DialogResult.Yes)
            {
                // Only a Yes answer stops the services. Any other dialog result returns false and
                // leaves them running.
                return AllServiceStopEvent(frm, method, isMessageShow);
            }


            // Returning false tells ServiceRestartEvent not to start the services again.
            return false;


        }

        /// <summary>
        /// 各サービスのステータスを検索し、
        /// 起動中の場合、停止を行う。
        /// </summary>
        /// <param name="frm">画面Formオブジェクト</param>
        /// <param name="method">サービス起動処理実行後に処理を実行したい場合、当引数にメソッドを設定</param>
        /// <param name="isMessageShow">運用無効終了メッセージ表示制御</param> 
        /// <returns>停止が成功すればTrue,失敗した場合、Falseを返却する</returns>
        private static bool AllServiceStopEvent(Form frm, ReDisplay method, bool isMessageShow)
        {
            // Returns true only when StopAllService finished without throwing; the mode, callback
            // and optional message are handled only in that case.
            bool isExit = false;
            // The outer try catches failures before the stop begins, such as showing the dialog or
            // loading the messages. In that case it shows ("0", 7), logs the error and returns
            // false.
            try
            {
                // This dialog is local to the try, so the outer catch cannot close it. Only the
                // inner catch closes it.
                ProgressDialog ProDig = new ProgressDialog();
                ProDig.Show(frm);
                // Message ("0", 5) supplies the title and text of the progress dialog during the
                // stop.
                ProDig.Title = msg.GetMessage("0", 5).Title;
                ProDig.Message = msg.GetMessage("0", 5).Message;

                // 各サービスの停止
                try
                {
                    // A timeout while waiting for any service to stop throws here and skips the
                    // mode update, so the mode is changed to stopped only after all four stopped.
                    StopAllService();

                    // The dialog is closed before the mode is updated and the callback runs.
                    ProDig.Close();
                    // The shared service mode is switched to stopped only after StopAllService has
                    // returned without an exception.
                    InternalDataControlSingleton.GetInstance().SortManagerService = ((int)EnumSortManagerServiceMode.ServiceStop);
                    // The callback is optional and runs after the mode change, so a redisplay sees
                    // the stopped mode.
                    if (method != null)
                    {
                        new ReDisplay(method).Invoke();
                    }

                    // The form is activated so that the optional message appears in front.
                    frm.Activate();

                    // ServiceRestartEvent passes false, so no stop message appears between the
                    // stop and the start that follows.
                    if (isMessageShow)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("0", 6));
                    }

                    // true is returned only on this path.
                    isExit = true;
                }
                catch
                {
                    // An exception from StopAllService ends the stop at the failing service, so
                    // the services after it in stop order are not touched. This inner catch writes
                    // no log entry.
                    ProDig.Close();
                    // The mode is left unchanged, and message ("0", 7) reports the failure.
                    MessageControl.OutPutMessage(msg.GetMessage("0", 7));
                }
            }
            catch (Exception e)
            {
                // Message ("0", 7) is used again, but this outer catch also logs the stack trace
                // and message.
                MessageControl.OutPutMessage(msg.GetMessage("0", 7));
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                        (e.StackTrace + "\r\n[メッセージ]" + e.Message));
            }

            // false means the stop failed, was never attempted, or the dialog or message setup
            // threw.
            return isExit;
        }

        /// <summary>全サービスを停止する</summary>
        private static void StopAllService()
        {
            // ローカルマシン名を取得する
            string machineName = Dns.GetHostName();

            // サービスの取得
            ServiceController panelService = new ServiceController(m_PanelService, machineName);
            // Stop order is panel, sort, ftp, box; the panel service goes first for the same
            // reason it must be stopped before the sort service is started.
            ServiceController sortService = new ServiceController(m_SortService, machineName);
            // The controllers are created in a different order from the stop calls below. Only the
            // StopService calls decide the stop order.
            ServiceController boxService = new ServiceController(m_BoxService, machineName);

            // The ftp service is stopped third, after the sort service.
            ServiceController ftpService = new ServiceController(m_FTPService, machineName);

            // サービスの停止
            StopService(panelService);
            // Each StopService call waits up to m_nTimeOut seconds for Stopped before returning,
            // so the stops run one after another. A service that is already Stopped is skipped
            // without waiting.
            StopService(sortService);
            StopService(ftpService);
            // An exception in any earlier call skips the remaining calls and goes to the caller.
            StopService(boxService); 
            
        }

        ///<summary>
        ///サービスを停止
        ///</summary>
        private static void StopService(ServiceController service)
        {
            //サービスが停止中であることを確認する
            if (ServiceControllerStatus.Stopped != service.Status)
            {
                // サービスの停止
                service.Stop();

                // 停止が完了するまで待つ 
                service.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, m_nTimeOut));
            }
        }

        /// <summary>
        /// Each overload is a linear search; it returns true as soon as one entry has the given
        /// device ID and false for an empty list.
        /// </summary>
        private static bool hasSameDeviceID(List<BoxSortInfo> list, string deviceId)
        {
            // The list must not be null. The callers check for null and empty before they call.
            foreach (BoxSortInfo info in list)
            {
                // String == compares ordinally, so the match is case-sensitive, and a null
                // DeviceID matches only a null deviceId.
                if (info.DeviceID == deviceId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This overload has the same search for FAX receive sort entries.
        /// </summary>
        private static bool hasSameDeviceID(List<FAXTSISortInfo> list, string deviceId)
        {
            foreach (FAXTSISortInfo info in list)
            {
                if (info.DeviceID == deviceId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This overload has the same search for FAX transfer sort entries. It is called only when
        /// the list has at least one item.
        /// </summary>
        private static bool hasSameDeviceID(List<FAXTransferSortInfo> list, string deviceId)
        {
            foreach (FAXTransferSortInfo info in list)
            {
                if (info.DeviceID == deviceId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null until ServiceStartEvent succeeds in this process. After that it holds the
        /// local time of the latest successful start, and a failed start does not change it.
        /// </summary>
        public static DateTime? GetLastTimeServiceStart()
        {
            return lastTimeServiceStart;
        }

        /// <summary>
        /// 各サービスのステータスを検索し、
        /// 起動中の場合、停止を行う。
        /// </summary>
        public static void ServiceRestartEvent(Form frm)
        {
            // 各サービスの停止
            if (IsServiceAlive())
            {
                //実行除外停止時、若しくは停止処理完了以外の場合は中止、再稼動しない
                if (DialogResult.Yes == MessageControl.OutPutMessage(msg.GetMessage("0", 14)))
                {
                    // The restart goes through ServiceStopEvent with the message shown only on an
                    // active session, and the start runs only when that stop returned true.
                    if (ServiceStopEvent(frm, null, msg.GetMessage("0", 13), false))
                    {
                        // ServiceStartEvent does its own data sync, validation and stop of all
                        // services before starting, and it shows its own messages for any failure.
                        ServiceStartEvent(frm, null);
                    }
                }
            }
            else
            {
                // データファイル同期(起動していない同期のみ、処理走らせる)
                if (InternalDataControlSingleton.GetInstance().MergeDataFile())
                {
                    //テンポラリフォルダを削除する
                    InternalDataControlSingleton.GetInstance().RemoveTemporaryFolder();
                }
            }

            //停止中も最新情報に戻す為、Initializeメソッドは絶対通りたい為、
            //この関数でInitialize()を実行する
            InternalDataControlSingleton.GetInstance().Initialize();
        }

        /// <summary>
        /// 本体情報、ジョブ送信設定情報、データ設定の確認を行う
        /// </summary>
        /// <returns>本体情報、ジョブ送信設定情報、データ設定が正常であればnull、
        /// 異常であればメッセージ情報を返却する</returns>
        public static APMessage CheckData()
        {
            // Any exception during validation is logged, and message ("0", 4) is returned, so the
            // caller treats it as a failed check and starts nothing.
            try
            {
                // Every check below reads from this one shared data instance, loaded earlier
                // through Initialize or MergeDataFile.
                InternalDataControl data = InternalDataControlSingleton.GetInstance();

                //箱の出力仕様でルートフォルダを検索
                string rootPath = m_regAccess.GetRootFolder();
                // A null or empty root folder fails before any length-based check, so Substring
                // below never sees an empty string.
                if (string.IsNullOrEmpty(rootPath))
                {
                    // A missing root folder is checked first, before any device setting is looked
                    // at.
                    return msg.GetMessage("0", 8);
                }
                else
                {
                    // A trailing backslash is added when missing, e.g. "D:\\Sort" becomes
                    // "D:\\Sort\\", before the folder is checked for existence.
                    if (rootPath.Substring(rootPath.Length - 1) != "\\")
                    {
                        // Only a missing trailing backslash is added. Other separators or spacing
                        // are kept as they are.
                        rootPath = rootPath + "\\";
                    }
                    // Directory.Exists also returns false when the path cannot be reached, so that
                    // case gives message ("0", 9) as well.
                    if (!Directory.Exists(rootPath))
                    {
                        // Message ("0", 9) marks a root folder that is set but not found.
                        return msg.GetMessage("0", 9);
                    }
                }
                // テンポラリファイル格納ディレクトリ
                bool isExitTempFile = !string.IsNullOrEmpty(m_regAccess.GetTempFileRootPath());

                // For each device, the checks run in the order scan/copy, box, FAX receive, FAX
                // transfer. The first failure returns at once, so only the first problem found is
                // reported.
                foreach (MFPInfo mfp in data.PanelControlDataAccess.PanelSetting.MFPList)
                {
                    //スキャン・コピー
                    if (mfp.RegistrationList != null && mfp.RegistrationList.Count != 0
                        && mfp.RegistrationList[0].UseButtonList != null
                        && mfp.RegistrationList[0].UseButtonList.Count != 0)
                    {
                        // The three flags are per device and are collected over all of its
                        // buttons; each is tested once after the loop, so a single button with a
                        // setting is enough.
                        ScanSortSetting scanData = data.SortDataAccess.ScanSortSetting;
                        // renameFlag becomes true when any button of the device has a rename file
                        // set.
                        bool renameFlag = false;
                        // foldernameflag records a button that enables rename folders but has no
                        // folder name, and it fails the device after the loop.
                        bool foldernameflag = false;
                        // noticeFlag becomes true when any button, or in fixed mode any matching
                        // scan sort entry, has a notice.
                        bool noticeFlag = false;
                        // Each entry of the first registration's UseButtonList is an ID passed to
                        // SelectUseButtonInfo. Other registrations are not examined.
                        foreach (string deviceID in mfp.RegistrationList[0].UseButtonList)
                        {
                            // The button settings are looked up again for each ID through the
                            // shared instance.
                            UseButton button = InternalDataControlSingleton.GetInstance()
                                .PanelControlDataAccess.SelectUseButtonInfo(deviceID);

                            //ソート親子表示機能
                            if (scanData.ScanSortDisplay == (int)EnumScanSortDisplay.ParentChild)
                            {
                                //ソート種別が一つでも設定されていない場合
                                if (string.IsNullOrEmpty(button.SortInfoID))
                                {
                                    // In parent-child mode every button must have a sort. The
                                    // first one without a sort returns ("0", 11) at once.
                                    return msg.GetMessage("0", 11);
                                }
                                //改名フォルダが有効になっている場合
                                if (!string.IsNullOrEmpty(button.ReNameIDFile) && button.IsReNameFolder)
                                {
                                    // The list is treated as unset when it is null, empty, or its
                                    // first entry is empty. Later entries are not checked.
                                    if ((null == button.RenameIDFolderList) || (0 == button.RenameIDFolderList.Count) || string.IsNullOrEmpty(button.RenameIDFolderList[0]))
                                    {
                                        // Setting this flag does not return at once, so the other
                                        // buttons are still scanned before the device fails.
                                        foldernameflag = true;
                                    }
                                }
                                //通知が一つでも設定されている場合
                                if (!string.IsNullOrEmpty(button.NoticeInfoID) && button.NoticeInfoID != "NOTICE_NON")
                                {
                                    // In parent-child mode a button counts as having a notice when
                                    // its ID is set and is not NOTICE_NON.
                                    noticeFlag = true;
                                }
                            }
                            else if (scanData.ScanSortDisplay == (int)EnumScanSortDisplay.Fixed)
                            {
                                //改名フォルダが有効で改名フォルダ設定が存在しない場合
                                if (!string.IsNullOrEmpty(button.ReNameIDFile) && button.IsReNameFolder)
                                {
                                    // Fixed mode checks ReNameIDFolderList2 instead of
                                    // RenameIDFolderList, using the same null, empty and
                                    // first-entry rule.
                                    if ((null == button.ReNameIDFolderList2) || (0 == button.ReNameIDFolderList2.Count) || string.IsNullOrEmpty(button.ReNameIDFolderList2[0]))
                                    {
                                        foldernameflag = true;
                                    }
                                }
                            }
                            //タブ名の改名対応
                            //改名が一つでも設定されている場合
                            if (!string.IsNullOrEmpty(button.ReNameIDFile))
                            {
                                // This check runs in both display modes, after the mode-specific
                                // checks for the button.
                                renameFlag = true;
                            }
                        }

                        // In fixed display mode the sort and notification come from the scan sort
                        // list entries for this device instead of from each button.
                        if (scanData.ScanSortDisplay == (int)EnumScanSortDisplay.Fixed
                            && scanData.ScanSortList != null && scanData.ScanSortList.Count != 0)
                        {
                            // Only entries whose DeviceID equals this device's ID are checked. The
                            // others are skipped by the continue below.
                            foreach (ScanSortInfo scanSort in scanData.ScanSortList)
                            {
                                if (mfp.DeviceID != scanSort.DeviceID)
                                {
                                    continue;
                                }

                                //ソートが一つでも設定されていない場合
                                if (string.IsNullOrEmpty(scanSort.SortInfoID))
                                {
                                    // Message ("0", 10) is the fixed-mode counterpart of the
                                    // parent-child check that returns ("0", 11).
                                    return msg.GetMessage("0", 10);
                                }

                                //通知が一つでも設定されている場合
                                if (scanSort.NoticeList != null && scanSort.NoticeList.Count != 0)
                                {
                                    // In fixed mode any matching entry with a non-empty notice
                                    // list is enough to satisfy the notice setting.
                                    noticeFlag = true;
                                }
                            }
                        }

                        //改名が有効、設定が存在しない場合
                        if (mfp.ScanSetting.IsRenameEnable && !renameFlag)
                        {
                            // Rename is required only when the device enables it. Enabling it with
                            // no button rename file gives ("0", 15).
                            return msg.GetMessage("0", 15);
                        }
                        //改名フォルダが有効、設定が存在しない場合
                        if (foldernameflag)
                        {
                            // This is tested after the rename check, so a device failing both
                            // reports only ("0", 15).
                            return msg.GetMessage("0", 32);
                        }
                        //通知が有効、設定が存在しない場合
                        if (mfp.ScanSetting.IsNoticeEnable && !noticeFlag)
                        {
                            // Notice enabled with no notice found in either mode gives ("0", 16).
                            return msg.GetMessage("0", 16);
                        }
                        //カラー２色以上を使用していないかチェック
                        string[] errorInfo = data.PanelControlDataAccess.CheckMFPColorType_UseButton();
                        // A non-empty first element means the color check failed; elements 0 and 1
                        // fill the first two placeholders of the message format.
                        if (!string.IsNullOrEmpty(errorInfo[0]))
                        {
                            // The message text is used as a format string, so its placeholders {0}
                            // and {1} receive the two error values.
                            APMessage message = msg.GetMessage("0", 12);
                            //フォーマット
                            message.Message = string.Format(message.Message, errorInfo[0], errorInfo[1]);

                            // The check takes no device argument, so it runs again for each device
                            // that has buttons, and it can fail at the first such device.
                            return message;
                        }
                    }

                    //BOX
                    List<BoxSortInfo> boxs = data.SortDataAccess.BoxSortSetting.BoxSortList;
                    // Box checks apply only when some box sort entry belongs to this device; an
                    // empty or null list skips them.
                    if (boxs != null && boxs.Count != 0 && hasSameDeviceID(boxs, mfp.DeviceID))
                    {
                        //テンポラリファイル格納ディレクトリが設定されていない場合
                        if (!isExitTempFile)
                        {
                            // Box sorting for a device requires a temporary file folder. Message
                            // ("0", 17) is shared with the FAX receive and FAX client transfer
                            // checks.
                            return msg.GetMessage("0", 17);
                        }
                        //改名フラグ
                        bool reNameFlag = false;
                        //通知フラグ
                        bool noticeFlag = false;
                        // Within a device, every box sort entry of that device is checked, and
                        // other devices' entries are skipped.
                        foreach (BoxSortInfo boxSort in boxs)
                        {
                            if (mfp.DeviceID != boxSort.DeviceID)
                            {
                                continue;
                            }

                            //Box有効ボックスが対象
                            bool wkFlg = false;
                            // The device's box list is searched for a box with BOXUsed 0 and the
                            // same number as the sort entry.
                            foreach (BOXInfo box in mfp.BOXList)
                            {
                                // Only boxes whose BOXUsed is 0 and whose number matches are
                                // checked; entries for other boxes are skipped, not treated as
                                // errors.
                                if ((0 == box.BOXUsed) && (box.BOXNo == boxSort.BoxNo))
                                {
                                    // The search stops at the first matching box.
                                    wkFlg = true;
                                    break;
                                }
                            }
                            // A sort entry whose box is not in use by this rule is ignored, and it
                            // counts toward neither the rename nor the notice flag.
                            if (! wkFlg)
                            {
                                continue;
                            }

                            //ソートが一つでも設定されていない場合
                            if (string.IsNullOrEmpty(boxSort.SortInfoID))
                            {
                                // A checked box entry without a sort returns ("0", 18) at once.
                                return msg.GetMessage("0", 18);
                            }
                            //改名が一つでも設定されている場合
                            if (!string.IsNullOrEmpty(boxSort.ReNameIDFile))
                            {
                                // One checked box entry with a rename file is enough for the
                                // device.
                                reNameFlag = true;
                            }
                            //通知が一つでも設定されている場合
                            if (!string.IsNullOrEmpty(boxSort.NoticeInfoID)
                                && boxSort.NoticeInfoID != "NOTICE_NON")
                            {

                                // A notice ID of NOTICE_NON counts as no notice, the same as an
                                // empty one.
                                noticeFlag = true;
                            }
                        }
                        //改名が有効、設定が存在しない場合
                        if (mfp.BOXSetting.IsRenameEnable && !reNameFlag)
                        {
                            // If every matching entry was skipped, reNameFlag stays false, and an
                            // enabled rename then fails with ("0", 19).
                            return msg.GetMessage("0", 19);
                        }
                        //通知が有効、設定が存在しない場合
                        if (mfp.BOXSetting.IsNoticeEnable && !noticeFlag)
                        {
                            // Notice enabled with no checked box entry carrying a notice gives
                            // ("0", 20).
                            return msg.GetMessage("0", 20);
                        }
                    }

                    //FAX受信
                    List<FAXTSISortInfo> faxTSIs = data.SortDataAccess.FAXTSISortSetting.FAXTSISortList;
                    // FAX receive checks run only when some FAX receive sort entry has this
                    // device's ID.
                    if (faxTSIs != null && faxTSIs.Count != 0 && hasSameDeviceID(faxTSIs, mfp.DeviceID))
                    {
                        //テンポラリファイル格納ディレクトリが設定されていない場合
                        if (!isExitTempFile)
                        {
                            // The same temporary folder rule and message ("0", 17) apply as for
                            // box sorting.
                            return msg.GetMessage("0", 17);
                        }

                        //改名フラグ
                        bool reNameFlag = false;
                        //通知フラグ
                        bool noticeFlag = false;
                        // Only entries for this device are considered, and each must match an
                        // in-use FAX box to be checked.
                        foreach (FAXTSISortInfo faxTSISort in faxTSIs)
                        {
                            if (mfp.DeviceID != faxTSISort.DeviceID)
                            {
                                continue;
                            }

                            //FAX受信有効ボックスが対象
                            bool wkFlg = false;
                            foreach (BOXInfo box in mfp.BOXList)
                            {
                                // FAX receive entries are checked only for boxes whose BOXUsed is
                                // 1 and whose sender ID matches.
                                if ((1 == box.BOXUsed) && (box.FAXSenderID == faxTSISort.FAXSenderID))
                                {
                                    // The search stops at the first box with BOXUsed 1 and a
                                    // matching sender ID.
                                    wkFlg = true;
                                    break;
                                }
                            }
                            // Entries without a matching FAX box are skipped and add nothing to
                            // either flag.
                            if (! wkFlg)
                            {
                                continue;
                            }

                            //ソートが一つでも設定されていない場合
                            if (string.IsNullOrEmpty(faxTSISort.SortInfoID))
                            {
                                // A checked FAX receive entry without a sort returns ("0", 21).
                                return msg.GetMessage("0", 21);
                            }
                            //改名が一つでも設定されている場合
                            if (!string.IsNullOrEmpty(faxTSISort.ReNameFileID))
                            {
                                // This property is named ReNameFileID, unlike ReNameIDFile on the
                                // other sort entry types.
                                reNameFlag = true;
                            }
                            //通知が一つでも設定されている場合
                            if (!string.IsNullOrEmpty(faxTSISort.NoticeInfoID)
                                && faxTSISort.NoticeInfoID != "NOTICE_NON")
                            {
                                // Any checked entry with a real notice ID satisfies the notice
                                // setting for FAX receive.
                                noticeFlag = true;
                            }
                        }

                        //改名が有効、設定が存在しない場合
                        if (mfp.FAXTSISetting.IsRenameEnable && !reNameFlag)
                        {
                            // Rename enabled for FAX receive with no checked entry renaming gives
                            // ("0", 22).
                            return msg.GetMessage("0", 22);
                        }
                        //通知が有効、設定が存在しない場合
                        if (mfp.FAXTSISetting.IsNoticeEnable && !noticeFlag)
                        {
                            // Notice enabled for FAX receive with no checked entry notifying gives
                            // ("0", 23).
                            return msg.GetMessage("0", 23);
                        }
                    }

                    //FAX受信トランスファ
                    List<FAXTransferSortInfo> faxTransfers = data.SortDataAccess.FAXTransferSortSetting.FAXTransferSortList;
                    // A null transfer setting skips all FAX transfer checks for the device, even
                    // when transfer sort entries exist.
                    if (faxTransfers != null && faxTransfers.Count != 0 && hasSameDeviceID(faxTransfers, mfp.DeviceID)
                        && mfp.FAXTransferSetting != null)
                    {
                        // CLIENT transfer needs the temporary folder, and SERVER needs a check
                        // folder or network details. Any other transfer type skips both checks and
                        // goes straight to the entry loop.
                        if (mfp.FAXTransferSetting.FAXTransferType == (int)EnumFAXTransferType.CLIENT)
                        {
                            if (!isExitTempFile)
                            {
                                return msg.GetMessage("0", 17);
                            }
                        }
                        else if (mfp.FAXTransferSetting.FAXTransferType == (int)EnumFAXTransferType.SERVER)
                        {
                            // In server mode a check folder is enough; only when it is empty must
                            // the network host, path and user name all be set.
                            if (string.IsNullOrEmpty(mfp.FAXTransferSetting.CheckFolder))
                            {
                                // The password is not checked. Only host, path and user name must
                                // be non-empty when no check folder is set.
                                if (string.IsNullOrEmpty(mfp.FAXTransferSetting.SMBInfo.HostName)
                                    || string.IsNullOrEmpty(mfp.FAXTransferSetting.SMBInfo.FilePath)
                                    || string.IsNullOrEmpty(mfp.FAXTransferSetting.SMBInfo.UserName))
                                {

                                    // Message ("0", 24) is returned when server mode has neither a
                                    // check folder nor complete network details.
                                    return msg.GetMessage("0", 24);
                                }
                            }
                        }
                        //改名フラグ
                        bool reNameFlag = false;
                        //通知フラグ
                        bool noticeFlag = false;
                        // Unlike box and FAX receive, transfer entries are not matched against the
                        // device's box list. Every entry for the device is checked.
                        foreach (FAXTransferSortInfo faxTransferSort in faxTransfers)
                        {
                            // Entries for other devices are skipped before the default sender
                            // test.
                            if (mfp.DeviceID != faxTransferSort.DeviceID)
                            {
                                continue;
                            }
                            //FAXTransfureの場合、FAXSenderIDが"FAX_DEFAULT"
                            if (faxTransferSort.FAXSenderID == "FAX_DEFAULT")
                            {
                                //ソートが一つでも設定されていない場合
                                if (string.IsNullOrEmpty(faxTransferSort.SortInfoID))
                                {
                                    // Only the entry with sender ID FAX_DEFAULT must have a sort.
                                    // Entries for other senders may leave it empty.
                                    return msg.GetMessage("0", 25);
                                }
                            }
                            //改名が一つでも設定されている場合
                            if (!string.IsNullOrEmpty(faxTransferSort.ReNameIDFile))
                            {
                                // Rename and notice are gathered from every transfer entry of the
                                // device, whatever its sender ID.
                                reNameFlag = true;
                            }
                            //通知が一つでも設定されている場合
                            if (!string.IsNullOrEmpty(faxTransferSort.NoticeInfoID)
                                && faxTransferSort.NoticeInfoID != "NOTICE_NON")
                            {

                                // An entry whose notice ID is NOTICE_NON does not set the flag.
                                noticeFlag = true;
                            }
                        }

                        //改名が有効、設定が存在しない場合
                        if (mfp.FAXTransferSetting.IsRenameEnable && !reNameFlag)
                        {
                            // Rename enabled for transfer with no entry renaming gives ("0", 26).
                            return msg.GetMessage("0", 26);
                        }
                        //通知が有効、設定が存在しない場合
                        if (mfp.FAXTransferSetting.IsNoticeEnable && !noticeFlag)
                        {
                            // Notice enabled for transfer with no entry notifying gives ("0", 27).
                            return msg.GetMessage("0", 27);
                        }
                    }
                }
                //その他ファイル
                OtherSortSetting otherData = data.SortDataAccess.OtherSortSetting;
                // Other-file checks run once for all devices, and an empty or null list skips them
                // entirely.
                if (otherData.OtherFileList != null && otherData.OtherFileList.Count != 0)
                {
                    //改名フラグ
                    bool reNameFlag = false;
                    //通知フラグ
                    bool noticeFlag = false;
                    // Other-file entries carry no device ID, so every entry is checked once, after
                    // all devices have passed.
                    foreach (OtherFileinfo otherFile in otherData.OtherFileList)
                    {
                        //アドレスフォルダが設定されていない場合
                        if (string.IsNullOrEmpty(otherFile.CheckFolder))
                        {
                            //ローカルフォルダ、ネットワークフォルダが設定されていない場合
                            if (string.IsNullOrEmpty(otherFile.SMBInfo.HostName) ||
                                string.IsNullOrEmpty(otherFile.SMBInfo.FilePath))
                            {
                                // With no check folder, both host and path must be set. Unlike FAX
                                // transfer, no user name is required here.
                                return msg.GetMessage("0", 28);
                            }
                        }
                        //ソートが一つでも設定されていない場合
                        if (string.IsNullOrEmpty(otherFile.SortInfoID))
                        {
                            // An entry without a sort returns ("0", 29), even when its folder
                            // settings are complete.
                            return msg.GetMessage("0", 29);
                        }
                        //改名が一つでも設定されている場合
                        if (!string.IsNullOrEmpty(otherFile.ReNameIDFile))
                        {
                            // Any one entry with a rename file satisfies the shared rename
                            // setting.
                            reNameFlag = true;
                        }
                        //通知が一つでも設定されている場合
                        if (!string.IsNullOrEmpty(otherFile.NoticeInfoID)
                            && otherFile.NoticeInfoID != "NOTICE_NON")
                        {

                            // Any one entry with a notice ID other than NOTICE_NON satisfies the
                            // shared notice setting.
                            noticeFlag = true;
                        }
                    }

                    //改名が有効、設定が存在しない場合
                    if (otherData.IsRenameEnable && !reNameFlag)
                    {
                        // The rename and notice switches come from OtherSortSetting itself, not
                        // from a device.
                        return msg.GetMessage("0", 30);
                    }
                    //通知が有効、設定が存在しない場合
                    if (otherData.IsNoticeEnable && !noticeFlag)
                    {
                        // Message ("0", 31) is the last check before null is returned.
                        return msg.GetMessage("0", 31);
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception, for example from a null setting object, is logged with its stack
                // trace before the generic message is returned.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                    (ex.StackTrace + "\r\n[メッセージ]" + ex.Message));

                // The caller cannot tell this result from a normal validation failure. Both are
                // shown the same way as a non-null message.
                return msg.GetMessage("0", 4);
            }

            // null is the only result that lets ServiceStartEvent go on to stop and start the
            // services.
            return null;
        }

        /// <summary>
        /// サービス起動・停止後に実行する画面再表示処理
        /// </summary>
        public delegate void ReDisplay();
    }
}
