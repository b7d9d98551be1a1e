/*
 * Handles connect and disconnect requests for a device panel session, extending the inherited
 * ConnectManager handling. On connect it reloads the panel settings, runs the base handling,
 * rejects unregistered applications, and builds a SessionInfo with messages in the requested
 * language. It then registers the session with the sending AnyDeviceScanManager, deletes the
 * node's category path file and starts the session watch. Connect failures are turned into an NG
 * response instead of being thrown. On disconnect it stops the watch, saves learning data and
 * panel settings when learning is enabled, and deletes the category path file again.
 */
using System;
using System.Threading;

using System.IO;

using DRADEVIO.BestControls;
using DRADEVIO.BestControls.Manager;
using DRADEVIO.BestDataModels;

using DRADEVIO.ScanMfpPanelManager.DataModels;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS;

namespace DRADEVIO.ScanMfpPanelManager.Control
{
    public class SortConnectManager : ConnectManager
    {
        /// <summary>メッセージファイルファイル名</summary>
        private const string MSG_FILENAME = "PanelManagerMessage.xml";

        /// <summary>メッセージフォルダ（En）</summary>
        private const string MSG_EN_FOLDER = "Message\\En\\";

        /// <summary>リトライ間隔</summary>
        private const int TIME_OUT = 500;

        /// <summary>リトライ数</summary>
        private const int READ_COUNT = 3;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SortConnectManager()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SortConnectManager()
        {
        }

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// connectの実行
        /// </summary>
        /// <param name="sender">
        /// 本クラスのインスタンス
        /// </param>
        /// <param name="e">
        /// connectの要求データ
        /// </param>
        public override void EventConnect(object sender, ConnectEventArgs e)
        {
            try
            {
                InternalDataControl DataControl = InternalDataControlSingleton.GetInstance();

                //  自身が保有するパネル設定データをリロードし最新化
                //  起動時に確認したものから変更されている可能性がある
                int checkCount = READ_COUNT - 1;
                // The first reload happens before the loop, so checkCount starts at READ_COUNT - 1
                // = 2, giving at most three attempts with 500 ms sleeps between them (about one
                // second worst case). The result is not checked after the loop, so connect goes on
                // even if every reload failed.
                bool reRoadResult = DataControl.PanelControlDataAccess.XmlReLoad();
                while (!reRoadResult && (checkCount > 0))
                {
                    Thread.Sleep(TIME_OUT);
                    reRoadResult = DataControl.PanelControlDataAccess.XmlReLoad();
                    checkCount--;
                }

                // The inherited connect handling runs after the reload and before the registration
                // check. Anything it throws lands in the catch blocks below.
                base.EventConnect(sender, e);

                string ap = e.Request.ApplicationRegistration.No;
                string nd = e.Request.ApplicationRegistration.Node;

                // アプリケーション情報がパネル設定データに登録済みかを確認
                if (!DataControl.IsRegistrationApplication(ap, nd))
                {
                    // ApplicationException is caught by the first catch below, which answers with
                    // error message number 1. Every other exception gets message number 5.
                    throw new ApplicationException(
                        string.Format("アプリケーション情報がありません. ApNo={0} IP Address={1}", e.Request.ApplicationRegistration.No, e.IPAddress));
                }

                // The cast requires sender to be an AnyDeviceScanManager. Otherwise the
                // InvalidCastException falls to the general catch.
                AnyDeviceScanManager anyManager = (AnyDeviceScanManager)sender;
                SessionInfo si = new SessionInfo(anyManager, e);

                // 指定された言語のメッセージファイルが存在しない場合は英語のメッセージファイルを使用する
                if (int.Parse(e.Request.Langcode) != 1 && int.Parse(e.Request.Langcode) != 2)
                {
                    // Langcode values 1 and 2 skip this block, keeping whatever MessageList the
                    // SessionInfo constructor set. A non-numeric Langcode makes int.Parse throw
                    // FormatException, handled by the general catch. Enum.Parse also accepts
                    // numeric strings with no named member. ToString then returns the digits, so
                    // the folder is normally missing and the English file is used.
                    EnumLangcode lang = (EnumLangcode)(Enum.Parse(typeof(EnumLangcode), e.Request.Langcode));
                    string filePath = AppDomain.CurrentDomain.BaseDirectory + "Message\\" + lang.ToString() + "/" + MSG_FILENAME;
                    if (File.Exists(filePath))
                    {
                        si.MessageList = DataControl.MessageOther.MessageDataLoadToSession(filePath);
                    }
                    else
                    {
                        filePath = AppDomain.CurrentDomain.BaseDirectory + MSG_EN_FOLDER + MSG_FILENAME;
                        si.MessageList = DataControl.MessageOther.MessageDataLoadToSession(filePath);
                        // The English fallback is logged at DEBUG level only. The connect still
                        // succeeds.
                        InternalDataControlSingleton.GetInstance().Output(
                            EnumApLogOutputType.DEBUG, string.Format("指定された言語のエラーメッセージファイルが存在しません。LangCode={0}", e.Request.Langcode));
                    }
                }

                // The session is added before the category path file is deleted and the watch
                // starts. If either later step throws, the session stays registered while an NG
                // response is returned.
                anyManager.AddSessionInfo(si);

                //  カテゴリーパスファイル削除
                DataControl.CategoryDataAccess.DeleteCategoryPathFile(nd);

                // The interval comes from the OpenAPI settings. EventDisconnect stops this watch.
                si.SessionWatchStart(DataControl.OpenAPISetting.SessionConfirmTimer);
            }
            catch (ApplicationException ex)
            {
                // 内部的なAPIエラーを検出。内部エラーとしてMFPに通知する。
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.WARNING, ex.Message);

                // 応答を作成。
                e.Response = new ResConnect();
                // A new response replaces any response the base handling may have set. Result and
                // error code are stored as the integer values of the enums, written as strings.
                e.Response.Result = new Result();
                e.Response.Result.ResultInfo = ((int)ResultInfoType.NG).ToString();
                e.Response.Result.ErrorInfo = new ErrorInfo();
                e.Response.Result.ErrorInfo.Code = ((int)ErrorInfoType.Error).ToString();

                InternalDataControl DataControl = InternalDataControlSingleton.GetInstance();
                // The message text is looked up in the request's language, using error screen
                // ERROR and message number 1.
                string msg = DataControl.GetMessage(EnumErrorScreenID.ERROR, 1, EnumErrorType.ERR, e.Request.Langcode);
                e.Response.Result.ErrorInfo.Description = msg;
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.WARNING, ex.Message);

                // Same NG response shape as above, but with message number 5 for unexpected
                // exceptions.
                e.Response = new ResConnect();
                e.Response.Result = new Result();
                e.Response.Result.ResultInfo = ((int)ResultInfoType.NG).ToString();
                e.Response.Result.ErrorInfo = new ErrorInfo();
                e.Response.Result.ErrorInfo.Code = ((int)ErrorInfoType.Error).ToString();

                InternalDataControl DataControl = InternalDataControlSingleton.GetInstance();
                string msg = DataControl.GetMessage(EnumErrorScreenID.ERROR, 5, EnumErrorType.ERR, e.Request.Langcode);
                e.Response.Result.ErrorInfo.Description = msg;
            }
        }

        /// <summary>
        /// disconnectの実行
        /// </summary>
        /// <param name="sender">
        /// 本クラスのインスタンス
        /// </param>
        /// <param name="e">
        /// disconnectの要求データ
        /// </param>
        /// <param name="session">
        /// disconnectのアプリケーションのセッション情報
        /// </param>
        public override void EventDisconnect(object sender, DisconnectEventArgs e, SessionInfo session)
        {
            try
            {
                base.EventDisconnect(sender, e, session);
                // The base disconnect runs first, and the watch is stopped only if it returns
                // normally.
                session.SessionWatchStop();

                InternalDataControl DataControl = InternalDataControlSingleton.GetInstance();

                // カテゴリ利用学習ファイルの保存
                if (DataControl.IsCategory() && DataControl.SortDataAccess.GetIsStudyFunction())
                {
                    // One learning file is kept per scan sort info ID. For example, an ID "A1" is
                    // saved as STUDY folder + "/A1_CategoryStudy.xml" under the application base
                    // directory.
                    string CategoryStafyFilePath = AppDomain.CurrentDomain.BaseDirectory
                                + DRADEVIO.SortDataModels.EnumFolderName.STUDY
                                + "/"
                                + DataControl.SortDataAccess.GetScanSortInfoId(DataControl.PanelControlDataAccess.GetDeviceID(session.DeviceID))
                                + "_CategoryStudy.xml";
                    DataControl.CategoryStudyDataAccess.Save(CategoryStafyFilePath);
                }

                // パネル設定ファイルの保存
                string ap = session.ApRegistrationInfo.No;
                string nd = session.ApRegistrationInfo.Node;
                string PanelSettingFilePath = "";
                // 利用学習が有効な場合は保存
                DRADEVIO.SortDataModels.Panel.MFPInfo mfpinfo = DataControl.PanelControlDataAccess.GetMFPInfo(ap, nd);
                // Panel settings are saved only when the MFP info for this application and node
                // has learning enabled. Otherwise PanelSettingFilePath stays empty and unused.
                if (mfpinfo.IsStudyFunction)
                {
                    PanelSettingFilePath = AppDomain.CurrentDomain.BaseDirectory
                            + DRADEVIO.SortDataModels.EnumFolderName.SETTING
                            + "/PanelSetting.xml";
                    // Same retry pattern as the reload on connect: up to three saves, 500 ms
                    // apart, with the final result ignored.
                    bool checkResult = DataControl.PanelControlDataAccess.PanelDataSave(PanelSettingFilePath);
                    int checkCount = READ_COUNT - 1;
                    while (!checkResult && (checkCount > 0))
                    {
                        Thread.Sleep(TIME_OUT);
                        checkResult = DataControl.PanelControlDataAccess.PanelDataSave(PanelSettingFilePath);
                        checkCount--;
                    }
                }

                //  カテゴリーパスファイル削除
                DataControl.CategoryDataAccess.DeleteCategoryPathFile(nd);
            }
            catch (Exception ex)
            {
                // The original exception is rethrown as a plain Exception carrying only its
                // message. Callers therefore lose the original type and stack trace.
                throw new Exception(ex.Message);
            }
        }
    }
}
