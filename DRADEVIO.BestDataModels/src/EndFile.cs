/*
 * Bundles five SDK objects into one holder for the HTTP INFO file data: function version, session,
 * application registration, device information and job information. Each field starts null, and
 * the properties only store and return references. Nothing here checks that a part is present or
 * consistent with the others, so a reader must test each property for null.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.DeviceInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobInformationNS;

namespace DRADEVIO.BestDataModels
{
    /// <summary>
    /// HTTP INFOファイルに入れるデータ
    /// </summary>
    public class EndFile
    {
        #region メンバ変数

        /// <summary>
        /// All five references are assigned only through the setters below, and the constructor
        /// leaves every one of them null.
        /// </summary>
        private FunctionVersion m_FunctionVersion = null;
        private Session m_Session = null;
        private ApplicationRegistration m_ApplicationRegistration = null;
        private DeviceInformation m_DeviceInformation = null;
        private JobInformation m_JobInformation = null;

        #endregion

        #region コンストラクタ

        public EndFile()
        {

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 機能バージョン
        /// </summary>
        /// <remarks>検索しやすいようにここでも記載</remarks>
        public FunctionVersion FunctionVersion
        {
            get 
            { return this.m_FunctionVersion; }
            set
            {
                // The setter stores the reference itself, so later changes made to the
                // FunctionVersion object by its owner show through this property.
                this.m_FunctionVersion = value;
            }
        }

        /// <summary>
        /// セッション情報
        /// </summary>
        public Session Session
        {
            get { return this.m_Session; }
            set
            {
                this.m_Session = value;
            }
        }

        /// <summary>
        /// アプリケーション登録情報
        /// </summary>
        public ApplicationRegistration ApplicationRegistration
        {
            get { return this.m_ApplicationRegistration; }
            set
            {
                // Stores the reference the same way as the other setters, and assigning null
                // clears this part again.
                this.m_ApplicationRegistration = value;
            }
        }

        /// <summary>
        /// 装置情報
        /// </summary>
        public DeviceInformation DeviceInformation
        {
            get { return this.m_DeviceInformation; }
            set
            {
                this.m_DeviceInformation = value;
            }
        }

        /// <summary>
        /// ジョブ情報
        /// </summary>
        public JobInformation JobInformation
        {
            get { return this.m_JobInformation; }
            set
            {
                this.m_JobInformation = value;
            }
        }

        #endregion

    }
}
