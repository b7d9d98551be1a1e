/*
 * Serves a scanning device's panel requests for a folder-sorting workflow: it builds screens,
 * fills their list data, and checks the final settings. A get-screen event goes through
 * SearchScreen and SearchScreenScanD. A first event opens a category screen or a job ticket
 * screen. A later selection goes through GetNextScreen, which goes one folder level deeper, moves
 * on to job tickets, or opens a custom setting screen. Category buttons come from listing the
 * subfolders of a configured root, over a local directory, SMB or FTP, in GetSortFolders and
 * CheckSortFolder. Every built screen and category entry is stored in the session, so later data
 * and confirm requests can find it by ID. Confirmation checks the chosen folder again, limits the
 * length of custom strings, writes a category path file and updates the study counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DRADEVIO.BestControls.Manager;
using DRADEVIO.BestControls;
using DRADEVIO.BestDataModels;
using DRADEVIO.BestDataModels.PanelScreen;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.EventInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ResultNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ValueListListNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS;
using DRADEVIO.ScanMfpPanelManager.DataModels;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Panel;
using CategoryData = DRADEVIO.BestDataModels.CategoryData;
using JobTicketData = DRADEVIO.BestDataModels.JobTicketData;
using ValueList = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ValueListListNS.ValueList;

namespace DRADEVIO.ScanMfpPanelManager.Control
{
    /// <summary>
    /// Sortアプリケーション固有の処理を委譲するクラス
    /// </summary>
    public class SortScreenManager : ScreenManager
    {
        #region #プロパテイ
        #endregion

        #region #プリベートフィールド

        /// <summary>
        /// スレッドの動作を制御するオブジェクト
        /// </summary>
        private static readonly object m_SMBLockObject = new object();

        /// <summary> 匿名ユーザ名 </summary>
        private const string FTP_ANONUSER = "anonymous";
        /// <summary> 匿名ユーザのパスワード </summary>
        private const string FTP_ANONPASS = "anonymous@";

        /// <summary>
        /// カテゴリの最大パス長
        /// </summary>
        private const int CATEGORY_MAX_NAME = 64;

        /// <summary>
        /// カテゴリ数の最大数
        /// </summary>
        private const int CATEGORY_MAX_NUM = 99;

        /// <summary>
        /// カテゴリと任意文字列の最大文字数
        /// </summary>
        private const int ANYSTRING_MAX_LENGTH = 61;

        /// <summary>仕分けフォルダの最大階層数</summary>
        private const int CATEGORY_MAX_LAYER = 9;

        #endregion #フィールド

        #region #コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SortScreenManager()
            : base()
        {
            //何も処理を行わない
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~SortScreenManager()
        {
            //何も処理を行わない
        }

        #endregion #コンストラクタ

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        public override void Dispose()
        {
        }

        #region #パブリックメソッド

        /// <summary>
        /// 画面取得要求に対する応答の作成陳効理を行います。
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">SC通知引数</param>
        /// <param name="session">セッション情報</param>
        public override void EventGetScreen(object sender, GetScreenEventArgs e, SessionInfo session)
        {
            // Only ApplicationException is caught here, and it is rethrown as a new
            // ApplicationException that carries just the message. Other exception types pass
            // through unchanged. On both paths the session watch stopped below is not restarted.
            try
            {
                // The session watch stays stopped while the screen is built. It is started again
                // only after a response has been set.
                session.SessionWatchStop();

                ResGetScreen resGetScreen = new ResGetScreen();
                Result result = new Result();

                // 内部データ制御のインスタンスを取得
                InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

                //スクリーンを検索する
                ScreenAbstract nextScreen = this.SearchScreen(session, e);

                // A null screen can come with an error response that GetSortFolders has already
                // put into e (for example, a folder that cannot be reached). The else branch
                // leaves that response as it is and fills in a generic one only when nothing was
                // set.
                if (nextScreen != null)
                {
                    resGetScreen.Screen = nextScreen.CreateScreen();
                    result.ResultInfo = ((int)RESULTINFO.SUCCESS).ToString();
                    resGetScreen.Result = result;
                    e.Response = resGetScreen;
                }
                else if (nextScreen == null && e.Response == null)
                {
                    // This generic failure reply uses error message number 2. It is also what the
                    // device gets for an unsupported event type or a non-ScanToD application,
                    // because SearchScreen returns null in those cases without setting a response.
                    e.Response = new ResGetScreen();
                    e.Response.Result = new Result();
                    e.Response.Result.ResultInfo = ((int)RESULTINFO.ERROR).ToString();
                    e.Response.Result.ErrorInfo = new ErrorInfo();
                    e.Response.Result.ErrorInfo.Code = ((int)DEVICECODE.FAIL).ToString();
                    string errorMessage = internalDataControl.GetMessage(
                        EnumErrorScreenID.ERROR, 2,
                        EnumErrorType.ERR, session);

                    e.Response.Result.ErrorInfo.Description = errorMessage;
                }

                // The watch restarts with the configured confirm timer only on this normal path.
                session.SessionWatchStart(internalDataControl.OpenAPISetting.SessionConfirmTimer);
            }
            catch (System.ApplicationException exc)
            {
                // The new exception keeps only the message text, so the original stack trace does
                // not travel with it.
                throw new System.ApplicationException(exc.Message);
            }
        }

        /// <summary>
        /// スクリーンデータ取得要求に対する応答の作成処理を行います。
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">SC通知引数</param>
        /// <param name="session">セッション情報</param>
        public override void EventGetData(object sender, GetDataEventArgs e, SessionInfo session)
        {
            // The outer catch only logs. Any failure that is not an ApplicationException leaves
            // e.Response as it was before the call.
            try
            {
                // Monitoring stops for the duration of the request and is restarted only on the
                // success path at the end of the inner try.
                session.SessionWatchStop();

                ResGetData resGetData = new ResGetData();
                Result result = new Result();
                resGetData.Result = result;
                AnyDeviceScanManager scanManager = (AnyDeviceScanManager)sender;

                // 内部データ制御のインスタンスを取得
                InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

                //セッション情報からスクリーンを取得する
                ScreenAbstract screen = session.GetScreen(e.Request.Screen.ID);
                // The inner catch turns ApplicationException (thrown below for unsupported screen
                // types) into an error reply with message 3. Exceptions of other types skip this
                // catch and reach the outer one.
                try
                {
                    // The screen was stored in the session when it was created, so its Type
                    // decides which list the reply carries. A screen ID the session does not hold
                    // gives a null screen, and the resulting exception only reaches the outer
                    // catch.
                    switch (screen.Type)
                    {
                        // Job ticket lists are paged: the device asks for Length items starting at
                        // Start.
                        case EnumScreenType.JOBTICKET:

                            // JobTicketデータ取得処理
                            int start = Convert.ToInt32(e.Request.ObtainCondition.Start);
                            // Convert.ToInt32 turns a null string into 0. A non-numeric string
                            // throws FormatException, which only the outer catch handles.
                            int length = Convert.ToInt32(e.Request.ObtainCondition.Length);
                            resGetData.JobTicketData = ((JobTicketScreen)screen).CreateJobTicketData(start, length);
                            resGetData.Type = ((int)TYPE.ACTION).ToString();

                            CategoryDataAccess csd = new CategoryDataAccess();

                            break;

                        // Custom setting screens are not served through this path. The throw lands
                        // in the inner catch and becomes an error reply.
                        case EnumScreenType.CUSTOMSETTING:
                            // 直接指定の場合は動作できません。
                            throw new System.ApplicationException(
                                string.Format("EventGetData : 未サポート画面タイプ type={0}", screen.Type));

                        // Category screens return their button list as ITEM data.
                        case EnumScreenType.CATEGORY: // ユーザー追加
                            resGetData.CategoryList = ((CategoryScreen)screen).CreateCategoryList();
                            resGetData.Type = ((int)TYPE.ITEM).ToString();
                            break;
                        // CHANGEDEF screens are the CustomSettingScreen objects built by
                        // CreateCustomSettingScreen, and they return their controls as SETTING
                        // data.
                        case EnumScreenType.CHANGEDEF: // ユーザー追加
                            resGetData.ControlList = ((CustomSettingScreen)screen).CreateControlList();
                            resGetData.Type = ((int)TYPE.SETTING).ToString();
                            break;

                        // Any other screen type is refused in the same way as CUSTOMSETTING.
                        default:
                            throw new System.ApplicationException(
                                string.Format("EventGetData : 未サポート画面タイプ type={0}", screen.Type));
                    }

                    // Success is marked only after one of the cases has filled resGetData.
                    result.ResultInfo = ((int)RESULTINFO.SUCCESS).ToString();
                    e.Response = resGetData;

                    // Restarting here means the error reply built in the catch below leaves the
                    // session watch stopped.
                    session.SessionWatchStart(internalDataControl.OpenAPISetting.SessionConfirmTimer);

                }
                catch (ApplicationException ae)
                {
                    //エラーメッセージをログに出力する
                    InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                        string.Format("[StackTrace] {0} [Message] {1}", ae.StackTrace, ae.Message));
                    // The reply object is built anew, so partial data from the failed case is not
                    // sent.
                    e.Response = new ResGetData();
                    e.Response.Result = new Result();
                    e.Response.Result.ResultInfo = ((int)RESULTINFO.ERROR).ToString();
                    e.Response.Result.ErrorInfo = new ErrorInfo();
                    e.Response.Result.ErrorInfo.Code = ((int)DEVICECODE.FAIL).ToString();
                    string errorMessage = internalDataControl.GetMessage(
                        EnumErrorScreenID.ERROR, 3,
                        EnumErrorType.ERR, session);
                    e.Response.Result.ErrorInfo.Description = errorMessage;
                }
            }
            catch (Exception ex)
            {
                //エラーメッセージをログに出力する
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                    string.Format("[StackTrace] {0} [Message] {1}", ex.StackTrace, ex.Message));
            }
        }

        /// <summary>
        /// 設定値確認要求に対する応答の作成処理を行います。
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">SC通知引数</param>
        /// <param name="session">セッション情報</param>
        public override void EventConfirmSetting(object sender, ConfirmSettingEventArgs e, SessionInfo session)
        {
            // bRet receives the results of the path file save and the use-button study update.
            // When either is false, an exception is thrown.
            bool bRet = false;          // 戻り値
            string strErrMsg = "";      // エラーログに出力するメッセージ
            // The success reply is prepared up front, but it is assigned to e.Response only after
            // every check and write below has passed.
            ResConfirmSetting resConfirmSetting = new ResConfirmSetting();
            resConfirmSetting.Result = new Result();

            // Any exception in this block, including those thrown for failed saves, is logged, and
            // e.Response is set to null.
            try
            {
                // 処理中はセッション情報の監視を中止する
                session.SessionWatchStop();

                // The base class handling runs first. The sort-specific checks follow it.
                base.EventConfirmSetting(sender, e, session);

                // 内部データ制御のインスタンスを取得
                InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();
                // 仕分け情報ID
                string sortInfoID = "";

                //================================
                // 低機能端末かどうかチェック
                //================================
                if (internalDataControl.SortDataAccess.ScanSortSetting.ScanSortDisplay == (int)EnumScanSortDisplay.LowFunctionDevice)
                {
                    // On low-function devices the sort info ID comes from the device's
                    // registration. It is not taken from the user's choice.
                    sortInfoID = internalDataControl.SortDataAccess.GetScanSortInfoId(internalDataControl.PanelControlDataAccess.GetDeviceID(session.DeviceID));
                }
                else if (internalDataControl.SortDataAccess.ScanSortSetting.ScanSortDisplay == (int)EnumScanSortDisplay.Alititude)
                {
                    //JobTicketIDからボタンデータを取得　仕分け情報IDを取得
                    //仕分けデータを更新
                    JobTicketData jobTicketData = (JobTicketData)session.JobTicketData[e.Request.JobTicket.ID];
                    //ユーザが使用用途ボタンから選択した値は、IDではなくName
                    UseButton button = internalDataControl.PanelControlDataAccess.GetUseButton(jobTicketData.Name);
                    // In the other display mode, the job ticket the user picked is looked up by
                    // name as a use button, and that button supplies the sort info ID. If neither
                    // display mode matches, sortInfoID stays empty and is passed on as it is.
                    sortInfoID = button.SortInfoID;
                }

                //================================
                // パス情報の取得
                //================================
                int protocolType = internalDataControl.SortDataAccess.GetProtocolType(sortInfoID);
                // The root folder configured for this sort info ID is the base that the selected
                // category path is joined to.
                string category_path = internalDataControl.SortDataAccess.GetRootPath(sortInfoID);

                // This is the relative folder path of the category node the user finally selected.
                string _CategoryPath = internalDataControl.CategoryDataAccess.GetCategoryPath(e.Request.CategoryNode, session);
                // The credential and flag defaults stay in place for local directories, which need
                // none.
                string userName = "";
                string password = "";
                bool isanony = false;
                bool ispassive = false;
                string strMsg = "";

                // 機器情報を取得
                string siwakeFolder = Path.Combine(category_path, _CategoryPath);

                // For SMB, the folder keeps Windows separators, and the stored account is used to
                // connect.
                if (protocolType == (int)EnumProtocolType.SMB)
                {
                    SMBInfo smbInfo = internalDataControl.SortDataAccess.GetSMBInfo(sortInfoID);
                    userName = smbInfo.UserName;
                    password = smbInfo.Password;
                }
                else if (protocolType == (int)EnumProtocolType.FTP)
                {
                    // FTP情報を取得
                    FTPInfo ftpInfo = internalDataControl.SortDataAccess.GetFTPInfo(sortInfoID);
                    // FTP also carries the anonymous and passive flags. CheckSortFolder uses them
                    // to pick the login and the transfer mode.
                    userName = ftpInfo.UserName;
                    password = ftpInfo.Password;
                    isanony = ftpInfo.IsAnonymous;
                    ispassive = ftpInfo.IsPassive;

                    // Path.Combine joins with a backslash, so FTP paths are normalised to forward
                    // slashes. For example, root "host/dir" and category "A\B" give
                    // "host/dir\A\B", which becomes "host/dir/A/B".
                    siwakeFolder = Path.Combine(category_path, _CategoryPath).Replace('\\', '/');
                }

                // The password is never written to the log, only a fixed mask.
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                         string.Format("CheckSortFolder siwakeFolder={0}, protocolType={1}, strUser={2}, strPass={3}", siwakeFolder, protocolType, userName, "********"));


                // 選択したフォルダの存在チェック
                CheckSortFolder(siwakeFolder, protocolType, session, userName, password, isanony, ispassive, ref strMsg);
                // CheckSortFolder sets strMsg to null whenever the folder can be read. Only the
                // message matters here, because the returned folder list is discarded. A non-null
                // strMsg is the formatted access or not-found message.
                if (strMsg != null)
                {
                    // This folder error reply returns early and does not restart the session
                    // watch.
                    e.Response = new ResConfirmSetting();
                    e.Response.Result = new Result();
                    e.Response.Result.ResultInfo = ((int)RESULTINFO.ERROR).ToString();
                    e.Response.Result.ErrorInfo = new ErrorInfo();
                    e.Response.Result.ErrorInfo.Code = ((int)DEVICECODE.FAIL).ToString();
                    string errorMessage = strMsg;

                    e.Response.Result.ErrorInfo.Description = errorMessage;
                    return;
                }

                //================================
                // カスタム設定値チャックを行う
                //================================
                if (!CheckCustomValue(e))
                {
                    // A custom string longer than the limit fails the whole confirmation with
                    // message 7, and nothing is written.
                    e.Response = new ResConfirmSetting();
                    e.Response.Result = new Result();
                    e.Response.Result.ResultInfo = ((int)RESULTINFO.ERROR).ToString();
                    e.Response.Result.ErrorInfo = new ErrorInfo();
                    e.Response.Result.ErrorInfo.Code = ((int)DEVICECODE.FAIL).ToString();
                    string errorMessage = internalDataControl.GetMessage(
                        EnumErrorScreenID.ERROR, 7,
                        EnumErrorType.ERR, session);
                    e.Response.Result.ErrorInfo.Description = errorMessage;
                }
                else
                {
                    //================================
                    // パス情報ファイルを出力する
                    //================================
                    bRet = this.SaveCategoryPathFile(e, session);
                    // A failed path file write becomes an exception. The outer catch then sends a
                    // null response.
                    if (!bRet)
                    {
                        // 出力に失敗した場合

                        strErrMsg = string.Format("Categoryパス情報ファイルの出力に失敗しました。");

                        throw new ApplicationException(strErrMsg);
                    }

                    // The device's registration number and node select the MFP settings, including
                    // whether use-button learning is on.
                    string registNo = session.ApRegistrationInfo.No;
                    string node = session.ApRegistrationInfo.Node;
                    MFPInfo mfpInfo = internalDataControl.PanelControlDataAccess.GetMFPInfo(registNo, node);
                    //使用用途の学習結果を更新
                    if (mfpInfo.IsStudyFunction)
                    {
                        // The use-button study count is updated for the selected job ticket. A
                        // false result aborts the request through the outer catch.
                        bRet = internalDataControl.UpdateUseButtonStudyData(e.Request.JobTicket.ID, session);
                        if (!bRet)
                        {
                            // 出力に失敗した場合
                            strErrMsg = string.Format("使用用途学習データのアップデートに失敗しました。");

                            throw new ApplicationException(strErrMsg);
                        }
                    }

                    //カテゴリの学習結果を更新
                    if (internalDataControl.IsCategory() && (internalDataControl.SortDataAccess.GetIsStudyFunction()))
                    {
                        // Category learning runs only in category mode with learning enabled, and
                        // nothing checks whether it succeeded.
                        UpdataCategoryStudyData(e.Request.CategoryNode, session);
                    }

                    // 正常終了
                    resConfirmSetting.Result.ResultInfo = ((int)RESULTINFO.SUCCESS).ToString();
                    // The reply prepared at the top is sent only after every step above has
                    // passed.
                    e.Response = resConfirmSetting;

                    // The session watch restarts only after a successful confirmation.
                    session.SessionWatchStart(internalDataControl.OpenAPISetting.SessionConfirmTimer);
                }
            }
            catch (Exception exc)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                    string.Format("[StackTrace] {0} [Message] {1}", exc.StackTrace, exc.Message));
                // A null response is what the device receives after any exception in this handler.
                e.Response = null;
            }
        }

        /// <summary>
        /// 仕分けについて、学習機能
        /// </summary>
        /// <param name="CategoryNode"></param>
        /// <param name="session"></param>
        public void UpdataCategoryStudyData(string CategoryNode, SessionInfo session)
        {
            // Every segment of the selected category path is recorded under its depth and its
            // parent path, which gives a count of how often each folder is chosen at each level.
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();
            char[] spr = {'\\'};
            string _CategoryPath = internalDataControl.CategoryDataAccess.GetCategoryPath(CategoryNode, session);
            // The split is on backslashes, so a trailing separator gives an empty last segment.
            // That segment is skipped below.
            string[] _subPath = _CategoryPath.Split(spr);
            int i = 1;
            string nextPath = "";
            // Example: "A\B\C\" is recorded as (1, "", "A"), (2, "A", "B") and (3, "A\B", "C").
            // The empty segment does not advance the depth.
            foreach (string str in  _subPath)
            {
                if (str != "" && str != null)
                {
                    // A segment already recorded under the same depth and parent is counted up.
                    // Otherwise a new record is added.
                    if (internalDataControl.CategoryStudyDataAccess.IsMatchCategoryStudyData(i, nextPath, str))
                    {
                        internalDataControl.CategoryStudyDataAccess.CategoryStudyDataCountUp(i, nextPath, str);
                    }
                    else
                    {
                        internalDataControl.CategoryStudyDataAccess.AddCategoryStudyData(i, nextPath, str);
                    }
                    // The parent key grows with Path.Combine, so deeper parents are joined with
                    // backslashes, matching the split separator.
                    nextPath = Path.Combine(nextPath, str);
                    i++;
                }
            }
        }
        /// <summary>
        /// 仕分けについて、学習機能
        /// </summary>
        /// <param name="e"></param>
        /// <param name="session"></param>
        public void UpdataJobTicketStudyData(ConfirmSettingEventArgs e, SessionInfo session)
        {
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();
            // The result of the update is not checked here, unlike in EventConfirmSetting.
            internalDataControl.UpdateUseButtonStudyData(e.Request.JobTicket.ID, session);
        }
        #endregion #パブリックメソッド

        #region #プロテクトメソッド

        /// <summary>
        /// スクリーンを検索します。
        /// </summary>
        /// <param name="session">セッションオブジェクト</param>
        /// <param name="e">SC通知引数</param>
        /// <returns>指定されたスクリーン属性値に対応したスクリーンオブジェクト</returns>
        protected override ScreenAbstract SearchScreen(SessionInfo session, GetScreenEventArgs e)
        {
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            // Only the ScanToD application type gets screens. Any other type returns null, and
            // EventGetScreen answers that with a generic error.
            if (internalDataControl.GetApplicationType(session.ApRegistrationInfo) == EnumApplicationType.ScanToD)
            {
                return this.SearchScreenScanD(session, e);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ScanToD用スクリーン検索を行います。
        /// </summary>
        /// <param name="session">セッションオブジェクト</param>
        /// <param name="e">SC通知引数</param>
        /// <returns>スクリーンオブジェクト</returns>
        protected override ScreenAbstract SearchScreenScanD(SessionInfo session, GetScreenEventArgs e)
        {
            // The screen stays null for Cancel and for unknown event types. These are only logged.
            ScreenAbstract nextScreen = null;
            //イベント属性値を確認する
            EnumGetScreenEventInfoType eventType =
                (EnumGetScreenEventInfoType)Int32.Parse(e.Request.EventInfo.Type);

            // 内部データ制御のインスタンスを取得
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            // The event type comes from Int32.Parse, which throws on a non-numeric value.
            // EventGetScreen does not catch that exception type.
            switch (eventType)
            {
                //PANEL使用用途選択後のコントロールを表示から選択した場合
                case EnumGetScreenEventInfoType.On:

                    // An On event is a selection made on a screen the session already holds, so
                    // the next screen is derived from that screen and the selected item.
                    nextScreen = this.GetNextScreen(session, e);
                    if (nextScreen != null)
                    {
                        // セッション情報に作成したスクリーンを追加する
                        session.AddScreen(nextScreen);
                    }

                    break;

                //PANEL運用用途選択後のコントロール非表示から選択した場合
                case EnumGetScreenEventInfoType.Off:
                    //使用用途選択生成からコントロール
                    if (internalDataControl.IsCategory())
                    {
                        // An Off event opens the first screen. In category mode the root folder's
                        // subfolders are tried first.
                        nextScreen = CreateCategoryScreen(session, e);//カテゴリスクリーンの作成

                        // The job ticket screen is used as a fallback only when no category screen
                        // was built and no error reply was set. A folder error therefore reaches
                        // the device instead of being hidden by the job ticket list.
                        if (e.Response == null && nextScreen == null)
                        {
                            nextScreen = this.CreateJobTicketScreen(session, e.Request.EventInfo);
                        }
                    }
                    else
                    {
                        // Without category mode, the flow starts directly with the job ticket
                        // list.
                        nextScreen = this.CreateJobTicketScreen(session, e.Request.EventInfo);
                    }
                    // Storing the screen lets later get-data and get-screen events find it by its
                    // ID.
                    if (nextScreen != null)
                    {
                        // セッション情報に作成したスクリーンを追加する
                        session.AddScreen(nextScreen);
                    }

                    break;

                //コントロールの選択が解除された
                case EnumGetScreenEventInfoType.Cancel:
                    //エラーメッセージをログに出力する
                    InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                        "SearchScreenScanD : [メッセージ]未サポートイベント種別 eventType = " + eventType);
                    // A cancelled selection gets no screen, so EventGetScreen sends its generic
                    // error unless a response is already set.
                    break;

                //その他未サポート
                default:
                    //エラーメッセージをログに出力する
                    InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                        "SearchScreenScanD : [メッセージ]未サポートイベント種別 eventType = " + eventType);
                    // Unknown event types are treated the same way as Cancel.
                    break;
            }

            // The result may be null, and the caller reads that together with e.Response.
            return nextScreen;



        }

        #endregion #プロテクトメソッド

        #region #プリベートメソッド

        /// <summary>
        /// カテゴリスクリーンの作成を行います。
        /// </summary>
        /// <param name="session">セッションオブジェクト</param>
        /// <param name="e">SC通知引数</param>
        /// <returns>カテゴリスクリーンオブジェクト</returns>
        public override CategoryScreen CreateCategoryScreen(SessionInfo session, GetScreenEventArgs e)
        {
            // 内部データ制御のインスタンスを取得
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            //機器予約IDを取得
            string sortInfoID = internalDataControl.SortDataAccess.GetScanSortInfoId(internalDataControl.PanelControlDataAccess.GetDeviceID(session.DeviceID));
            //仕分け情報IDからパスを取得
            string category_path = internalDataControl.SortDataAccess.GetRootPath(sortInfoID);


            // The root folder is shown as layer 1 with source "00", which gives the screen ID
            // "CAT_01_00". Deeper layers are built from it through GetNextScreen.
            CategoryScreen categoryScreen = (CategoryScreen)CreateDirCategoryScreen(1, "00", category_path, session, e);

            return categoryScreen;
        }

        /// <summary>
        /// 仕分け用にディレクトリを作成する
        /// </summary>
        /// <param name="sortFolder"></param>
        /// <param name="session"></param>
        /// <returns></returns>
        private string[] GetSortFolders(SortDataAccess sortDataAccess, string folder, SessionInfo session, GetScreenEventArgs e)
        {
            // 内部データ制御のインスタンスを取得
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            //機器予約IDを取得
            string sortInfoID = sortDataAccess.GetScanSortInfoId(internalDataControl.PanelControlDataAccess.GetDeviceID(session.DeviceID));

            //================================
            // プロトコルタイプに分けて、
            // Networkパス情報ファイルからフォルダリストを取得する。
            //================================
            int protocolType = sortDataAccess.GetProtocolType(sortInfoID);
            // The list stays null when the folder check fails, and callers treat that as "no
            // category screen".
            string[] sortFolderList = null;

            // 機器情報を取得
            string userName = "";
            // Local directories need no credentials, so the defaults are kept for them.
            string password = "";
            bool isanony = false;
            bool ispassive = false;
            string strMsg = "";

            // Only SMB and FTP have stored credentials. Other protocol values go straight to
            // CheckSortFolder with empty values.
            if (protocolType == (int)EnumProtocolType.SMB)
            {
                //SMB情報を取得
                SMBInfo smbInfo = sortDataAccess.GetSMBInfo(sortInfoID);
                userName = smbInfo.UserName;
                password = smbInfo.Password;
            }
            else if (protocolType == (int)EnumProtocolType.FTP)
            {
                // FTP情報を取得
                FTPInfo ftpInfo = sortDataAccess.GetFTPInfo(sortInfoID);
                userName = ftpInfo.UserName;
                password = ftpInfo.Password;
                isanony = ftpInfo.IsAnonymous;
                ispassive = ftpInfo.IsPassive;
            }
            // Only the masked password is logged.
            InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                    string.Format("GetSortFolders folder={0}, protocolType={1}, strUser={2}, strPass={3}", folder, protocolType, userName, "********"));

            // The same check serves two purposes: listing the subfolders and reporting an
            // unreachable folder.
            sortFolderList = CheckSortFolder(folder, protocolType, session, userName, password, isanony, ispassive, ref strMsg);
            // The error is written straight into the get-screen reply. Callers see a null list and
            // keep this response, because they check e.Response before falling back.
            if (strMsg != null)
            {
                // This reply uses the folder message from CheckSortFolder instead of a generic
                // message.
                e.Response = new ResGetScreen();
                e.Response.Result = new Result();
                e.Response.Result.ResultInfo = ((int)RESULTINFO.ERROR).ToString();
                e.Response.Result.ErrorInfo = new ErrorInfo();
                e.Response.Result.ErrorInfo.Code = ((int)DEVICECODE.FAIL).ToString();
                string errorMessage = strMsg;
                e.Response.Result.ErrorInfo.Description = errorMessage;
            }

            // A null list can also come back with no error, for example when the FTP listing
            // returns null.
            return sortFolderList;
        }
        /// <summary>
        /// フォルダの存在を確認する
        /// </summary>
        /// <param name="strSortFolder"></param>
        /// <param name="session"></param>
        /// <returns></returns>
        private string[] CheckSortFolder(string strSortFolder, int protocolType, SessionInfo session,
            string strUser, string strPass, 
            bool isAnony, bool isPasive,ref string strMsg)
        {
            // The list stays null on any failure, so callers need not check strMsg to know that no
            // folders were read.
            string[] retList = null;

            // 内部データ制御のインスタンスを取得
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            // Each branch sets strMsg to null on success or to a formatted message on a handled
            // failure. The default branch also sets it to null and returns no list.
            switch (protocolType)
            {
                case (int)EnumProtocolType.LOCAL_DIR:
                    //////************ローカルの場合は検索をする**************//

                    try
                    {
                        // A separator is appended so that the returned paths start with the root
                        // followed by a backslash. An empty folder string makes Substring throw
                        // ArgumentOutOfRangeException, which neither catch below handles.
                        if (strSortFolder.Substring(strSortFolder.Length - 1) != @"\")
                        {
                            strSortFolder = strSortFolder + @"\";
                        }
                        // When hidden folders are to be shown, every subdirectory is returned
                        // without further checks.
                        if (internalDataControl.SortDataAccess.CheckIsDisplayHideFolder())
                        {
                            retList = Directory.GetDirectories(strSortFolder);
                        }
                        else
                        {//隠しフォルダの判定を行う。
                            // Otherwise each subdirectory's attributes are read one by one, and
                            // hidden entries are dropped.
                            string[] tmpList = Directory.GetDirectories(strSortFolder);


                            ArrayList regList = new ArrayList();
                            for (int i = 0; i < tmpList.Length; i++)
                            {
                                string _path = tmpList[i];
                                // A path whose last character is a full-width space gets a
                                // directory separator appended before its attributes are read. The
                                // unmodified path is the one that is kept.
                                if (_path.Substring(_path.Length-1) == "　")
                                {
                                    _path = _path + System.IO.Path.DirectorySeparatorChar;
                                }
                                FileAttributes attr = File.GetAttributes(_path);

                                // Only folders without the Hidden attribute become category
                                // buttons.
                                if ((attr & FileAttributes.Hidden) != FileAttributes.Hidden)
                                {
                                    regList.Add(tmpList[i].ToString());
                                }

                            }

                            // The untyped ArrayList is copied into a string array of the kept
                            // paths.
                            retList = (string[])regList.ToArray(typeof(string));
                        }
                        // null marks success for the caller.
                        strMsg = null;
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        // Access denied gives message 8, formatted with the folder path (in
                        // forward slashes) as argument 0 and a line break as argument 1.
                        string errorMessage = internalDataControl.GetMessage(
                            EnumErrorScreenID.ERROR, 8,
                            EnumErrorType.ERR, session);

                        strSortFolder = strSortFolder.Replace('\\', '/');
                        strMsg = string.Format(errorMessage, strSortFolder,"\r\n");
                        //エラーメッセージをログに出力する
                        InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                            string.Format("[StackTrace] {0} [Message] {1}", ex.StackTrace, ex.Message));
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        //失敗時
                        string errorMessage = internalDataControl.GetMessage(
                            EnumErrorScreenID.ERROR, 6,
                            EnumErrorType.ERR, session);

                        // A folder that is not found gives message 6, formatted in the same way.
                        strSortFolder = strSortFolder.Replace('\\', '/');
                        strMsg = string.Format(errorMessage, strSortFolder, "\r\n");
                        //エラーメッセージをログに出力する
                        InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                            string.Format("[StackTrace] {0} [Message] {1}", ex.StackTrace, ex.Message));
                    }

                    // Other IO exceptions from the local branch are not caught here and propagate
                    // to the caller.
                    break;

                // SMB shares are connected with the stored account first, then listed through the
                // normal Directory API.
                case (int)EnumProtocolType.SMB:
                    //////************SMBの場合は機器予約情報から接続情報を取得し、検索**************//

                    SMBClient smb = new SMBClient();

                    // The connect, list and disconnect steps all run under the static lock, so
                    // only one SMB connection sequence runs at a time, across all instances of
                    // this class.
                    try
                    {
                        // 内部変数の保護のため、排他制御を開始する。
                        lock (m_SMBLockObject)
                        {
                            // The trailing backslash is added before connecting, so the same path
                            // string is used for connecting, listing and disconnecting.
                            if (strSortFolder.Substring(strSortFolder.Length - 1) != @"\")
                            {
                                strSortFolder = strSortFolder + @"\";
                            }
                            // The connection must exist before Directory.GetDirectories can read
                            // the share with these credentials.
                            smb.ConnectDisk(strSortFolder, strUser, strPass);
                            if (internalDataControl.SortDataAccess.CheckIsDisplayHideFolder())
                            {
                                retList = Directory.GetDirectories(strSortFolder);
                            }
                            else
                            {//隠しフォルダの判定を行う。
                                ArrayList regList = new ArrayList();

                                string[] tmpList = Directory.GetDirectories(strSortFolder);

                                for (int i = 0; i < tmpList.Length; i++)
                                {
                                    string _path = tmpList[i];
                                    // As in the local branch, a name ending in a full-width space
                                    // gets a separator before its attributes are read.
                                    if (_path.Substring(_path.Length - 1) == "　")
                                    {
                                        _path = _path + System.IO.Path.DirectorySeparatorChar;
                                    }
                                    FileAttributes attr = File.GetAttributes(_path);

                                    if ((attr & FileAttributes.Hidden) != FileAttributes.Hidden)
                                    {
                                        regList.Add(tmpList[i].ToString());
                                    }
                                }

                                retList = (string[])regList.ToArray(typeof(string));
                            }
                            // The share is disconnected after listing, and success is signalled
                            // only after that.
                            smb.DisConnectDisk(strSortFolder, false);
                            strMsg = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any SMB failure, whether in connecting, listing or attributes, is
                        // reported with message 9.
                        string errorMessage = internalDataControl.GetMessage(
                            EnumErrorScreenID.ERROR, 9,
                            EnumErrorType.ERR, session);


                        strSortFolder = strSortFolder.Replace('\\', '/');

                        strMsg = string.Format(errorMessage, strSortFolder, "\r\n");
                        //エラーメッセージをログに出力する
                        InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                            string.Format("[StackTrace] {0} [Message] {1}", ex.StackTrace, ex.Message));
                    }

                    break;

                // FTP listing uses its own client and does not use the Directory API.
                case (int)EnumProtocolType.FTP:
                    //////************FTPの場合は機器予約情報から接続情報を取得し、検索**************//

                    FTPClient ftp;
                    // The anonymous flag overrides the stored account with the fixed anonymous
                    // login.
                    if (isAnony)
                    {
                        ftp = new FTPClient(FTP_ANONUSER, FTP_ANONPASS, isPasive);
                    }
                    else
                    {
                        ftp = new FTPClient(strUser, strPass, isPasive);
                    }

                    try
                    {
                        // The folder is made to end in "/" so that item names can be appended to
                        // it.
                        if (!strSortFolder.EndsWith("/"))
                        {
                            strSortFolder = strSortFolder + "/";
                        }
                        // Only directory entries are requested, because files do not become
                        // category buttons.
                        List<string> tmpList = ftp.GetList(strSortFolder, FTPClient.EnumGetListType.DIRECTORYONLY);
                        // A null listing leaves retList null while still counting as success.
                        if (tmpList != null)
                        {
                            List<string> list = new List<string>();
                            foreach (string item in tmpList)
                            {
                                // Each name becomes a full path ending in "/". For example, folder
                                // "host/dir/" and item "A" give "host/dir/A/".
                                list.Add(System.IO.Path.Combine(strSortFolder, item + @"/").Replace('\\','/'));
                            }

                            retList = list.ToArray();
                        }
                        // null again marks success for the caller.
                        strMsg = null;
                    }
                    catch (System.Exception ex)
                    {
                        string errorMessage = internalDataControl.GetMessage(
                            EnumErrorScreenID.ERROR, 9,
                            EnumErrorType.ERR, session);

                        strSortFolder = strSortFolder.Replace('\\', '/');
                        strSortFolder = "ftp://" + strSortFolder;
                        strMsg = string.Format(errorMessage, strSortFolder, "\r\n");
                        //エラーメッセージをログに出力する
                        InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                            string.Format("[StackTrace] {0} [Message] {1}", ex.StackTrace, ex.Message));
                    }

                    break;

                // An unknown protocol gives neither a list nor an error, so no category screen is
                // built.
                default:
                    strMsg = null;
                    break;
            }

            return retList;
        }

        /// <summary>
        /// ディレクトリから、カテゴリの作成
        /// </summary>
        /// <param name="layerLevel"></param>
        /// <param name="sourceID"></param>
        /// <param name="sortFolder"></param>
        /// <param name="session"></param>
        /// <returns></returns>
        public ScreenAbstract CreateDirCategoryScreen(int layerLevel, string sourceID, string sortFolder, SessionInfo session, GetScreenEventArgs e)
        {
            // 内部データ制御のインスタンスを取得
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            //機器予約IDを取得
            string sortInfoID = internalDataControl.SortDataAccess.GetScanSortInfoId(internalDataControl.PanelControlDataAccess.GetDeviceID(session.DeviceID));
            // The protocol decides whether the root needs a trailing backslash before the folder
            // names are cut from full paths.
            int protocolType = internalDataControl.SortDataAccess.GetProtocolType(sortInfoID);

            string strSortPath = sortFolder;

            // For local and SMB roots, the backslash makes the prefix length equal to the root
            // plus its separator, so "C:\sort\A" becomes "A". FTP roots are left as they are;
            // their names then begin with "/", which is removed below.
            if (protocolType != (int)EnumProtocolType.FTP)
            {
                if (strSortPath.Substring(strSortPath.Length - 1) != @"\")
                {
                    strSortPath = sortFolder + @"\";
                }
            }

            // This call can also write an error reply into e when the folder cannot be read.
            string[] sortFolderList = this.GetSortFolders(internalDataControl.SortDataAccess, strSortPath, session, e);

            // No list means no screen. The caller then falls back to job tickets unless an error
            // reply was set.
            if (sortFolderList == null)
            {
                return null;
            }

            // A folder with no subfolders also ends the category path here.
            if (sortFolderList.Length == 0)
            {
                return null;
            }

            // ソートの実行
            Array.Sort(sortFolderList);

            // 学習結果による並び替え
            if (internalDataControl.SortDataAccess.GetIsStudyFunction())
            {
                // The study sort is keyed by the path already selected, without its trailing
                // backslash, so counts recorded under that parent can reorder this layer.
                string topPath = internalDataControl.CategoryDataAccess.GetCategoryPath(session.SelectedCategoryNode, session);
                if (topPath.Length > 0 && topPath.Substring(topPath.Length - 1) == "\\")
                {
                    topPath = topPath.Remove(topPath.Length - 1);
                }
                sortFolderList = internalDataControl.CategoryStudyDataAccess.SortByCategoryStudyData(topPath,
                    sortFolderList, layerLevel, internalDataControl.SortDataAccess, 
                    internalDataControl.PanelControlDataAccess.GetDeviceID(session.DeviceID));
            }

            // The screen's layer number is later compared with the configured maximum number of
            // layers.
            CategoryScreen category = new CategoryScreen();
            category.LayerLevel = layerLevel;
            // Example: layer 2 with source "5" gives "CAT_02_05". PadLeft only pads, so a source
            // longer than two characters is kept whole.
            category.ID = "CAT_" + layerLevel.ToString().PadLeft(2, '0')
                + "_" + sourceID.PadLeft(2, '0');
            // The prompt comes from category message 1, and a selection made earlier may be
            // appended to it below.
            category.Message = internalDataControl.GetMessage(
                EnumErrorScreenID.CATEGORY, 1,
                EnumErrorType.PMA, session);


            //リセットと表示を行う。
            string tmpSelectedFolder = internalDataControl.CategoryDataAccess.GetCategoryPath(session.SelectedCategoryNode, session);
            // Once some folder has been chosen, message 2, formatted with that path in forward
            // slashes, is appended so the user sees the current location.
            if (tmpSelectedFolder != "")
            {
                tmpSelectedFolder = tmpSelectedFolder.Replace('\\', '/');
                category.Message = category.Message + string.Format(internalDataControl.GetMessage(
                                                      EnumErrorScreenID.CATEGORY, 2,
                                                      EnumErrorType.PMA, session), tmpSelectedFolder);
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                    "現在までに選択されているカテゴリID(session.SelectedCategoryNode):" + session.SelectedCategoryNode);

                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                    "スクリーンメッセージに表示するパス(tmpSelectedFolder):" + tmpSelectedFolder);
            }

            // 次へ押下時の一時データ
            SortCategoryData tmpResetCategoryData = new SortCategoryData();
            // The first list entry is a finish item with an empty path. Its "CATFIN_" ID makes
            // GetNextScreen go to the job ticket screen.
            tmpResetCategoryData.Path = "";
            tmpResetCategoryData.Category.Name = internalDataControl.GetMessage(
                    EnumErrorScreenID.CATEGORY, 3,
                    EnumErrorType.CTL, session);
            // The finish ID reuses the layer and source numbers, for example "CATFIN_02_05", so
            // CreateJobTicketScreen can cut the same suffix from it.
            tmpResetCategoryData.Category.ID = "CATFIN_" + layerLevel.ToString().PadLeft(2, '0')
                + "_" + sourceID.PadLeft(2, '0');

            // Both icons are optional. When they are missing, the buttons are built without icons.
            IconInfo resetIcon = null;
            IconInfo sortIcon = null; 
            // A failure while reading the MFP icon list is only logged, and the screen is still
            // built.
            try
            {
                string registNo = session.ApRegistrationInfo.No;
                string node = session.ApRegistrationInfo.Node;
                MFPInfo mfpInfo = internalDataControl.PanelControlDataAccess.GetMFPInfo(registNo, node);
                List<IconInfo> iconList = mfpInfo.IconList;

                // List.Find returns null when no icon has that ID, which leaves that kind of
                // button without an icon.
                resetIcon = iconList.Find(icif => { return icif.IconID == (int)EnumIconID.PLUS_icon; });            //プラスアイコンを取得する。
                sortIcon = iconList.Find(icif => {  return icif.IconID == (int)EnumIconID.NEXT_icon; });            //次アイコンを取得する。

                // The plus icon goes only to the finish entry.
                if (resetIcon != null)
                {
                    tmpResetCategoryData.Category.Icon = new OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS.Icon();
                    tmpResetCategoryData.Category.Icon.No = resetIcon.IconNo;
                }
            }
            catch (Exception ex)  //アイコン登録がない
            {
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                    string.Format("アイコン登録なし{0},{1}\r\n{2}", session.ApRegistrationInfo.No, session.ApRegistrationInfo.Node, ex.ToString()));
            }

            // The finish entry is added to the screen and also stored in the session, so that
            // later events can resolve it by ID.
            category.CategoryList.Add((CategoryData)tmpResetCategoryData);

            session.AddCategoryData(tmpResetCategoryData);

            //リストの作成
            SortCategoryData item = null;
            // The counter numbers the folder buttons and caps their count.
            int CategoryCount = 0;
            foreach (string str in sortFolderList)
            {
                item = new SortCategoryData();

                item.Path = str;

                // The display name is the full path with the root prefix removed.
                item.Category.Name = str.Substring(strSortPath.Length);
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                    string.Format("item={0} item.Substring={1}", str, str.Substring(strSortPath.Length)));

                // SORT表示の選択中アイコンをセットする
                if (sortIcon != null)
                {
                    // Every folder button gets the "next" icon when the MFP has one registered.
                    item.Category.Icon = new OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS.Icon();
                    item.Category.Icon.No = sortIcon.IconNo;
                }

                //"/でおわれば消す"
                if (item.Category.Name.Substring(item.Category.Name.Length - 1) == "/")
                {
                    item.Category.Name = item.Category.Name.Remove(item.Category.Name.Length - 1);
                }

                //"/から始まれば消す"
                if (item.Category.Name.Substring(0, 1) == "/")
                {
                    // FTP names also start with "/", because the FTP root carried no trailing
                    // separator. For example, "host/dir/A/" cut at "host/dir" gives "/A/", which
                    // ends up as "A".
                    item.Category.Name = item.Category.Name.Remove(0, 1);
                }

                // Example: the sixth folder on screen "CAT_01_00" gets "CAT_01_00_05".
                // GetNextScreen later takes "05" from this ID as the next screen's source.
                item.Category.ID = category.ID + "_" + CategoryCount.ToString().PadLeft(2, '0');

                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                    string.Format("CategoryName={0} CategoryLength={1}", item.Category.Name, item.Category.Name.Length));

                // Names of 64 characters or more are cut to 64 for the button. The session gets a
                // separate entry with the untruncated name and the same ID and path. For example,
                // a 70-character name shows 64 characters on screen, while the session keeps all
                // 70.
                if (item.Category.Name.Length >= CATEGORY_MAX_NAME)
                {
                    item.Category.Name = item.Category.Name.Substring(0, CATEGORY_MAX_NAME);

                    SortCategoryData tmpItem = new SortCategoryData();
                    tmpItem.Path = item.Path;
                    tmpItem.Category.Name = str.Substring(strSortPath.Length);
                    tmpItem.Category.ID = item.Category.ID;

                    // The truncated item goes to the screen, and its full-name twin goes to the
                    // session.
                    category.CategoryList.Add((CategoryData)item);
                    
                    session.AddCategoryData(tmpItem);
                }
                else
                {
                    category.CategoryList.Add((CategoryData)item);
                    
                    session.AddCategoryData(item);
                }

                CategoryCount++;

                // The loop stops after 99 folder buttons, so a screen holds at most 100 entries,
                // the finish entry included. Folders after that point in the sorted order are not
                // shown.
                if (CategoryCount == CATEGORY_MAX_NUM)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Information,
                        string.Format("カテゴリボタン最大数に達したため、{0}以降のフォルダは表示しません。", item.Category.Name));

                    break;
                }

            }
            // The button layout type comes from the sort settings.
            category.ListType = internalDataControl.SortDataAccess.GetCategoryButtonType();
            InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                string.Format("作成したCategoryDataの数={0}",category.CategoryList.Count));

            return category;
        }

        /// <summary>
        /// 次画面の取得
        /// </summary>
        /// <param name="session"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public ScreenAbstract GetNextScreen(SessionInfo session, GetScreenEventArgs e)
        {
            // The event names the screen it came from and the item that was selected. Both are
            // parsed below to build the next screen's ID.
            EventInfo eventInfo = e.Request.EventInfo;
            string eScreenID = eventInfo.Screen.ID;
            string eSourceID = eventInfo.Source.ID;

            ScreenAbstract screen = null;

            // Only screens stored earlier in the session can be continued from. An unknown ID
            // gives null.
            ScreenAbstract screenAbstract = session.GetScreen(eScreenID);

            if (screenAbstract == null)
            {
                return screen;
            }

            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            switch (screenAbstract.Type)
            {
                case EnumScreenType.CATEGORY:

                    CategoryScreen sortscreenAbstract = (CategoryScreen)screenAbstract;
                    // Pressing the finish entry ends folder navigation and opens the job ticket
                    // list.
                    if (eventInfo.Source.ID.Contains("CATFIN_"))
                    {
                        screen = CreateJobTicketScreen(session, eventInfo);
                    }
                    else if (sortscreenAbstract.CategoryList.Count > 0 // カテゴリスクリーンあり
                      && screenAbstract.LayerLevel
                        < internalDataControl.SortDataAccess.SelectMaxSortLayerFolder())
                    {
                        //カテゴリリストの選択したItemを返す
                        foreach (SortCategoryData item in sortscreenAbstract.CategoryList)
                        {
                            // The selected item is matched by ID to get its full folder path.
                            if (item.Category.ID == eSourceID)
                            {
                                string strLastFolder = item.Path;
                                // Example: screen "CAT_01_00" and source "CAT_01_00_05" give "05",
                                // so the next screen becomes "CAT_02_05".
                                string sourceID =
                                    eSourceID.Substring(eScreenID.Length + 1).PadLeft(2, '0');
                                // Subfolder listing can fail here and set an error reply in e. The
                                // job ticket fallback below then still supplies a screen, and
                                // EventGetScreen replaces that error with a success reply.
                                screen = CreateDirCategoryScreen(screenAbstract.LayerLevel + 1, sourceID, strLastFolder, session, e);
                                break;
                            }
                        }
                    }
                    //次のスクリーンがなければジョブチケットへ
                    if (screen == null)
                    {
                        // Reaching the layer limit, finding no subfolders, or matching no item all
                        // lead on to the job ticket list.
                        screen = CreateJobTicketScreen(session, eventInfo);
                    }

                    break;

                case EnumScreenType.JOBTICKET:
                    // A selection on the job ticket list opens that ticket's custom setting
                    // screen, if the ticket has one.
                    screen = CreateCustomSettingScreen(session, eventInfo);//カスタムスクリーンの作成
                    break;

                case EnumScreenType.CHANGEDEF:
                    // Custom setting screens have no next screen, so null is returned.
                    break;
            }

            return screen;
            
        }

        /// <summary>
        /// カスタムスクリーンの作成を行います。
        /// </summary>
        /// <param name="session">セッションオブジェクト</param>
        /// <param name="eventInfo">イベント情報</param>
        /// <returns>カスタムスクリーンオブジェクト</returns>
        public override CustomSettingScreen CreateCustomSettingScreen(SessionInfo session, EventInfo eventInfo)
        {
            string screenID = eventInfo.Screen.ID;
            string sourceID = eventInfo.Source.ID;

            // The event is expected to come from a job ticket screen stored in the session.
            JobTicketScreen jobTicketScreen = (JobTicketScreen)session.GetScreen(screenID);

            //ジョブチケットIDからジョブチケットデータを取得

            JobTicketData jobTicketData = null;
            // The selected ticket is found by comparing IDs with the event's source ID.
            foreach (JobTicketData item in jobTicketScreen.JobTicketList)
            {
                if (item.ID == sourceID)
                {
                    jobTicketData = item;
                    break;
                }
            }

            // An unknown ticket yields no screen.
            if (jobTicketData == null)
            {
                return null;
            }
            // A ticket without custom settings also yields no screen, so EventGetScreen sends its
            // generic error.
            if (jobTicketData.CustomSetting == null)
            {
                return null;
            }

            CustomSettingScreen screen = new CustomSettingScreen();
            // Example: source "JOB_00_03" gives the screen ID "CST_JOB_00_03".
            screen.ID = "CST_" + eventInfo.Source.ID;

            // 内部データ制御のインスタンスを取得
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            screen.Message = internalDataControl.GetMessage(
                        EnumErrorScreenID.SORT, 1,
                        EnumErrorType.PMA, session);

            // The ticket's ID is kept on the screen as its SourceID.
            screen.SourceID = sourceID;

            // The controls are built from the ticket's custom settings. A null array leaves the
            // screen without controls.
            ControlAbstract[] controlList = internalDataControl.CreateCustomSettingControl(jobTicketData, session);

            if (controlList != null)
            {
                foreach (ControlAbstract item in controlList)
                {
                    screen.AddControl(item);
                }
            }
            return screen;
        }

        /// <summary>
        /// ジョブチケットスクリーンの作成を行います。
        /// </summary>
        /// <param name="session">セッションオブジェクト</param>
        /// <param name="eventInfo">イベント情報</param>
        /// <returns>ジョブチケットスクリーンオブジェクト</returns>
        public override JobTicketScreen CreateJobTicketScreen(SessionInfo session, EventInfo eventInfo)
        {
            string eScreenID = eventInfo.Screen.ID;
            string eSourceID = eventInfo.Source.ID;

            string sourceID = "00";
            // An empty screen ID means the first screen of the session, which gets "JOB_00".
            if (eScreenID == "")
            {
                eScreenID = "JOB";
            }
            else
            {
                // Otherwise the suffix after the screen ID and its "_" becomes the source. For
                // example, screen "CAT_02_05" with source "CATFIN_02_05" gives "05", and the ID
                // becomes "CAT_02_05_05".
                sourceID = eSourceID.Substring(eScreenID.Length + 1);
            }

            JobTicketScreen screen = new JobTicketScreen();
            screen.ID = eScreenID + "_" + sourceID.ToString().PadLeft(2, '0');

            // 内部データ制御のインスタンスを取得
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            // The base prompt is job message 1.
            screen.Message = internalDataControl.GetMessage(
                        EnumErrorScreenID.JOB, 1,
                        EnumErrorType.PMA, session);
            
            //リセットと表示を行う。
            if (internalDataControl.IsCategory())
            {
                // In category mode the folder chosen so far is appended, in forward slashes, using
                // job message 2.
                string tmpSelectedFolder = internalDataControl.CategoryDataAccess.GetCategoryPath(session.SelectedCategoryNode, session);
                if (tmpSelectedFolder != "")
                {
                    tmpSelectedFolder = tmpSelectedFolder.Replace('\\', '/');
                    screen.Message = screen.Message + string.Format(internalDataControl.GetMessage(
                                                          EnumErrorScreenID.JOB, 2,
                                                          EnumErrorType.PMA, session), tmpSelectedFolder);
                }
            }


            string registNo = session.ApRegistrationInfo.No;
            string node     = session.ApRegistrationInfo.Node;
            
            // The ticket list is built from the device's registration number and node.
            List<JobTicketData> jobTicketList = internalDataControl.CreateJobTicketList(registNo, node, session);
            screen.JobTicketList = jobTicketList.ToArray();

            // The button layout type comes from the sort settings.
            screen.ListType = internalDataControl.SortDataAccess.GetJobTicketButtonType();

            // The detailed ticket dump is built only when the log level includes session
            // information, which avoids the string work otherwise.
            if (internalDataControl.ApplicationSetting.LogOutputType >= EnumApLogOutputType.SessionInfo)
            {
                string strJT = string.Format("作成したJobTicketData(count={0}) \r\n", jobTicketList.Count);
                foreach (JobTicketData item in jobTicketList)
                {
                    strJT += string.Format("Name({0}) ID({1}) CustomSettingScreenID({2}) CustomSettingName({3}) CustomSettingID({4}) \r\n",
                                item.Name, item.ID, item.CustomSettingScreenID,
                                (item.CustomSetting != null) ? item.CustomSetting.Name : "",
                                (item.CustomSetting != null) ? item.CustomSetting.ID : "");
                }
                internalDataControl.Output(EnumApLogOutputType.SessionInfo, strJT);
            }

            return screen;
        }

        /// <summary>
        /// File保存処理
        /// </summary>
        /// <param name="e"></param>
        /// <param name="session"></param>
        public bool SaveCategoryPathFile(ConfirmSettingEventArgs e, SessionInfo session)
        {
            // The path file records the final category selection so it can be picked up outside
            // this request.
            InternalDataControl internalDataControl = InternalDataControlSingleton.GetInstance();

            CategoryDataAccess sortData = internalDataControl.CategoryDataAccess;

            // Skipped writes still count as success. Only exceptions return false.
            bool bRet = true;       // 戻り値
            string CategoryPath = "";
            string strPathInfo = "";

            try
            {
                //使用用途ボタンだけの場合はCategoryNodeが空で飛んでくる。 又はカテゴリボタンが０個
                if (e.Request.CategoryNode == "")
                {
                    // With use-button-only panels, or with no category buttons, the node is empty,
                    // so no file is written and the call succeeds.
                    InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                         "[SaveCategoryPathFile] e.Request.CategoryNodeの値が空のため、カテゴリパスファイルを出力しません。");
                    bRet = true;
                    return bRet;
                }

                // The relative path for the node has its trailing backslash removed before it is
                // stored.
                CategoryPath = sortData.GetCategoryPath(e.Request.CategoryNode, session);
                if (CategoryPath != "")
                {
                    if (CategoryPath.Substring(CategoryPath.Length - 1) == @"\")
                    {
                        CategoryPath = CategoryPath.Remove(CategoryPath.Length - 1);
                    }
                }
                // The node and path are set on the shared CategoryDataAccess, which is then saved
                // as the file content.
                sortData.CategoryNode = e.Request.CategoryNode;
                sortData.CategoryPath = CategoryPath;

                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.SessionInfo,
                         string.Format("カテゴリパスファイル出力  [CategoryNode] {0} [CategoryPath] {1}",
                                    e.Request.CategoryNode, CategoryPath));

                string categoryIDs = sortData.GetCategoryPathIDs(e.Request.CategoryNode);
               
                // Null IDs also skip the write without failing.
                if (categoryIDs != null)
                {
                    //ファイル名に渡すカテゴリIDが循環(0から99)するので。
                    //フォルダ名固定＋sessionIDとMFPのノードを付与
                    strPathInfo = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SortWork + @"/"
                                        + session.SessionID + "_"
                                        + e.Request.ApplicationRegistration.Node + "_"
                                        + categoryIDs + "_Category.xml";
                    //ファイルの存在をチェック
                    string searchPattern = "*" + session.SessionID + "_"
                                        + e.Request.ApplicationRegistration.Node + "_"
                                        + categoryIDs + "_Category.xml";
                    // Session ID, device node and category IDs together name the file. If a
                    // matching file already exists in the work folder, it is kept and not written
                    // again.
                    string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory 
                                                      + EnumFolderName.SortWork,
                                                      searchPattern, SearchOption.TopDirectoryOnly);
                    
                    // ファイルがない場合はパスファイルを出力する
                    if (files.Length == 0)
                    {
                        // The same access object is both the serializer and the data being saved.
                        sortData.Save(strPathInfo, sortData);
                    }
                    
                }
            }
            catch (Exception e1)
            {
                // Any failure, including a missing work folder, is reported as false.
                // EventConfirmSetting turns that into an exception.
                bRet = false;
                //エラーメッセージをログに出力する
                InternalDataControlSingleton.GetInstance().Output(EnumApLogOutputType.Error,
                    string.Format("[StackTrace] {0} [Message] {1}", e1.StackTrace, e1.Message));

            }
            return bRet;
        }
        /// <summary>
        /// カスタム設定カチャックを行う
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool CheckCustomValue(ConfirmSettingEventArgs e)
        {
            // The check passes unless one of the listed free-text fields is too long.
            bool bret = true;
            //文字列を取得して、文字数制限を行う
            foreach (ValueList item in e.Request.CustomValue.ValueListList.ValueList)
            {
                // Only these eight custom control IDs are free-text fields, compared by the names
                // of their enum values. Other values are not checked.
                if ((item.ID == EnumSortCustomControlID.A4_Select.ToString())
                    || (item.ID == EnumSortCustomControlID.B4_Select.ToString())
                    || (item.ID == EnumSortCustomControlID.A3_Select.ToString())
                    || (item.ID == EnumSortCustomControlID.FileName.ToString())
                    || (item.ID == EnumSortCustomControlID.SendMailTitle.ToString())
                    || (item.ID == EnumSortCustomControlID.TelNumber.ToString())
                    || (item.ID == EnumSortCustomControlID.FaxRecipient.ToString())
                    || (item.ID == EnumSortCustomControlID.FaxSender.ToString()))
                {
                    // Only the first value of each field is measured. For example, 61 characters
                    // pass and 62 fail. A field with no values throws, which EventConfirmSetting
                    // answers with a null response.
                    if (item.Value[0].Length > ANYSTRING_MAX_LENGTH)
                    {
                        bret = false;
                        // One field that is too long is enough, so the loop stops at the first
                        // failure.
                        break;
                    }
                }
            }

            // false makes EventConfirmSetting reply with error message 7.
            return bret;
        }
        #endregion#プリベートメソッド
    }
}
