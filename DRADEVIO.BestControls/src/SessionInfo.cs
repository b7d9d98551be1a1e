/*
 * Holds the state of one device session: its own copy of the connect event data, from which the
 * IP, device ID and session ID are read, plus tables of screens, categories and job tickets, a
 * message list and a watch timer. The manager constructs it from a ConnectEventArgs and stores it
 * under SessionID. SessionWatchStart then arms a one-shot timer that calls the manager's
 * SessionWatchTimeOut with this session as state. Screen IDs come from per-type counters in
 * CreateScreenID. The tables are Hashtables with no locking of their own, and Dispose empties them
 * while keeping them usable.
 */
using System;
using System.Net;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

using DRADEVIO.BestDataModels;
using DRADEVIO.BestDataModels.PanelScreen;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.DeviceInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConnectNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;


using DRADEVIO.BestControls.Manager;

namespace DRADEVIO.BestControls
{
    /// <summary>
    /// セッション情報クラス
    /// </summary>
    public class SessionInfo
    {
        /// <summary>
        /// This is the single fixed ID for the SC_AUTH screen type. Because AddScreen replaces
        /// entries by ID, a session holds at most one such screen.
        /// </summary>
        public const string SC_AUTH = "SC_AUTH";

        /// <summary>
        /// セッション状態
        /// </summary>
        public enum EnumSessionStatus
        {
            /// <summary>
            /// 切断状態
            /// </summary>
            Disconnect,
            
            /// <summary>
            /// 接続状態
            /// </summary>
            Connect,

            /// <summary>
            /// ジョブ開始イベント受信済み
            /// </summary>
            JobStartEventRecv,

            /// <summary>
            /// 切断イベント受信済み
            /// </summary>
            DisconnectEventRecv,
        }

        /// <summary>
        /// Set by SessionWatchStart and cleared by SessionWatchStop. The manager's timeout callback
        /// reads it to decide whether to act.
        /// </summary>
        private bool m_TimerEnable;                     // 監視タイマー有効無効

        private EnumApplicationErrorCode m_ErrorCode;   // エラーコード

        /// <summary>
        /// The session owns this copy. Every identity property reads from it, so it must be set
        /// before any of them is used.
        /// </summary>
        private ConnectEventArgs m_ConnectEventArgs;    // イベント発生時にOSから渡される通信処理情報

        private EnumSessionStatus m_Status;             // セッションの状態
        
        /// <summary>
        /// Maps screen ID to ScreenAbstract. AddScreen replaces an existing entry with the same ID.
        /// </summary>
        private Hashtable m_ScreenTable;                // ハッシュテーブル
        
        private Hashtable m_CategoryList = null;
        
        private UserInfo m_UserInfo;                    // ユーザ情報
        
        private Hashtable m_JobTicketData;               // ジョブチケット情報

        /// <summary>
        /// The counters start at 0 and are pre-incremented in CreateScreenID, so the first ID of
        /// each type ends in 1.
        /// </summary>
        private int m_LastJobScreenNo;                  // 最終認証後ジョブ生成画面画面番号
        private int m_LastMessageScreenNo;              // 最終メッセージ画面画面番号
        private int m_LastCategoryScreenNo;             // 最終カテゴリ画面番号
        private int m_LastCustomScreenNo;               // 最終カスタム画面番号

        /// <summary>
        /// Only one timer exists at a time; starting the watch again disposes the previous one.
        /// </summary>
        private Timer m_SessionWatchTimer;              // セッション監視用タイマー

        private ArrayList m_JobIDList;                 // 認証に紐づくジョブIDのリスト
            
        /// <summary>
        /// Holds one category node ID per level, separated by commas. It is rebuilt by
        /// AddSelectedCategoryNode and starts as an empty string.
        /// </summary>
        private string m_SelectedCategoryNode;          // 直前に選択したサムネイルノード
        
        /// <summary>
        /// Used by SessionWatchStart to bind the timer callback to the manager's
        /// SessionWatchTimeOut.
        /// </summary>
        private AnyDeviceScanManager m_DevManager;       // デバイスマネージャへの参照

        /// <summary>
        /// Starts as an empty list. The MessageList setter can replace it, and GetMessage
        /// enumerates whatever list is current.
        /// </summary>
        private APMessageList m_MessageList = new APMessageList();
        private List<string> m_CustomData = new List<string>();
        private object m_CustomObject;

        /// <summary>
        /// Returns the live list, not a copy. Callers can add to it, and Dispose clears it.
        /// </summary>
        public List<string> CustomData
        {
            get
            {
                return m_CustomData;
            }
        }

        public object CustomObject
        {
            get { return m_CustomObject; }
            set { m_CustomObject = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mng">参照元AnyDeviceScanManager</param>
        /// <param name="eventParam">イベント発生時にOSから渡される通信処理情報</param>
        public SessionInfo(AnyDeviceScanManager mng, ConnectEventArgs eventParam)
        {
            // The manager is stored for SessionWatchStart. It is not used anywhere else in this
            // class.
            m_DevManager = mng;
            m_SelectedCategoryNode = "";
            
            // Keeps its own ConnectEventArgs holding the IP and a Clone of the request, rather
            // than keeping eventParam itself. A null eventParam or Request throws
            // NullReferenceException here.
            m_ConnectEventArgs = new ConnectEventArgs();
            m_ConnectEventArgs.IPAddress=eventParam.IPAddress;
            m_ConnectEventArgs.Request = eventParam.Request.Clone();
            
            m_ScreenTable = new Hashtable();
            m_CategoryList = new Hashtable();
            
            m_JobTicketData = new Hashtable();
            
            m_JobIDList = new ArrayList();
        }
        
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SessionInfo()
        {
            // The finalizer reuses Dispose, which only clears collections this session owns.
            Dispose();
        }

        /// <summary>
        /// リソースを解放します
        /// </summary>
        public virtual void Dispose()
        {
            // The collections are cleared but not set to null. A second Dispose, for example from
            // the finalizer after the manager disposed the session, is harmless, and later Add
            // calls still work.
            m_ScreenTable.Clear();
            m_CategoryList.Clear();
            m_JobTicketData.Clear();
            m_JobIDList.Clear();
            m_CustomData.Clear();
        }
        
        /// <summary>
        /// MFPのIPAddress(devInfo.IPAddress)
        /// </summary>
        public string MfpIpAddress
        {
            get { return m_ConnectEventArgs.IPAddress; }
        }

        /// <summary>
        /// MFPのデバイスID(固有識別情報) : MACアドレス(devInfo.PhysicalAddress))
        /// </summary>
        public string MfpMacAddress
        {
            // MfpMacAddress and DeviceID read the same request field and always return the same
            // value.
            get { return m_ConnectEventArgs.Request.DeviceInformation.DeviceID; }
        }

        /// <summary>
        /// MFPのデバイスID
        /// </summary>
        public string DeviceID
        {
            get { return m_ConnectEventArgs.Request.DeviceInformation.DeviceID; }
        }

        /// <summary>
        /// MFPからの「制御アプリケーション登録情報」
        /// </summary>
        public ApplicationRegistration ApRegistrationInfo
        {
            get { return m_ConnectEventArgs.Request.ApplicationRegistration; }
        }

        /// <summary>
        /// MFPのセッションID
        /// </summary>
        public string SessionID
        {
            // This value is the key the manager uses in its session table, so it must not change
            // while the session is stored.
            get { return m_ConnectEventArgs.Request.Session.ID; }
        }

        /// <summary>
        /// MFPの言語コード
        /// </summary>
        public int LangCode
        {
            // The value is converted on every read. A value that cannot be converted to an int
            // throws here instead of at construction.
            get { return Convert.ToInt32(m_ConnectEventArgs.Request.Langcode); }
        }

        /// <summary>
        /// ユーザ定義のメッセージリスト情報
        /// </summary>
        public APMessageList MessageList
        {
            get { return m_MessageList; }
            set { m_MessageList = value; }
        }

        /// <summary>
        /// 監視タイマー有効無効
        /// </summary>
        public bool TimerEnable
        {
            get { return m_TimerEnable; }
            set { m_TimerEnable = value; }
        }

        /// <summary>
        /// セッションの状態
        /// </summary>
        public EnumSessionStatus Status
        {
            set { m_Status = value; }
            get { return m_Status; }
        }

        /// <summary>
        /// ユーザ情報
        /// </summary>
        public UserInfo UserInfo
        {
            set { m_UserInfo = value; }
            get { return m_UserInfo; }
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public EnumApplicationErrorCode ErrorCode
        {
            set { m_ErrorCode = value; }
            get { return m_ErrorCode; }
        }

        /// <summary>
        /// There is no setter; the value changes only through AddSelectedCategoryNode.
        /// </summary>
        public string SelectedCategoryNode
        {
            get { return m_SelectedCategoryNode; }
        }

        /// <summary>
        /// カテゴリリスト
        /// </summary>
        public Hashtable CategoryList
        {
            get{ return m_CategoryList;}
        }

        /// <summary>
        /// ジョブチケット情報
        /// </summary>
        public Hashtable JobTicketData
        {
            get { return m_JobTicketData; }
        }
        
        /// <summary>
        /// カテゴリノードIDを文字列にして保存します(m_SelectedCategoryNode)
        /// </summary>
        /// <param name="selectId">カテゴリIDノード</param>
        public void AddSelectedCategoryNode(string selectId)
        {
            char[] ar = { ',' };

            // An empty or null ID is ignored and the stored path is kept.
            if (selectId == "" || selectId == null)
            {
                return;
            }

            try
            {
                string[] pathArray = m_SelectedCategoryNode.Split(ar);

                int level = pathArray.GetUpperBound(0);                             // pathArray配列最大サイズ

                // The level is the two characters after the first '_'. For example, "B_02" gives
                // 2. If there is no '_', IndexOf gives -1, so the first two characters are parsed.
                // A parse failure or a too-short ID is swallowed by the catch below, and because
                // the path is only reset after this line, the old value survives.
                int newLevel = int.Parse(selectId.Substring(selectId.
                               IndexOf('_', 0) + 1, 2));                            // カテゴリIDノードから階層番号部分のみ取出して数値に変換

                m_SelectedCategoryNode = "";

                // 階層の深さに注意して新規カテゴリIDを登録（同じ階層かそれ以上の階層にある場合は古い情報は破壊される）
                int index = 0;
                // The path is copied level by level until the new ID's level, and the new ID
                // replaces that level and everything deeper. For example, path "A_01,B_02" with
                // "C_02" becomes "A_01,C_02", and "D_01" becomes just "D_01".
                foreach (string curCategoryID in pathArray)
                {
                    if (index == newLevel - 1)                                      // スタート位置が一致した
                    {
                        m_SelectedCategoryNode += selectId + ",";
                        break;
                    }
                    else
                    {
                        m_SelectedCategoryNode += curCategoryID + ",";
                    }

                    index++;
                }

                // This appends one level below the current deepest. For example, "A_01" with
                // "B_02" gives "A_01,B_02". An ID two or more levels deeper, such as "X_03" on
                // "A_01", matches neither branch, so the path is rebuilt unchanged.
                if (index == pathArray.Length && index == newLevel - 1)             // 現在の最下層の一つ下の階層
                {
                    m_SelectedCategoryNode += selectId + ",";
                }

                //登録済み文字列の最後のカンマを削除
                m_SelectedCategoryNode = m_SelectedCategoryNode.Remove(m_SelectedCategoryNode.Length - 1);
            }
            catch
            {
            }

            return;
        }
        
        /// <summary>
        /// カテゴリリストに追加する
        /// </summary>
        /// <param name="data">カテゴリデータ</param>
        public void AddCategoryData(CategoryData data)
        {
            // An existing entry with the same category ID is replaced, so the table keeps only the
            // latest data per ID. A null data throws NullReferenceException.
            if (!m_CategoryList.ContainsKey(data.Category.ID))
            {
                m_CategoryList.Add(data.Category.ID, data);
            }
            else
            {
                m_CategoryList.Remove(data.Category.ID);
                m_CategoryList.Add(data.Category.ID, data);

            }

            return;
        }

        /// <summary>
        /// カテゴリリストからカテゴリデータを取得する
        /// </summary>
        /// <param name="categoryID">カテゴリID</param>
        /// <returns>カテゴリデータ</returns>
        public CategoryData GetCategoryData(string categoryID)
        {
            // A missing ID returns null, so callers must check the result.
            if (m_CategoryList.ContainsKey(categoryID))
            {
                return ((CategoryData)m_CategoryList[categoryID]);

            }

            return null;
        }

        /// <summary>
        /// Keyリスト取得
        /// </summary>
        public string[] GetCategoryDataKeys()
        {
            List<string> keys = new List<string>();
            // Each key is cast to string; keys come from Category.ID in AddCategoryData. The order
            // of the returned array follows Hashtable enumeration and is not defined.
            foreach (string s in m_CategoryList.Keys)
            {
                keys.Add(s);
            }

            return keys.ToArray();
        }

        /// <summary>
        /// ハッシュテーブルから画面情報を取得します(m_ScreenTable)
        /// </summary>
        /// <param name="screenID">ハッシュテーブルからキーとして使用する画面ID</param>
        /// <returns>対象画面情報のハッシュテーブル格納シート</returns>
        public ScreenAbstract GetScreen(string screenID)
        {
            // The Hashtable indexer returns null for an unknown ID instead of throwing. A null
            // screenID throws ArgumentNullException.
            return ((ScreenAbstract)m_ScreenTable[screenID]);
        }

        /// <summary>
        /// 画面情報格納ハッシュテーブルに要素数を取得します（m_ScreenTable)
        /// </summary>
        /// <returns>画面情報格納ハッシュテーブルのハッシュ数</returns>
        public int GetScreenCount()
        {
            return m_ScreenTable.Count;
        }

        /// <summary>
        /// 画面情報をハッシュテーブルに追加します（m_ScreenTable)
        /// </summary>
        /// <param name="screen">追加する画面情報</param>
        public void AddScreen(ScreenAbstract screen)
        {
            // Removing before adding makes this a replace: a screen with an existing ID overwrites
            // the stored one.
            if (m_ScreenTable.ContainsKey(screen.ID))
            {
                m_ScreenTable.Remove(screen.ID);
            }

            m_ScreenTable.Add(screen.ID, screen);
        }

        /// <summary>
        /// ジョブチケットリストを格納する
        /// </summary>
        public void SetJobTicketList(JobTicketData[] jobTicketList)
        {
            // Add throws ArgumentException on an ID that is already stored, whether it repeats in
            // the array or is left from an earlier call. Tickets before it stay stored. Every
            // element must be a JobTicket, or the cast throws.
            foreach (JobTicketData data in jobTicketList)
            {
                string key = ((JobTicket)data).ID;
                m_JobTicketData.Add(key, data);
            }
        }

        /// <summary>
        /// ジョブチケット情報を格納ハッシュテーブルから取得します(m_JobTicketData)
        /// </summary>
        /// <param name="jobTicketID">ハッシュテーブルからキーとして使用するジョブチケットID</param>
        /// <returns>対象ジョブチケット情報のハッシュテーブル格納シート</returns>
        public JobTicketData GetJobTicketData(string jobTicketID)
        {
            // A missing ID gives null from the indexer. That is logged with the session's context
            // and still returned, so the caller must handle null.
            JobTicketData jobTicketData = (JobTicketData)m_JobTicketData[jobTicketID];
            if(jobTicketData==null)
            {
                ApplicationLogControl.Output(EnumApLogOutputType.Error, string.Format("GetJobTicketData: JobID={0} SessionID={1} MacAddress={2} Status={3} m_JobTicketData.Count={4}", 
                    jobTicketID, SessionID, MfpMacAddress, m_Status,m_JobTicketData.Count));
            }
            return jobTicketData;
        }

        /// <summary>
        /// セッション監視を開始します
        /// </summary>
        /// <param name="sessionConfirmTimer">タイマーの有効期間</param>
        public void SessionWatchStart(long sessionConfirmTimer)
        {
            long timer = sessionConfirmTimer;

            // Restarting the watch disposes the old timer first, so only one timeout callback is
            // pending per session.
            if (m_SessionWatchTimer != null)
            {
                m_SessionWatchTimer.Dispose();
                m_SessionWatchTimer = null;
            }

            TimerCallback clbk = new TimerCallback(m_DevManager.SessionWatchTimeOut);

            // A period of 0 makes the timer fire once, after the given number of milliseconds; for
            // example, 60000 gives one callback about a minute later on a thread-pool thread. The
            // session is passed as state for the manager's cast. A value of -1 never fires.
            m_SessionWatchTimer = new Timer(clbk, this, timer, 0);
            m_TimerEnable = true;
        }

        /// <summary>
        /// セッション監視を終了します
        /// </summary>
        public void SessionWatchStop()
        {
            // After the timer is disposed, the flag is cleared. A callback already queued or
            // running then sees TimerEnable false and leaves the session in place.
            if (m_SessionWatchTimer != null)
            {
                m_SessionWatchTimer.Dispose();
                m_SessionWatchTimer = null;
            }

            m_TimerEnable = false;
        }

        /// <summary>
        /// セッション監視タイムアウト
        /// </summary>
        public void SessionWatchTimeOut()
        {
        }

        /// <summary>
        /// 指定したジョブIDがこのセッションに取り扱いジョブかどうか判定を行う。取り扱いジョブの場合はtrue。そうでない場合はfalse
        /// </summary>
        public bool IsJobID(string jobID)
        {
            return false;
        }

        /// <summary>
        /// ジョブ開始時に行われる認証情報の更新処理です
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void StartJob(string jobID)
        {
        }
        
        /// <summary>
        /// ジョブ終了時に行われる認証情報の更新処理です
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public void StopJob(string jobID)
        {
        }

        /// <summary>
        /// セッション情報を切断状態に設定します
        /// </summary>
        public void Disconnect()
        {
        }

        private string CreateScreenID(EnumScreenType type)
        {
            string id = "";

            // Each type has its own counter. For example, two JobSetting calls give "JOB_1" and
            // then "JOB_2", and a following Message call gives "MSG_1". SC_AUTH always yields the
            // same constant, and any other type yields an empty string.
            switch (type)
            {
                case EnumScreenType.JobSetting:
                    id = string.Format("JOB_{0}", ++m_LastJobScreenNo);
                    break;
                case EnumScreenType.Message:
                    id = string.Format("MSG_{0}", ++m_LastMessageScreenNo);
                    break;
                case EnumScreenType.Category:
                    id = string.Format("CAT_{0}", ++m_LastCategoryScreenNo);
                    break;
                case EnumScreenType.Custom:
                    id = string.Format("CUS_{0}", ++m_LastCustomScreenNo);
                    break;
                case EnumScreenType.SC_AUTH:
                    id = SC_AUTH;
                    break;
                default:
            		break;
            }

            return id;
        }

        public string GetMessage(string ScreenID, int No, string Type)
        {
            // This is a linear search that returns the first message matching screen ID, number
            // and type exactly, with case-sensitive string equality. If nothing matches, it
            // returns null. A null list set through MessageList throws NullReferenceException.
            foreach (APMessage message in m_MessageList.APMsgList)
            {
                if ((message.ScreenID == ScreenID) && (message.No == No) && (message.Type == Type))
                {
                    return message.Message;
                }
            }
            return null;
        }
    }
}
