/*
 * Builds and sends the request that asks a device, reached by address, to close a browser
 * application identified by a number, an ID and a session ID. The three values come either from
 * the properties or from Parse, which reads them out of a ReqCloseApplication tag, and
 * ToReqCloseApplication writes them back into a new tag. Send checks that the protocol is still
 * set to the sequence-copy type fixed in the constructor, fetches a client for the address and
 * hands this object to it. A Nack from the device is stored in the inherited Nack fields and
 * reported as false.
 */
using System;

using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqCloseApplicationNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    /// <summary>
    /// [CloseApplication] メッセージ。
    /// </summary>
    public class CloseBrowserApplicationRequest : ScanAppRequest
    {
        #region メンバ変数

        /// <summary>
        /// セッションID。
        /// </summary>
        private string m_SessionID;

        /// <summary>
        /// アプリケーションNo。
        /// </summary>
        private int m_ApplicationNo;

        /// <summary>
        /// アプリケーションID。
        /// </summary>
        private string m_ApplicationID;

        #endregion

        #region コンストラクタ / デストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public CloseBrowserApplicationRequest()
        {
            // The application type is fixed here and checked again in Send, so a protocol changed
            // to another type after construction makes Send throw rather than send.
            m_ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.SEQUENCE_COPY_A3;

            m_MessageName = "AppReqExtCloseApplication";
            // Empty strings rather than null, so ToReqCloseApplication writes empty IDs when
            // nothing was set, while the number stays at its default of 0.
            m_SessionID = string.Empty;
            m_ApplicationID = string.Empty;
        }

        #endregion

        #region 公開メソッド / プロパティ

        /// <summary>
        /// シーケンスコピー機能にメッセージを送信する。
        /// </summary>
        /// <param name="address">アドレス。</param>
        /// <returns>
        /// 成功--True
        /// 失敗--False
        /// </returns>
        public bool Send(string address)
        {
            // Nack返却情報クリア
            m_NackError = null;
            // Cleared before any check, so a Nack from an earlier Send is not reported after this
            // call, including a call that throws below.
            m_HasNackError = false;

            if (ClientProtocol.FunctionVersion.ApplicationType != ApplicationType.SEQUENCE_COPY_A3)
            {
                throw new InvalidOperationException("s_ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " +
                    ClientProtocol.FunctionVersion.ApplicationType);
            }

            ScanBrowserClient client = ScanBrowserClientManager.GetScanBrowserClient(address);

            client.SetClientProtocol(ClientProtocol);

            try
            {
                // Only the SDK Nack exception is caught, so any other exception from the client
                // leaves this method.
                client.CloseBrowserApplication(this);
            }
            catch (CommonLibrary.SDKLibraryNackException ex)
            {
                // Nack返却情報を設定
                m_NackError = (NackError)ex;
                m_HasNackError = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// &lt;ReqCloseApplicationタグ情報を取得する。
        /// </summary>
        /// <returns>
        /// &lt;ReqCloseApplicationタグ情報。
        /// </returns>
        public ReqCloseApplication ToReqCloseApplication()
        {
            ReqCloseApplication result = new ReqCloseApplication();
            result.ApplicationRegistration = new ApplicationRegistration();
            // Written as a decimal string, so 12 becomes "12", which Parse turns back into 12.
            result.ApplicationRegistration.No = m_ApplicationNo.ToString();
            result.ApplicationRegistration.ID = m_ApplicationID;
            result.Session = new IF.Common.SessionNS.Session();
            result.Session.ID = m_SessionID;
            return result;
        }

        /// <summary>
        /// &lt;ReqCloseApplicationタグ情報を解析する。
        /// </summary>
        /// <param name="source">&lt;ReqCloseApplicationタグ情報。</param>
        /// <exception cref="System.ArgumentNullException">
        /// sourceがnull。
        /// </exception>
        public void Parse(ReqCloseApplication source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // A missing section leaves the current values in place rather than clearing them.
            if (source.ApplicationRegistration != null)
            {
                // int.Parse throws on a null or non-numeric No, in which case neither the number
                // nor the ID below is updated.
                m_ApplicationNo = int.Parse(source.ApplicationRegistration.No);
                m_ApplicationID = source.ApplicationRegistration.ID;
            }
            if (source.Session != null)
            {
                m_SessionID = source.Session.ID;
            }
        }

        /// <summary>
        /// セッションIDを設定・取得する。
        /// </summary>
        public string SessionID
        {
            get { return m_SessionID; }
            set { m_SessionID = value; }
        }

        /// <summary>
        /// アプリケーションNoを設定・取得する。
        /// </summary>
        public int ApplicationNo
        {
            get { return m_ApplicationNo; }
            set { m_ApplicationNo = value; }
        }

        /// <summary>
        /// アプリケーションIDを設定・取得する。
        /// </summary>
        public string ApplicationID
        {
            get { return m_ApplicationID; }
            set { m_ApplicationID = value; }
        }

        #endregion
    }
}
