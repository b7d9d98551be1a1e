/*
 * Typed form of the device's session start request, read from and written back to the raw
 * ReqConnect message. The constructor sets the message name and parses the raw request at once, so
 * construction fails with the same exceptions as Parse. Parse fills the inherited MAC address,
 * node and session ID, and its own application number, name and language, from whichever sections
 * are present. ToReqConnect writes all of them back into a new message.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConnectNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// セッション開始要求を表します。
    /// </summary>
    public class SessionBeginRequest : ScanDevRequest
    {
        private Int32 m_ApplicationNo;
        private String m_ApplicationName;
        private PanelLanguage m_Language;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="request">セッション開始要求の生データ</param>
        public SessionBeginRequest(ReqConnect request)
        {
            m_MessageName = "DevReqExtConnect";
            Parse(request);
        }
        /// <summary>
        /// セッション開始要求の生データに変換して返します。
        /// </summary>
        /// <returns></returns>
        public ReqConnect ToReqConnect()
        {
            ReqConnect request = new ReqConnect();
            request.DeviceInformation = new DeviceInformation();
            request.DeviceInformation.DeviceID = m_MacAddress;
            request.ApplicationRegistration = new ApplicationRegistration();
            request.ApplicationRegistration.Name = m_ApplicationName;
            request.ApplicationRegistration.Node = m_MfpNode;
            // The number is written as decimal text, so a message parsed with No "7" comes back as
            // "7", while text such as "07" comes back as "7".
            request.ApplicationRegistration.No = m_ApplicationNo.ToString();
            request.Session = new IF.Common.SessionNS.Session();
            request.Session.ID = m_SessionID;
            request.Langcode = ((Int32)m_Language).ToString();
            return request;
        }
        /// <summary>
        /// セッション開始要求の生データを解析し、セッション開始要求の各プロパティに設定します。
        /// </summary>
        /// <param name="source"></param>
        public void Parse(ReqConnect source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
                // Int32.Parse throws when No is null, not a whole number or out of range; the node
                // assigned just before stays set. Without an ApplicationRegistration section the
                // number stays 0.
                m_ApplicationNo = Int32.Parse(source.ApplicationRegistration.No);
                m_ApplicationName = source.ApplicationRegistration.Name;
            }
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.Session != null)
            {
                m_SessionID = source.Session.ID;
            }
            if (source.Langcode != null)
            {
                // A missing Langcode leaves the language at the enum default of 0, which
                // ToReqConnect then writes as "0".
                m_Language = (PanelLanguage)Int32.Parse(source.Langcode);
            }
        }

        /// <summary>
        /// 管理番号を取得します。
        /// </summary>
        public Int32 ApplicationNo
        {
            get { return m_ApplicationNo; }
        }
        /// <summary>
        /// アプリケーション名を取得します。
        /// </summary>
        public String ApplicationName
        {
            get { return m_ApplicationName; }
        }
        /// <summary>
        /// パネルタッチ時の言語を取得します。
        /// </summary>
        public PanelLanguage Language
        {
            get { return m_Language; }
        }
    }
}
