/*
 * Abstract base that keeps every live SessionInfo in one table keyed by session ID and uses that
 * table as the lock for all access to it. Initialize must run first: it builds the communication
 * manager and the table, then calls the overridable setup hooks in a fixed order. Sessions enter
 * through AddSessionInfo and leave through DeleteSessionInfo or SessionWatchTimeOut, the timer
 * callback that SessionInfo.SessionWatchStart arms with the session as its state. CreateMutex runs
 * when the table goes from empty to one entry, and DeleteMutex runs when it is found empty again.
 * Subclasses fill in the event handlers, the setup hooks and the response checks.
 */
using System;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using DRADEVIO.BestDataModels;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.AddressInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConnectNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConnectNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.DeviceInformationNS;
namespace DRADEVIO.BestControls.Manager
{
    /// <summary>
    /// アプリケーションコントローラの制御を行うアプリケーションを管理するクラスです
    /// </summary>
    public abstract class AnyDeviceScanManager
    {
        /// <summary>
        /// Set by Initialize or through the property; nothing in this class reads it back.
        /// </summary>
        private FunctionVersion m_FunctionVersion;
        // ライブラリ設定
        private CommonLibrarySetting m_CommonLibrarySetting;
        // 通信設定
        private DeviceCommunicationSetting m_DeviceCommunicationSetting;
        // デバイスとの通信制御用クラス
        private MainControlManager m_MainControlManager;

        /// <summary>
        /// Maps session ID strings to SessionInfo objects and is also the lock object for every
        /// session operation. It stays null until Initialize runs, so locking it earlier throws
        /// ArgumentNullException.
        /// </summary>
        private Hashtable m_SessionTable;      // ハッシュテーブル 

        private const int MAX_USERID = 30000;  // UserInfoのUserIdはあまり大きな値が入っているとSMBプリント取出し時にエラーになる 

        /// <summary>
        /// バージョン情報
        /// </summary>
        public FunctionVersion FunctionVersion
        {
            set { m_FunctionVersion = value; }
            get { return m_FunctionVersion; }
        }

        /// <summary>
        /// ライブラリ設定
        /// </summary>
        public CommonLibrarySetting CommonLibrarySetting
        {
            set { m_CommonLibrarySetting = value; }
            get { return m_CommonLibrarySetting; }
        }

        /// <summary>
        /// 通信設定
        /// </summary>
        public DeviceCommunicationSetting DeviceCommunicationSetting
        {
            set { m_DeviceCommunicationSetting = value; }
            get { return m_DeviceCommunicationSetting; }
        }

        /// <summary>
        /// デバイスとの通信制御用クラス
        /// </summary>
        public MainControlManager MainControlManager
        {
            // The setters replace what Initialize and the Init hooks created, so setting one after
            // Initialize swaps the object that later calls use.
            set { m_MainControlManager = value; }
            get { return m_MainControlManager; }
        }

        /// <summary>
        /// デバイスマネージャクラスのコンストラクタです
        /// </summary>
        public AnyDeviceScanManager()
        {
        }

        /// <summary>
        /// The finalizer reuses Dispose, which only clears the table, so it does not depend on any
        /// other finalized object beyond the table.
        /// </summary>
        ~AnyDeviceScanManager()
        {
            Dispose();
        }

        /// <summary>
        /// デバイスマネージャが使用しているリソースを解放します
        /// </summary>
        public virtual void Dispose()
        {
            // The null check lets Dispose, and so the finalizer, run on a manager whose Initialize
            // never ran.
            if (m_SessionTable != null)
            {
                m_SessionTable.Clear();
            }
        }

        /// <summary>
        /// ユーザＩＤを取得します
        /// </summary>
        /// <param name="session">セッション情報</param>
        /// <returns>ユーザＩＤ</returns>
        public string GetUserID(SessionInfo session)
        {
            string id = "";
            return id;
        }

        /// <summary>
        /// セッション監視タイマー満了時の一連の処理です
        /// </summary>
        /// <param name="param">セッション情報</param>
        public void SessionWatchTimeOut(Object param)
        {
            // The Timer passes back the state object that SessionInfo.SessionWatchStart gave it,
            // which is the session itself. Any other object here makes the cast throw
            // InvalidCastException.
            SessionInfo session = (SessionInfo)param;

            // SessionWatchStop clears TimerEnable, so a callback that was already queued when the
            // watch stopped does nothing.
            if (session.TimerEnable)
            {
                // セッション監視
                lock (m_SessionTable)
                {
                    // This check is a linear scan over the values. It skips a session that
                    // DeleteSessionInfo already removed, so the timeout work and Dispose are not
                    // run on it a second time.
                    if (m_SessionTable.ContainsValue(session))
                    {
                        session.SessionWatchTimeOut();
                        // The session is removed under its own ID, the same key AddSessionInfo
                        // used to store it.
                        string sessionIDTemp = session.SessionID;
                        m_SessionTable.Remove(sessionIDTemp);
                        session.Dispose();
                        session = null;
                    }
                }

                // This is the counterpart of the CreateMutex call in AddSessionInfo. When the
                // timeout has removed the last session, the mutex hook is released.
                lock (m_SessionTable)
                {
                    if (m_SessionTable.Count == 0)
                    {
                        DeleteMutex();
                    }
                }
            }
        }

        /// <summary>
        /// 指定のセッションＩＤ情報を返します
        /// </summary>
        /// <param name="sessionID">認証情報取得対象のセッションID</param>
        /// <returns>認証情報のセッション情報 nullの場合取得不可</returns>
        public SessionInfo GetSessionInfo(string sessionID)
        {
            try
            {
                lock (m_SessionTable)
                {
                    // A null sessionID makes ContainsKey throw ArgumentNullException. The catch
                    // below logs it and the method returns null, the same result as for an unknown
                    // ID.
                    if (m_SessionTable.ContainsKey(sessionID) != false)
                    {
                        return (SessionInfo)m_SessionTable[sessionID];
                    }
                }
            }
            catch (Exception e)
            {
                // The log text is the stack trace, a line break, the message, and then the
                // parameter text appended with no separator.
                ApplicationLogControl.Output(EnumApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message +
                    string.Format("param sessionID={0}", sessionID));
            }

            return null;
        }

        /// <summary>
        /// 認証情報を返します
        /// </summary>
        /// <param name="deviceID">MacAddress</param>
        /// <param name="jobID">ジョブID</param>
        /// <returns>認証情報のセッション情報 nullの場合取得不可</returns>
        public SessionInfo GetSessionInfo(string deviceID, string jobID)
        {
            try
            {
                lock (m_SessionTable)
                {
                    // This is a linear scan of every session, and the first match is returned.
                    // Hashtable enumeration order is not defined, so if several sessions match,
                    // which one comes back is not fixed.
                    foreach (SessionInfo s in m_SessionTable.Values)
                    {
                        if ((s.DeviceID == deviceID) && (s.IsJobID(jobID)))
                        {
                            return s;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                ApplicationLogControl.Output(EnumApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message +
                    string.Format("param deviceID={0} jobID={1}", deviceID, jobID));
            }

            return null;
        }

        /// <summary>
        /// 認証情報を追加します
        /// </summary>
        /// <param name="session">認証情報</param>
        public void AddSessionInfo(SessionInfo session)
        {
            // A null session is rejected before the lock is taken, so the table is never touched
            // for it.
            if (session == null)
            {
                throw new ApplicationException("AddSessionInfo : パラメータ異常 session=null");
            }


            lock (m_SessionTable)
            {
                // A duplicate ID throws instead of replacing the stored session. The caller must
                // delete the old session first.
                bool IsExist = m_SessionTable.ContainsKey(session.SessionID);
                if (IsExist)
                {
                    throw new ApplicationException(string.Format("AddSessionInfo : 登録済みSessionIDが指定された。SessionID={0}", session.SessionID));
                }

                m_SessionTable.Add(session.SessionID, session);

                // １つ目のセッションの場合、Mutex作成
                if (m_SessionTable.Count == 1)
                {
                    // The hook runs only on the transition to one entry. For example, adding A
                    // (count 1) calls CreateMutex, while adding B next (count 2) does not.
                    CreateMutex();
                }
            }
        }

        /// <summary>
        /// 認証情報を削除します
        /// </summary>
        /// <param name="sessionID">セッションID</param>
        public void DeleteSessionInfo(string sessionID)
        {
            SessionInfo session;

            lock (m_SessionTable)
            {
                try
                {
                    if (m_SessionTable.ContainsKey(sessionID))
                    {
                        session = (SessionInfo)m_SessionTable[sessionID];

                        // Disconnect呼出処理（Status_:DisconnectEventRecvの場合、Connect解除処理なし）
                        session.Disconnect();

                        // If Disconnect leaves the status at anything other than Disconnect, the
                        // session stays in the table and is not disposed. The finally block still
                        // runs on this return.
                        if (session.Status != SessionInfo.EnumSessionStatus.Disconnect)
                        {
                            // DisconnectEventRecv状態のため、切断はNotice,DisconnectEvent通知時に実施する
                            return;
                        }

                        // The IP address is read before Dispose, while the session is still
                        // intact.
                        ApplicationLogControl.Output(EnumApLogOutputType.Info, "DeleteSessionInfo() :" +
                            string.Format("SessionInfo削除：SessionID={0} IPAddress={1}", sessionID, session.MfpIpAddress));

                        // The entry is removed before Dispose, so no lookup can return a session
                        // whose collections have already been cleared.
                        m_SessionTable.Remove(sessionID);

                        session.Dispose();
                        session = null;

                    }
                }
                catch (Exception e)
                {
                    // Exceptions from Disconnect, Dispose or the logging are caught and logged
                    // here, so the caller never sees them.
                    ApplicationLogControl.Output(EnumApLogOutputType.Error, e.StackTrace + "\r\n[メッセージ]" + e.Message +
                        string.Format("param sessionID={0}", sessionID));
                }
                finally
                {
                    // The finally block runs on every path, including the early return, an unknown
                    // ID and an exception. Re-locking the same object on the same thread is
                    // allowed. DeleteMutex can therefore be called while the table is already
                    // empty, so overrides must tolerate repeated calls.
                    lock (m_SessionTable)
                    {
                        if (m_SessionTable.Count == 0)
                        {
                            DeleteMutex();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// デバイスマネージャの初期化を行います
        /// </summary>
        public void Initialize(FunctionVersion version)
        {
            // A null version throws before any field is changed, so a failed call leaves the
            // manager as it was.
            if (version == null)
            {
                throw new ApplicationException("Initialize: パラメータ異常(FunctionVersion=null)");
            }

            // The table is created before the Init hooks and StartReceiveEventControl run, so
            // overrides can already add or look up sessions. A second call replaces the
            // communication manager and the table, and sessions stored earlier are no longer
            // reachable through this manager.
            m_FunctionVersion = version;

                        // コントローラコンフィグレーションクラスのデバイスアドレスクラスを作成
            AddressInfo info = new AddressInfo();
            info.IPAddress = "_@_ANY_DEVICE_@_";

            // デバイスとの通信制御用クラスのインスタンスを作成
            m_MainControlManager = new MainControlManager(info);

            // アプリケーション管理テーブルの作成
            m_SessionTable = new Hashtable();

            // ライブラリ設定の初期化
            InitCommonLibrarySetting();

            // 通信設定の初期化
            InitDeviceCommunicationSetting();

            // 各アプリケーションの初期化
            InitApplication();

            // イベント受信処理開始
            StartReceiveEventControl();
        }

        /// <summary>
        /// ライブラリ設定の初期化を行います
        /// </summary>
        protected virtual void InitCommonLibrarySetting()
        {
            // ライブラリ設定の生成
            m_CommonLibrarySetting = new CommonLibrarySetting();
        }

        /// <summary>
        /// 通信設定の初期化を行います
        /// </summary>
        protected virtual void InitDeviceCommunicationSetting()
        {
            // 通信設定の生成
            m_DeviceCommunicationSetting = new DeviceCommunicationSetting();
        }

        /// <summary>
        /// 各アプリケーションの初期化を行います
        /// </summary>
        protected virtual void InitApplication()
        {
        }

        /// <summary>
        /// イベント受信処理開始
        /// </summary>
        public virtual void StartReceiveEventControl()
        {
        }

        /// <summary>
        /// イベント受信処理停止
        /// </summary>
        public virtual void StopReceiveEventControl()
        {
        }

        /// <summary>
        /// イベント発生(アプリケーション認証（ユーザー認証）)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventAuthenticate(object sender, AuthenticateEventArgs e)
        {
        }

        /// <summary>
        /// イベント発生(プロパティ情報取得)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventGetControlData(object sender, GetControlDataEventArgs e)
        {
        }

        /// <summary>
        /// イベント発生(各種情報取得)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventGetData(object sender, GetDataEventArgs e)
        {
        }

        /// <summary>
        /// イベント発生(パネル情報取得)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventGetScreen(object sender, GetScreenEventArgs e)
        {
        }

        /// <summary>
        /// イベント発生(ジョブ前確認)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventConfirmSetting(object sender, ConfirmSettingEventArgs e)
        {
        }

        /// <summary>
        /// イベント発生(アプリケーション側設定情報通知)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventGetApplicationConfiguration(object sender, GetApplicationConfigurationEventArgs e)
        {
        }

        /// <summary>
        /// イベント発生(PMにてサービス開始)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventConnect(object sender, ConnectEventArgs e)
        {
        }

        /// <summary>
        /// イベント発生(PMにてサービス終了)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventDisconnect(object sender, DisconnectEventArgs e)
        {
        }

        /// <summary>
        /// イベント発生(ジョブ状態の通知)
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        protected virtual void OnEventJobStatus(object sender, JobStatusEventArgs e)
        {
        }

        /// <summary>
        /// Each overload accepts any non-null response. Subclasses override them to add checks for
        /// a specific response type while keeping the null rejection.
        /// </summary>
        protected virtual bool ValidResData(ResAuthenticate resData)
        {
            if (resData == null)
                return false;

            return true;
        }
        protected virtual bool ValidResData(ResGetControlData resData)
        {
            if (resData == null)
                return false;

            return true;
        }
        protected virtual bool ValidResData(ResGetData resData)
        {
            if (resData == null)
                return false;

            return true;
        }
        protected virtual bool ValidResData(ResGetScreen resData)
        {
            if (resData == null)
                return false;

            return true;
        }
        protected virtual bool ValidResData(ResConfirmSetting resData)
        {
            if (resData == null)
                return false;

            return true;
        }
        protected virtual bool ValidResData(ResGetApplicationConfiguration resData)
        {
            if (resData == null)
                return false;

            return true;
        }
        /// <summary>
        /// The same rule applies to the connect response: null fails and anything else passes
        /// unless an override adds checks.
        /// </summary>
        protected virtual bool ValidResData(ResConnect resData)
        {
            if (resData == null)
                return false;

            return true;
        }

        /// <summary>
        /// Called by AddSessionInfo while the table lock is held, only when the first session has
        /// just been added.
        /// </summary>
        protected virtual void CreateMutex()
        {
        }

        /// <summary>
        /// Called while the table lock is held from SessionWatchTimeOut and DeleteSessionInfo
        /// whenever the table is empty, which can happen more than once per CreateMutex.
        /// </summary>
        protected virtual void DeleteMutex()
        {
        }
  
    }
}
