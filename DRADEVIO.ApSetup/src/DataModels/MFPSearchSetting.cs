/*
 * Holds the settings for finding devices on the network: UPnP options, SNMP options, broadcast
 * sending, and IP ranges to probe by ping. The constructor gives each field a starting value, and
 * every property is a plain get and set over one field with no checks, so ranges and consistency
 * between related options are left to the code that reads the object. It is marked Serializable,
 * and each field, including the list of PingInfo ranges, is of a serializable type.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.ApSetup.DataModels
{
    /// <summary>
    /// MFPサーチ設定
    /// </summary>
    [Serializable]
    public class MFPSearchSetting
    {
        #region private property

        private Boolean m_IsUpnp; //UPnpの検索チェック
        private int m_Ttl; //UPnp設定のTTLのロジック
        private int m_Timeout; //UPnp設定のタイムアウト時間
        private Boolean m_IsSearchTargetDefault; //デフォルトの検索ターゲット
        private String m_SearchTarget; //ユーザー指定の検索ターゲット
        private Boolean m_IsUpnpIPv6; //IPv6を使用して検索行う
        private Boolean m_IsUpnpSiteLocal; //TLLが1の場合、SiteLocalを使用する
        /// <summary>
        /// Set by this initializer and again in the constructor; as a ushort it can only hold 0 to
        /// 65535.
        /// </summary>
        private ushort m_Port = 0; //SNMPのポート番号
        private int m_RetryCount; //SNMP設定のリトライ回数
        private int m_SessionTime; //SNMP設定のセッション時間
        private Boolean m_IsVerison1; //SNMPのバージョン1使用
        private String m_Community; //SNMP設定のコミュニティ名
        private String m_UserName; //SNMP設定のユーザー名
        private String m_ContextName; //SNMP設定のコンテキスト名
        private Boolean m_IsBroadcastSearch; //ブロードキャスト検索
        /// <summary>
        /// Null by default, so code reading it has to check before iterating.
        /// </summary>
        private string[] m_BroadCastList; //ブロードキャスト送信設定のリスト リスト取得用
        private int m_BroadCastTime; //ブロードキャスト送信設定のリトライ間隔 (sec)

        private String m_StartIPAddress; //指定IPアドレス設定の開始IPアドレス
        private String m_EndIPAddress; //指定IPアドレス設定の終了IPアドレス
        /// <summary>
        /// Created empty by the constructor, but the setter accepts null.
        /// </summary>
        private List<PingInfo> m_PingList; //PingListの情報

        #endregion

        #region constructor

        /// <summary>
        /// MFPサーチ設定の初期値
        /// </summary>
        public MFPSearchSetting()
        {
            // UPnP search and the default search target start on, broadcast search starts off, and
            // every count, time and port starts at 0.
            m_IsUpnp = true;
            m_Ttl = 0;
            m_Timeout = 0;
            m_IsSearchTargetDefault = true;
            m_SearchTarget = "";
            m_Port = 0;
            m_RetryCount = 0;
            m_SessionTime = 0;
            // SNMP version 1 is selected by default.
            m_IsVerison1 = true;
            m_Community = "";
            m_UserName = "";
            m_ContextName = "";
            m_IsBroadcastSearch = false; //ブロードキャスト検索
            m_BroadCastList = null; //ブロードキャスト送信設定情報 リスト取得のみ実施
            m_BroadCastTime = 0; //ブロードキャスト送信設定情報 リトライ間隔
            // m_IsUpnpIPv6 and m_IsUpnpSiteLocal are not assigned here and so start false.
            m_StartIPAddress = "";
            m_EndIPAddress = "";

            // A new empty list for each instance, so two settings objects share ranges only if a
            // caller assigns the same list to both.
            m_PingList = new List<PingInfo>();
        }
        #endregion

        #region public property

        /// <summary>
        /// UPnpの検索チェック
        /// </summary>
        public Boolean IsUpnp
        {
            get
            {
                return m_IsUpnp;
            }
            set
            {
                m_IsUpnp = value;
            }
        }

        /// <summary>
        /// UPnp設定のTTLのロジック
        /// </summary>
        public int Ttl
        {
            // No range check: any int, negative ones included, is stored and returned as given.
            get
            {
                return m_Ttl;
            }
            set
            {
                m_Ttl = value;
            }
        }

        /// <summary>
        /// UPnp設定のタイムアウト時間
        /// </summary>
        public int Timeout
        {
            get
            {
                return m_Timeout;
            }
            set
            {
                m_Timeout = value;
            }
        }

        /// <summary>
        /// デフォルトの検索ターゲット
        /// </summary>
        public Boolean IsSearchTargetDefault
        {
            // SearchTarget is kept while this is true; nothing here clears one when the other
            // changes.
            get
            {
                return m_IsSearchTargetDefault;
            }
            set
            {
                m_IsSearchTargetDefault = value;
            }
        }

        /// <summary>
        /// ユーザー指定の検索ターゲット
        /// </summary>
        public String SearchTarget
        {
            get
            {
                return m_SearchTarget;
            }
            set
            {
                m_SearchTarget = value;
            }
        }

        /// <summary>
        /// IPv6を使用して検索行う
        /// </summary>
        public Boolean IsUpnpIPv6
        {
            get
            {
                return m_IsUpnpIPv6;
            }
            set
            {
                m_IsUpnpIPv6 = value;
            }
        }

        /// <summary>
        /// TLLが1の場合、SiteLocalを使用する
        /// </summary>
        public Boolean IsUpnpSiteLocal
        {
            get
            {
                return m_IsUpnpSiteLocal;
            }
            set
            {
                m_IsUpnpSiteLocal = value;
            }
        }

        /// <summary>
        /// SNMPのポート番号
        /// </summary>
        public ushort Port
        {
            // Being a ushort, an int value has to be cast explicitly before it can be assigned
            // here.
            get
            {
                return m_Port;
            }
            set
            {
                m_Port = value;
            }
        }

        /// <summary>
        /// SNMP設定のリトライ回数
        /// </summary>
        public int RetryCount
        {
            get
            {
                return m_RetryCount;
            }
            set
            {
                m_RetryCount = value;
            }
        }

        /// <summary>
        /// ブロードキャスト送信設定のリスト リスト取得用
        /// </summary>
        public string[] BroadCastList
        {
            // Returns the stored array itself, not a copy, so changes to its elements show up in
            // this setting.
            get
            {
                return m_BroadCastList;
            }
            set
            {
                m_BroadCastList = value;
            }
        }

        /// <summary>
        /// ブロードキャスト送信設定のリトライ間隔 (sec)
        /// </summary>
        public int BroadCastTime
        {
            get
            {
                return m_BroadCastTime;
            }
            set
            {
                m_BroadCastTime = value;
            }
        }

        /// <summary>
        /// SNMP設定のセッション時間
        /// </summary>
        public int SessionTime
        {
            get
            {
                return m_SessionTime;
            }
            set
            {
                m_SessionTime = value;
            }
        }

        /// <summary>
        /// SNMP設定のコミュニティ名
        /// </summary>
        public String Community
        {
            // Null can be assigned even though the constructor starts it empty.
            get
            {
                return m_Community;
            }
            set
            {
                m_Community = value;
            }
        }

        /// <summary>
        /// SNMP設定のユーザー名
        /// </summary>
        public String UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }

        /// <summary>
        /// SNMP設定のコンテキスト名
        /// </summary>
        public String ContextName
        {
            get
            {
                return m_ContextName;
            }
            set
            {
                m_ContextName = value;
            }
        }

        /// <summary>
        /// SNMPのバージョン1使用
        /// </summary>
        public Boolean IsVerison1
        {
            get
            {
                return m_IsVerison1;
            }
            set
            {
                m_IsVerison1 = value;
            }
        }

        /// <summary>
        /// ブロードキャスト検索
        /// </summary>
        public Boolean IsBroadcastSearch
        {
            get
            {
                return m_IsBroadcastSearch;
            }
            set
            {
                m_IsBroadcastSearch = value;
            }
        }

        /// <summary>
        /// 指定IPアドレス設定の開始IPアドレス
        /// </summary>
        public String StartIPAddress
        {
            // Kept as plain text; nothing here checks that it parses as an address or that it lies
            // before EndIPAddress.
            get
            {
                return m_StartIPAddress;
            }
            set
            {
                m_StartIPAddress = value;
            }
        }

        /// <summary>
        /// 指定IPアドレス設定の終了IPアドレス
        /// </summary>
        public String EndIPAddress
        {
            get
            {
                return m_EndIPAddress;
            }
            set
            {
                m_EndIPAddress = value;
            }
        }

        /// <summary>
        /// PingListの情報
        /// </summary>
        public List<PingInfo> PingList
        {
            get
            {
                // Returns the stored list itself; adding or removing ranges through it changes
                // this setting directly.
                return m_PingList;
            }
            set
            {
                m_PingList = value;
            }
        }
        #endregion
    }
}
