/*
 * Typed form of the device's request to show the initial panel screen, read from and written back
 * to the raw ReqGetScreen message. The constructor sets the message name and a default of false
 * for the authentication flag, then calls Parse, which copies each raw section only when it is
 * present. ToReqGetScreen builds a complete raw message from the inherited MAC address, node and
 * session ID plus the user, flag and language held here.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// パネル初期画面表示要求を表します。
    /// </summary>
    public class InitialPanelScreenRequest : ScanDevRequest
    {
        private String m_UserID;
        private String m_UserName;
        private Boolean m_IsAfterAuthentication;
        private PanelLanguage m_Language;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="request">パネル初期画面表示要求の生データ</param>
        public InitialPanelScreenRequest(ReqGetScreen request)
        {
            m_MessageName = "DevReqExtGetScreen";
            // Set before Parse because Parse can only turn the flag on; any event type other than
            // NotifyAuthentication leaves it false.
            m_IsAfterAuthentication = false;
            Parse(request);
        }
        /// <summary>
        /// パネル初期画面表示要求の生データに変換して返します。
        /// </summary>
        /// <returns></returns>
        public ReqGetScreen ToReqGetScreen()
        {
            ReqGetScreen request = new ReqGetScreen();
            request.DeviceInformation = new DeviceInformation();
            request.DeviceInformation.DeviceID = m_MacAddress;
            request.ApplicationRegistration = new ApplicationRegistration();
            request.ApplicationRegistration.Node = m_MfpNode;
            request.Session = new IF.Common.SessionNS.Session();
            request.Session.ID = m_SessionID;
            request.User = new User();
            request.User.ID = m_UserID;
            request.User.Name = m_UserName;
            request.EventInfo = new IF.Common.EventInfoNS.EventInfo();
            // The raw event type is reduced to one flag, so only two types can come back out: a
            // parsed type that is neither value is written as NotifySelectedAppList.
            if (m_IsAfterAuthentication)
            {
                request.EventInfo.Type = ((Int32)AppEventType.NotifyAuthentication).ToString();
            }
            else
            {
                request.EventInfo.Type = ((Int32)AppEventType.NotifySelectedAppList).ToString();
            }
            // The language goes out as the decimal text of its enum value, so a value of 2 is
            // written as "2".
            request.Langcode = ((Int32)m_Language).ToString();
            return request;
        }
        /// <summary>
        /// パネル初期画面表示要求の生データを解析し、パネル初期画面表示要求の各プロパティに設定します。
        /// </summary>
        /// <param name="source"></param>
        public void Parse(ReqGetScreen source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // A missing section leaves the matching field at its earlier value rather than
            // clearing it.
            if (source.DeviceInformation != null)
            {
                m_MacAddress = source.DeviceInformation.DeviceID;
            }
            if (source.ApplicationRegistration != null)
            {
                m_MfpNode = source.ApplicationRegistration.Node;
            }
            if (source.Session != null)
            {
                m_SessionID = source.Session.ID;
            }
            if (source.User != null)
            {
                m_UserID = source.User.ID;
                m_UserName = source.User.Name;
            }
            if (source.EventInfo != null)
            {
                if (source.EventInfo.Type == ((Int32)AppEventType.NotifyAuthentication).ToString())
                {
                    m_IsAfterAuthentication = true;
                }
            }
            if (source.Langcode != null)
            {
                // Int32.Parse throws on text that is not a whole number or is out of range, and
                // the cast to PanelLanguage accepts any integer without checking that it is a
                // defined member.
                m_Language = (PanelLanguage)Int32.Parse(source.Langcode);
            }
        }

        /// <summary>
        /// ユーザーIDを取得します。
        /// </summary>
        public String UserID
        {
            get { return m_UserID; }
        }
        /// <summary>
        /// ユーザー名を取得します。
        /// </summary>
        public String UserName
        {
            get { return m_UserName; }
        }
        /// <summary>
        /// 認証後、初期画面表示要求が送られて来たか取得します。
        /// </summary>
        public Boolean IsAfterAuthentication
        {
            get { return m_IsAfterAuthentication; }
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
