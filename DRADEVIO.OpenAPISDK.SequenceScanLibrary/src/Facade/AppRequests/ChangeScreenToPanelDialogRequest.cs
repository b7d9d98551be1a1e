/*
 * Builds and sends a request that switches a device's operation panel to a panel dialog screen,
 * and converts that request to and from the ReqChangeScreen form. Send picks a scan or
 * scan-browser client by the application type in ClientProtocol.FunctionVersion, gives it the
 * protocol, and calls ChangePanelScreen with this instance. ToReqChangeScreen adds the screen ID
 * and an optional message block to the base conversion, tagged "2" with ApplicationID. The loginID
 * overload retags that block "1" with the login ID. Parse reverses the mapping and restores
 * ApplicationID only from a "2" block.
 */
using System;

using DRADEVIO.OpenAPISDK.Util;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF.AttributeNS;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqChangeScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Devices;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    /// <summary>
    /// スクリーンを遷移させます。 
    /// </summary>
    public class ChangeScreenToPanelDialogRequest : ChangePanelScreenRequest
    {
        /// <summary>
        /// Screen ID written to Screen.ID of the outgoing request and read back by Parse; it starts
        /// as an empty string, not null.
        /// </summary>
        private string m_ScreenID;

        /// <summary>
        /// ChangeScreenToPanelDialogRequestクラスのインスタンスを初期化します。
        /// </summary>
        public ChangeScreenToPanelDialogRequest()
            : base(DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenType.PANEL_DIALOG)
        {
            // A request built before ScreenID is set therefore carries an empty screen ID rather
            // than null.
            m_ScreenID =string.Empty;
        }

        /// <summary>
        /// パネル画面に移動し、パネル機能のアプリ画面でダイアログを表示させます。既に表示済のダイアログを閉じ、指定した画面を表示します。
        /// </summary>
        /// <param name="address">OpenAPIを使用する機器のIPアドレス。</param>
        /// <param name="loginID">ログインIDを使用して認証された場合のログインID。</param>
        /// <returns>OpenAPIの処理に成功した場合はtrue。そうでない場合はfalse。</returns>
        public bool Send(string address, string loginID)
        {
            // Initializes member field
            m_NackError = null;
            // Clearing the previous outcome first lets one instance be sent repeatedly without a
            // stale NACK from an earlier call.
            m_HasNackError = false;
            ScanClientBase client = null;

            // The client type follows the application type set on the protocol, not the class of
            // this request; SCAN and SCANBROWSER clients come from separate managers keyed by
            // address.
            switch (ClientProtocol.FunctionVersion.ApplicationType)
            {
                case ApplicationType.SCAN :
                    client = ScanClientManager.GetScanClient(address);
                    break;

                case ApplicationType.SCANBROWSER :
                    client = ScanBrowserClientManager.GetScanBrowserClient(address);
                    break;

                default :
                    // Any other application type ends the send before a client is used, so no NACK
                    // state is recorded and the exception reaches the caller.
                    throw new InvalidOperationException("s_ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + ClientProtocol.FunctionVersion.ApplicationType);
            }

            // The protocol is handed to the client before ChangePanelScreen so that call runs with
            // this request's protocol settings.
            client.SetClientProtocol(ClientProtocol);

            try
            {
                // Only SDKLibraryNackException becomes a false result; any other exception from
                // the client passes through and leaves m_HasNackError false.
                client.ChangePanelScreen(this, loginID);
            }
            catch (SDKLibraryNackException e)
            {
                // The exception is cast to NackError and kept, so the NACK details stay available
                // after Send returns false.
                m_NackError = (NackError)e;
                m_HasNackError = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// このインスタンスを送受信用のクラスへ変換します。
        /// </summary>
        /// <returns>
        /// このインスタンスを送受信用のクラスに変換した結果を返します。
        /// 変換に失敗した場合は数値以外の項目に対して設定が無い送受信用のクラスが返ります。
        /// </returns>
        public override ReqChangeScreen ToReqChangeScreen()
        {
            // Starts from the base conversion and adds what a dialog needs; Screen is used
            // directly, so the base result must already contain one.
            ReqChangeScreen converted = base.ToReqChangeScreen();
            converted.Screen.ID = m_ScreenID;
            converted.OptionalMessageInfo = new OptionalMessageInfo();
            // Type "2" marks the optional message ID as an application ID, and Parse checks for
            // the same code when reading a request back.
            converted.OptionalMessageInfo.Type = "2";
            converted.OptionalMessageInfo.ID = ApplicationID;
            return converted;
        }

        /// <summary>
        /// このインスタンスを送受信用のクラスへ変換します。
        /// </summary>
        /// <param name="loginID">ログインIDを使用して認証された場合のログインID。</param>
        /// <returns>
        /// このインスタンスを送受信用のクラスに変換した結果を返します。
        /// 変換に失敗した場合は数値以外の項目に対して設定が無い送受信用のクラスが返ります。
        /// </returns>
        public ReqChangeScreen ToReqChangeScreen(string loginID)
        {
            // Reuses the application-ID form and then overwrites both fields, so loginID "user01"
            // yields an otherwise identical request whose message block has Type "1" and ID
            // "user01".
            ReqChangeScreen converted = ToReqChangeScreen();
            converted.OptionalMessageInfo.Type = "1";
            converted.OptionalMessageInfo.ID = loginID;
            return converted;
        }

        /// <summary>
        /// 引数で指定した送受信用のインスタンスの内容をこのクラスへ設定します。
        /// </summary>
        /// <param name="source">変換元の送受信用クラス。</param>
        public override void Parse(ReqChangeScreen source)
        {
            // Base fields are restored first, and the dialog fields below are applied on top of
            // them.
            base.Parse(source);

            // Without a Screen element the current ScreenID is kept rather than cleared.
            if (source.Screen != null)
            {
                m_ScreenID = source.Screen.ID;
            }
            // A type "1" block carries a login ID, not an application ID, so it is ignored and
            // ApplicationID keeps its current value.
            if (source.OptionalMessageInfo != null && source.OptionalMessageInfo.Type == "2")
            {
                this.ApplicationID = source.OptionalMessageInfo.ID;
            }
        }

        /// <summary>
        /// 変更したいスクリーンの種別を取得または設定します。
        /// プロパティの詳細については、IF ChangeScreenのScreen要素のID属性を参照してください。
        /// </summary>
        public string ScreenID
        {
            get
            {
                return m_ScreenID;
            }
            set
            {
                m_ScreenID = value;
            }
        }

    }
}
