using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// スキャンアプリ（レポート）を表します。
    /// </summary>
    public abstract class ScanDevReport : IDevReport
    {
        /// <summary>
        /// MACアドレスを取得・設定します。
        /// </summary>
        protected String m_MacAddress;
        /// <summary>
        /// セッションIDを取得・設定します。
        /// </summary>
        protected String m_SessionID;
        /// <summary>
        /// スキャンアプリケーションのノードを取得・設定します。
        /// </summary>
        protected String m_MfpNode;
        /// <summary>
        /// メッセージ名を取得・設定します。
        /// </summary>
        protected String m_MessageName;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public ScanDevReport()
        {
        }
        /// <summary>
        /// セッションIDを取得します。
        /// </summary>
        public String SessionID
        {
            // The fields behind these properties are filled by the derived classes while they
            // parse, and they stay null when a message leaves them out.
            get { return m_SessionID; }
        }
        /// <summary>
        /// MFPノードを取得します。
        /// </summary>
        public String MfpNode
        {
            // This node is echoed back unchanged when a derived request is turned back into a raw
            // message.
            get { return m_MfpNode; }
        }
        /// <summary>
        /// メッセージ名称を取得します。
        /// </summary>
        public String OpenAPIMessageName
        {
            get { return m_MessageName; }
        }
    }
}
