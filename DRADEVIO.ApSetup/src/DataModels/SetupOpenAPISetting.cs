/*
 * Holds the connection, credential, logging and version settings that SetupMFPInfo copies into its
 * library settings: InitCommonLibrarySetting reads the log fields, and
 * InitDeviceCommunicationSetting reads the port, SSL flag, timeout, proxy, both sets of
 * credentials, device lock and the SETUP function version. Every property is a plain get and set
 * over one field with no checks. Unlike the search settings, this class carries no Serializable
 * attribute.
 */
using System;

namespace DRADEVIO.ApSetup.DataModels
{
    /// <summary>
    /// OpenAPI設定
    /// </summary>
    public class SetupOpenAPISetting
    {
        #region private property

        private int m_OpenAPILogMaxSize;
        private String m_OpenAPILogFilePath;
        /// <summary>
        /// Not assigned in the constructor, so it starts at 0 like the numbers that are.
        /// </summary>
        private int m_OpenAPILogOutputType;
        private int m_Port;
        private Boolean m_IsSsl;
        private int m_Timeout;
        private Boolean m_IsProxySetting;
        private String m_ProxyAddress;
        private String m_OpenAPIPassword;
        private String m_OpenAPIUserName;
        private String m_ImplementVersion_Coer;
        private String m_ImplementVersion_DeviceCustomize;
        private int m_ProtocolVersion_Major;
        private int m_ProtocolVersion_Minor;
        /// <summary>
        /// Sent to the device as decimal text.
        /// </summary>
        private int m_DeviceLock;
        private String m_UserName;
        private String m_UserPassword;
        /// <summary>
        /// Read by SetupMFPInfo only when the device's chosen function type is "6"; the major and
        /// minor here then replace the device's own.
        /// </summary>
        private int m_SETUP_FunctionVer_Major;
        private int m_SETUP_FunctionVer_Minor;

        #endregion

        #region constructor

        /// <summary>
        /// 初期値
        /// </summary>
        public SetupOpenAPISetting()
        {
            // Strings start empty, not null; SetupMFPInfo calls Trim on the log path, the proxy
            // address and all four credential strings, and Trim on null throws.
            m_OpenAPILogMaxSize = 0;
            m_OpenAPILogFilePath = "";
            // Port and timeout start at 0 and are passed into the device settings unchanged.
            m_Port = 0;
            m_IsSsl = false;
            m_Timeout = 0;
            m_IsProxySetting = false;
            m_ProxyAddress = "";
            m_OpenAPIPassword = "";
            m_OpenAPIUserName = "";
            m_ImplementVersion_Coer = "";
            m_ImplementVersion_DeviceCustomize = "";
            m_ProtocolVersion_Major = 0;
            m_ProtocolVersion_Minor = 0;
            m_DeviceLock = 0;
            m_UserName = "";
            m_UserPassword = "";
            m_SETUP_FunctionVer_Major = 0;
            m_SETUP_FunctionVer_Minor = 0;
        }
        #endregion



        #region public property

        /// <summary>
        /// OpenAPIのログ最大サイズ
        /// </summary>
        public int OpenAPILogMaxSize
        {
            get
            {
                return m_OpenAPILogMaxSize;
            }
            set
            {
                m_OpenAPILogMaxSize = value;
            }
        }

        /// <summary>
        /// OpenAPIのログ出力先フォルダ
        /// </summary>
        public String OpenAPILogFilePath
        {
            get
            {
                return m_OpenAPILogFilePath;
            }
            set
            {
                // Assigning null here makes InitCommonLibrarySetting throw when it trims the path.
                m_OpenAPILogFilePath = value;
            }
        }

        /// <summary>
        /// OpenAPIのログ出力タイプ
        /// </summary>
        public int OpenAPILogOutputType
        {
            get
            {
                return m_OpenAPILogOutputType;
            }
            set
            {
                m_OpenAPILogOutputType = value;
            }
        }

        /// <summary>
        /// ポート
        /// </summary>
        public int Port
        {
            get
            {
                return m_Port;
            }
            set
            {
                // An int, so values outside the TCP port range are stored without complaint.
                m_Port = value;
            }
        }

        /// <summary>
        /// Sslあり
        /// </summary>
        public Boolean IsSsl
        {
            get
            {
                return m_IsSsl;
            }
            set
            {
                m_IsSsl = value;
            }
        }

        /// <summary>
        /// タイムアウト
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
        /// プロキシアドレスを設定
        /// </summary>
        public Boolean IsProxySetting
        {
            get
            {
                return m_IsProxySetting;
            }
            set
            {
                // Applies to device communication only; GetDeviceDescription queries the device
                // with its proxy switched off whatever this says.
                m_IsProxySetting = value;
            }
        }


        /// <summary>
        /// プロキシアドレス
        /// </summary>
        public String ProxyAddress
        {
            get
            {
                return m_ProxyAddress;
            }
            set
            {
                m_ProxyAddress = value;
            }
        }

        /// <summary>
        /// OpenAPIのパスワード
        /// </summary>
        public String OpenAPIPassword
        {
            get
            {
                return m_OpenAPIPassword;
            }
            set
            {
                // A null value makes InitDeviceCommunicationSetting return false when it trims it.
                m_OpenAPIPassword = value;
            }
        }

        /// <summary>
        /// OpenAPIのユーザー名
        /// </summary>
        public String OpenAPIUserName
        {
            get
            {
                return m_OpenAPIUserName;
            }
            set
            {
                m_OpenAPIUserName = value;
            }
        }

        /// <summary>
        /// ImplementVersionのCoer
        /// </summary>
        public String ImplementVersion_Coer
        {
            get
            {
                return m_ImplementVersion_Coer;
            }
            set
            {
                m_ImplementVersion_Coer = value;
            }
        }

        /// <summary>
        /// ImplementVersionのDeviceCustomize
        /// </summary>
        public String ImplementVersion_DeviceCustomize
        {
            get
            {
                return m_ImplementVersion_DeviceCustomize;
            }
            set
            {
                m_ImplementVersion_DeviceCustomize = value;
            }
        }

        /// <summary>
        /// プロトコルバージョンのメジャー
        /// </summary>
        public int ProtocolVersion_Major
        {
            get
            {
                return m_ProtocolVersion_Major;
            }
            set
            {
                m_ProtocolVersion_Major = value;
            }
        }

        /// <summary>
        /// プロトコルバージョンのマイナー
        /// </summary>
        public int ProtocolVersion_Minor
        {
            get
            {
                return m_ProtocolVersion_Minor;
            }
            set
            {
                m_ProtocolVersion_Minor = value;
            }
        }

        /// <summary>
        /// デバイスロック
        /// </summary>
        public int DeviceLock
        {
            get
            {
                return m_DeviceLock;
            }
            set
            {
                m_DeviceLock = value;
            }
        }

        /// <summary>
        /// ユーザー名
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
        /// パスワード
        /// </summary>
        public String UserPassword
        {
            get
            {
                return m_UserPassword;
            }
            set
            {
                // As with the API password, a null value here or in UserName makes
                // InitDeviceCommunicationSetting return false.
                m_UserPassword = value;
            }
        }

        /// <summary>
        /// SETUPアプリモードのメジャー
        /// </summary>
        public int SETUP_FunctionVer_Major
        {
            get
            {
                return m_SETUP_FunctionVer_Major;
            }
            set
            {
                // Converted with ToString when sent, e.g. 2 becomes "2".
                m_SETUP_FunctionVer_Major = value;
            }
        }

        /// <summary>
        /// SETUPアプリモードのマイナー
        /// </summary>
        public int SETUP_FunctionVer_Minor
        {
            get
            {
                return m_SETUP_FunctionVer_Minor;
            }
            set
            {
                m_SETUP_FunctionVer_Minor = value;
            }
        }

        #endregion
    }
}
