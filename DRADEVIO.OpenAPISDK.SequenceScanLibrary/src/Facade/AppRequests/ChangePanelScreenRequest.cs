/*
 * Represents a request to the main-unit application to switch its panel screen, and converts it to
 * and from the ReqChangeScreen interface class. A subclass fixes the screen type through the
 * constructor, and the caller fills in the application number and ID. Send chooses a client from
 * the application type in ClientProtocol, passes this object to it, and records a NACK as error
 * state instead of letting it escape. ToReqChangeScreen and Parse are virtual, so subclasses call
 * the base version first and then add their own fields.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqChangeScreenNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
	/// <summary>
	/// 本体アプリに対する画面切替要求を表します。
	/// </summary>
	public abstract class ChangePanelScreenRequest : ScanAppRequest
	{
		/// <summary >アプリケーション識別番号</summary>
		private int m_ApplicationNo;
		/// <summary >アプリケーション識別文字列</summary>
		private string m_ApplicationID;
		/// <summary >画面の種類</summary>
		private PanelScreenType m_PanelScreenType;
		#region プロパティ
		/// <summary>
		/// アプリケーション識別番号
		/// </summary>
		public int ApplicationNo
		{
			get { return m_ApplicationNo; }
			set { m_ApplicationNo = value; }
		}
		/// <summary>
		/// アプリケーション識別文字列
		/// </summary>
		public string ApplicationID
		{
			get { return m_ApplicationID; }
			set { m_ApplicationID = value; }
		}
		#endregion

		/// <summary>
		/// ChangePanelScreenRequestのインスタンスを初期化します。
		/// </summary>
		public ChangePanelScreenRequest(PanelScreenType screenType)
			: base()
		{
			// The screen type is fixed at construction and no property exposes it, so after this
			// only Parse can change it. ApplicationID starts as an empty string rather than null.
			m_MessageName = "AppReqExtChangeScreen";
			m_PanelScreenType = screenType;
			m_ApplicationID = string.Empty;
		}
		/// <summary>
		/// 本体アプリへ画面切替要求を送信します。
		/// </summary>
		/// <param name="address">本体アプリのIPアドレス</param>
		/// <returns>処理結果イベントを受信する場合はtrue、受信しない場合はfalse</returns>
		public bool Send(string address)
		{
			// Clears the NACK state from any earlier Send, so a reused request reports only the
			// result of this call.
			m_NackError = null;
			m_HasNackError = false;
			ScanClientBase client = null;
			// Client choice: Scan uses ScanClientManager and ScanBrowser uses
			// ScanBrowserClientManager. Any other value throws InvalidOperationException before
			// anything is sent.
			switch (this.ClientProtocol.FunctionVersion.ApplicationType)
			{
				case ApplicationType.Scan:
					client = ScanClientManager.GetScanClient(address);
					break;
				case ApplicationType.ScanBrowser:
					client = ScanBrowserClientManager.GetScanBrowserClient(address);
					break;
				default:
					throw new InvalidOperationException("s_ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + this.ClientProtocol.FunctionVersion.ApplicationType);
			}
			// The protocol settings must be applied to the client before ChangePanelScreen runs.
			client.SetClientProtocol(this.ClientProtocol);
			try
			{
				client.ChangePanelScreen(this);
			}
			catch (SDKLibraryNackException exception)
			{
				// Only SDKLibraryNackException is caught and kept as a NackError with a false
				// return. Any other exception leaves Send with the error flag still false.
				m_NackError = (NackError)exception;
				m_HasNackError = true;
				return false;
			}
			// True means the client call finished without a NACK.
			return true;
		}
		/// <summary>
		/// ChangePanelScreenRequestのプロパティをIF ClassのReqChangeScreenのプロパティにコピーします。
		/// </summary>
		public virtual ReqChangeScreen ToReqChangeScreen()
		{
			ReqChangeScreen request = new ReqChangeScreen();
			// ApplicationRegistration
			request.ApplicationRegistration = new ApplicationRegistration();
			// Both numbers go out as decimal strings: application number 7 becomes "7", and the
			// screen type becomes its enum integer.
			request.ApplicationRegistration.No = m_ApplicationNo.ToString();
			request.ApplicationRegistration.ID = m_ApplicationID;
			// Screen
			request.Screen = new Screen();
			request.Screen.Type = ((int)m_PanelScreenType).ToString();
			return request;
		}
		/// <summary>
		/// IF ClassのReqChangeScreenのプロパティをChangePanelScreenRequestのプロパティにコピーします。
		/// </summary>
		/// <param name="source">AppReqExtChangeScreenメッセージ</param>
		public virtual void Parse(ReqChangeScreen source)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (source.ApplicationRegistration != null)
			{
				// Sections missing from source leave the current values unchanged. int.Parse
				// throws on a null or non-numeric No, and then the screen section is never read.
				m_ApplicationNo = int.Parse(source.ApplicationRegistration.No);
				m_ApplicationID = source.ApplicationRegistration.ID;
			}
			if (source.Screen != null)
				m_PanelScreenType = (PanelScreenType)int.Parse(source.Screen.Type);
		}
	}
}
