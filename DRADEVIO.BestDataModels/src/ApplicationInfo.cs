/*
 * Holds one application's registration record together with an authentication type and a
 * display-application type. The number, name and node properties read and write straight through
 * to the registration object, so they work only after RegistrationInfo has been set. The two enum
 * values are kept separately and start at None.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConnectNS;

namespace DRADEVIO.BestDataModels
{
    public class ApplicationInfo
    {
        #region メンバー変数
        // 登録情報
        private ApplicationRegistration m_RegistrationInfo = null;

        // 認証タイプ
        EnumAuthenticationType m_AuthType = EnumAuthenticationType.None;

        // 表示アプリケーション
        EnumApplicationType m_ApType = EnumApplicationType.None;

        #endregion

        #region プロパティ

        /// <summary>
        /// 登録情報
        /// </summary>
        public ApplicationRegistration RegistrationInfo
        {
            get { return m_RegistrationInfo; }
            set { m_RegistrationInfo = value; }
        }

        /// <summary>
        /// アプリケーション番号
        /// </summary>
        public string MfpApNo
        {
            get { return m_RegistrationInfo.No; }
            // Writes into the registration object itself, so any other code holding the same
            // ApplicationRegistration sees the new number.
            set { m_RegistrationInfo.No = value; }
        }

        /// <summary>
        /// アプリケーション名称
        /// </summary>
        public string MfpApName
        {
            get { return m_RegistrationInfo.Name; }
            set { m_RegistrationInfo.Name = value; }
        }

        /// <summary>
        /// ノード名称
        /// </summary>
        public string MfpApNode
        {
            get { return m_RegistrationInfo.Node; }
            set { m_RegistrationInfo.Node = value; }
        }

        /// <summary>
        /// 認証タイプ
        /// </summary>
        public EnumAuthenticationType AuthType
        {
            get { return m_AuthType; }
            set { m_AuthType = value; }
        }

        /// <summary>
        /// 表示アプリケーション
        /// </summary>
        public EnumApplicationType ApType
        {
            get { return m_ApType; }
            set { m_ApType = value; }
        } 
        #endregion
    }
}
