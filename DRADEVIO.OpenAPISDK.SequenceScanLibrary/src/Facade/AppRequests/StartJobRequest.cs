/*
 * Holds the parameters of a request that asks an external application to start a scan job, and
 * either sends it to a given address or maps it to and from the ReqStartJob interface object. The
 * constructor gives every string field an empty value and creates default scan, FTP transfer and
 * custom-setting objects, so ToReqStartJob works on a fresh instance. Both Send overloads first
 * check that ClientProtocol still names the scan application type. They then get a
 * ScanBrowserClient for the address, give it this request's protocol and call its StartJob. Parse
 * is the inverse of ToReqStartJob and leaves most fields unchanged where the source lacks a
 * section.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.ScanSettings;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
	/// <summary>
	/// スキャンジョブの実行を他社アプリへ要求するクラスです
	/// </summary>
	/// <seealso cref="DRADEVIO.SDKSequenceScanLibrary.DevRequests.StartJobResponse"/>
	/// <seealso cref="DRADEVIO.SDKSequenceScanLibrary.DevRequests.StartJobResponseEventHandler"/>
	/// <alert class="info">    
	/// <para>StartJobRequest で複数のアプリケーション機能でのスキャンを要求することはできません。</para>
	/// <para>SDK スキャン機能、SDK スキャン機能以外のアプリケーション機能を同時に使用したい場合は StartJobRequest で複数のアプリケーション機能指定できる他社アプリを用いてください。</para>
	/// </alert>
	public class StartJobRequest : ScanAppRequest
	{
		/// <summary>
		/// Copied to Session.ID on conversion; starts as an empty string rather than null.
		/// </summary>
		private String m_SessionID;
		/// <summary>
		/// ユーザーが登録したアプリケーションのセッションIDを取得または設定します
		/// </summary>
		public String SessionID
		{
			get
			{
				return m_SessionID;
			}
			set
			{
				m_SessionID = value;
			}
		}

		/// <summary>
		/// Held as a number here but carried as a decimal string in ReqStartJob. ToReqStartJob
		/// writes it with ToString, for example 12 becomes "12". Parse reads it back with
		/// Int32.Parse, so a non-numeric No in the source makes Parse throw.
		/// </summary>
		private Int32 m_ApplicationNo;
		/// <summary>
		/// 要求する宛先アプリケーションの固有の番号を取得または設定します
		/// </summary>
		public Int32 ApplicationNo
		{
			get
			{
				return m_ApplicationNo;
			}
			set
			{
				m_ApplicationNo = value;
			}
		}

		private String m_ApplicationID;
		/// <summary>
		/// 要求する宛先アプリケーションの固有の名前を取得または設定します
		/// </summary>
		public String ApplicationID
		{
			get
			{
				return m_ApplicationID;
			}
			set
			{
				m_ApplicationID = value;
			}
		}

		private String m_UserID;
		/// <summary>
		/// 他社アプリ上でのユーザーを識別する番号を取得または設定します
		/// </summary>
		public String UserID
		{
			get
			{
				return m_UserID;
			}
			set
			{
				m_UserID = value;
			}
		}

		private String m_UserName;
		/// <summary>
		/// 他社アプリ上でのユーザーの表示名を取得または設定します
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
		/// Mapped to and from the message's preview value through OAPConvert.OFFON in both
		/// directions.
		/// </summary>
		private Boolean m_DisplayPreview;
		/// <summary>
		/// プレビュー表示を要求するかどうかを取得または設定します
		/// </summary>
		public Boolean DisplayPreview
		{
            get
			{
				return m_DisplayPreview;
			}
			set
			{
				m_DisplayPreview = value;
			}
		}
		
		/// <summary>
		/// Declared as the base transfer type. Parse replaces it with an FTP or WebDAV instance
		/// according to the incoming Type, and ToReqStartJob leaves out the transfer section when
		/// it is null.
		/// </summary>
		private ImageTransferSetting m_ImageTransferSetting;
		/// <summary>
		/// 画像送信プロトコル情報を取得または設定します
		/// </summary>
		public ImageTransferSetting ImageTransferSetting
		{
			get
			{
				return m_ImageTransferSetting;
			}
			set
			{
				m_ImageTransferSetting = value;
			}
		}
		
		private SelectedScanSetting m_ScanSetting;
		/// <summary>
		/// 選択スキャン設定を取得または設定します
		/// </summary>
		public SelectedScanSetting ScanSetting
		{
			get
			{
				return m_ScanSetting;
			}
			set
			{
				m_ScanSetting = value;
			}
		}

		/// <summary>
		/// スキャン要求に使用されるコントロールファイルの格納先を取得または設定します。
		/// </summary>
		private String m_CategoryNode;
		/// <summary>
		/// Parse overwrites this whenever the source has a ControlFileSetting section, even when
		/// that section's CategoryNode is null.
		/// </summary>
		public String CategoryNode
		{
			get
			{
				return m_CategoryNode;
			}
			set
			{
				m_CategoryNode = value;
			}
		}

		private String m_JobTicketID;
		/// <summary>
		/// ジョブチケットIDを取得または設定します
		/// </summary>
		public String JobTicketID
		{
			get
			{
				return m_JobTicketID;
			}
			set
			{
				m_JobTicketID = value;
			}
		}

		/// <summary>
		/// Callers cannot assign this, only edit the object. Parse may swap in a new instance, so a
		/// reference taken before Parse can stop being the one that ToReqStartJob reads.
		/// </summary>
		private DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue m_CustomSetting;
		/// <summary>
		/// 追加情報を取得します
		/// </summary>
		public DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue CustomSetting
		{
			get
			{
				return m_CustomSetting;
			}
		}

		/// <summary>
		/// StartJobRequest クラスのインスタンスを初期化します。
		/// </summary>
		/// <remarks>
		/// <para>初期化された StartJobRequest は以下の値が設定されています。</para>
		/// <para>MessageName = "AppReqExtStartJob"</para>
		/// <para>ClientProtocol.FunctionVersion.ApplicationType = ApplicationType.ScanApplication</para>
		/// <para>DisplayPreview = false</para>
		/// <para>ImageTransferSetting = FtpImageTransferSetting</para>
		/// </remarks>
		public StartJobRequest()
			: base()
		{
			// Strings start empty rather than null, so a request converted without being filled in
			// carries empty identifiers.
			m_ApplicationID = String.Empty;
			m_SessionID = String.Empty;
			m_UserID = String.Empty;
			m_UserName = String.Empty;

            // Both Send overloads throw unless this value is still ScanApplication, so changing it
            // on ClientProtocol after construction makes sending fail.
            ClientProtocol.FunctionVersion.ApplicationType = OpenAPISDK.CommonLibrary.Facade.ApplicationType.ScanApplication;
			m_MessageName = "AppReqExtStartJob";

            m_DisplayPreview = false;
			// Default objects are created so that conversion has something to convert before a
			// caller assigns its own settings.
			m_ScanSetting = new SelectedScanSetting();
			m_ImageTransferSetting = new FtpImageTransferSetting();
			m_CategoryNode = String.Empty;
			m_JobTicketID = String.Empty;
			m_CustomSetting = new DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue();
		}

		/// <summary>
		/// StartJobRequest オブジェクトを送信します
		/// </summary>
		/// <param name="address">宛先TO</param>
		/// <returns>他社アプリがエラー応答を返却した場合は false を、それ以外の場合は true を返します。</returns>
		/// <exception cref="System.InvalidOperationException"></exception>
		/// <remarks>このメソッドを使用する場合は　ClientProtocol の ApplicationType は ScanApplication でなければなりません</remarks>
		public Boolean Send(String address)
		{
			// Reset before the type check, so a throw or a successful send leaves no NACK error
			// from an earlier call.
			m_NackError = null;
			m_HasNackError = false;

			if (ClientProtocol.FunctionVersion.ApplicationType != ApplicationType.ScanApplication)
			{
				throw new InvalidOperationException("s_ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + ClientProtocol.FunctionVersion.ApplicationType);
			}

			// The client is looked up per address, and its protocol is replaced with this
			// request's before StartJob is called, so this request's ClientProtocol governs the
			// send.
			ScanBrowserClient node = ScanBrowserClientManager.GetScanBrowserClient(address);

			node.SetClientProtocol(this.ClientProtocol);
			try
			{
				// A NACK from the application arrives as SDKLibraryNackException. It is converted
				// to NackError, kept for the caller and turned into a false result, while any
				// other exception propagates.
				node.StartJob(this);
			}
			catch (OpenAPISDK.CommonLibrary.SDKLibraryNackException ex)
			{
				m_NackError = (NackError)ex;
				m_HasNackError = true;
				return false;
			}

			return true;
		}

		/// <summary>
		/// StartJobRequest オブジェクトを非同期送信します
		/// </summary>
		/// <param name="address">宛先TO</param>
		/// <remarks>このメソッドを使用する場合は　ClientProtocol の ApplicationType は ScanApplication でなければなりません
		/// </remarks>
		public void Send(String address, Int32 delayTime, StartJobResponseEventHandler callback)
		{
			// This overload leaves the stored NACK fields untouched and catches no exception.
			// delayTime and callback go to the client's StartJob as given.
			if (ClientProtocol.FunctionVersion.ApplicationType != ApplicationType.ScanApplication)
			{
				throw new InvalidOperationException("s_ApplicationType is invalid value in ClientProtocol.FunctionVersion property. : " + ClientProtocol.FunctionVersion.ApplicationType);
			}

			ScanBrowserClient node = ScanBrowserClientManager.GetScanBrowserClient(address);

			node.SetClientProtocol(this.ClientProtocol);
			node.StartJob(this, delayTime, callback);
		}

		/// <summary>
		/// StartJobRequest クラスをReqStartJob 形式に変換します
		/// </summary>
		/// <returns></returns>
		/// <remarks>ImageTransferSetting プロパティが null の場合は ImageTransferProtocolSetting パラメータは設定されません
		/// </remarks>
		public virtual DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS.ReqStartJob ToReqStartJob()
		{
			// Every section is built new on each call, so the returned object shares no wrapper
			// objects with earlier results.
			DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS.ReqStartJob result = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS.ReqStartJob();
			result.Session = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS.Session();
			result.Session.ID = m_SessionID;
			result.ApplicationRegistration = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS.ApplicationRegistration();
			result.ApplicationRegistration.No = m_ApplicationNo.ToString();
			result.ApplicationRegistration.ID = m_ApplicationID;
			result.User = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS.User();
			result.User.ID = this.UserID;
			result.User.Name = this.UserName;
			// The job type is fixed to this literal for every request built here, and Parse does
			// not read it back.
			result.StartJobType = "2";

			result.Preview = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.OFFON( m_DisplayPreview);

			result.ScanSetting = ScanSettingConvert.ToScanSetting(this.m_ScanSetting);

			result.ControlFileSetting = new IF.ReqStartJobNS.ControlFileSetting();
			result.ControlFileSetting.CategoryNode = m_CategoryNode;

			result.ControlFileSetting.JobTicket = new IF.ReqStartJobNS.JobTicket();
			result.ControlFileSetting.JobTicket.ID = this.m_JobTicketID;

			result.ControlFileSetting.CustomValue = PanelConvert.ToCustomValue(this.m_CustomSetting);

			// Only the transfer setting is checked for null. When it is null, the result's
			// ImageTransferProtocolSetting stays as the new ReqStartJob has it.
			if (this.m_ImageTransferSetting != null)
			{
				result.ImageTransferProtocolSetting = this.m_ImageTransferSetting.ToImageTransferProtocolSetting();
			}

			return result;
		}

		/// <summary>
		/// ReqStartJob オブジェクトの内容をプロパティに設定します
		/// </summary>
		/// <param name="source">値を設定する ReqStartJob オブジェクト</param>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks>ImageTransferProtocolSetting パラメータの Type が FTP の場合は FtpImageTransferSetting を、WEBDAV の場合は WebDavImageTransferSetting を使用して解釈します</remarks>
		/// <alert class="info">
		/// ReqStartJob が ImageTransferProtocolSetting パラメータを持っていない時は ImageTransferSetting は変更されません
		/// ReqStartJob が ScanSetting パラメータを持っていない時は ScanSetting は変更されません
		/// ReqStartJob が ControlFileSetting.CustomValue パラメータを持っていない場合は CustomSetting は空の値に設定されます
		/// </alert>
		public virtual void Parse(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqStartJobNS.ReqStartJob source)
		{
			// Each section below is applied only when present, so a partial source updates just
			// the matching properties. Within a present section every field is copied, nulls
			// included.
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (source.ApplicationRegistration != null)
			{
				this.m_ApplicationNo = Int32.Parse( source.ApplicationRegistration.No);
				m_ApplicationID = source.ApplicationRegistration.ID;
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

			if (source.Preview != null)
			{
                m_DisplayPreview = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.OAPConvert.OFFON(source.Preview);
			}
			if (source.ImageTransferProtocolSetting != null)
			{
				// Type arrives as a numeric string and is parsed and cast to
				// ScanTransferProtocolType. FTP and WEBDAV each get a fresh instance, dropping
				// earlier values, before Parse reads the section into it.
				switch((ScanTransferProtocolType)Int32.Parse(source.ImageTransferProtocolSetting.Type))
				{
					case ScanTransferProtocolType.FTP:
						m_ImageTransferSetting = new FtpImageTransferSetting();
						break;
					case ScanTransferProtocolType.WEBDAV:
						m_ImageTransferSetting = new WebDavImageTransferSetting();
						break;
				}

				m_ImageTransferSetting.Parse(source.ImageTransferProtocolSetting);
			}
			if (source.ScanSetting != null)
			{
				// The converter's result is cast to SelectedScanSetting, so any other type
				// returned there raises InvalidCastException.
				m_ScanSetting = (SelectedScanSetting)ScanSettingConvert.ToScanSetting(source.ScanSetting);
			}

			if (source.ControlFileSetting != null)
			{
				m_CategoryNode = source.ControlFileSetting.CategoryNode;

				// A missing JobTicket keeps the previous ID instead of clearing it.
				if (source.ControlFileSetting.JobTicket != null)
				{
					m_JobTicketID = source.ControlFileSetting.JobTicket.ID;
				}

				// Unlike the other fields, CustomSetting is reset to an empty value when the
				// section exists without a CustomValue.
				if (source.ControlFileSetting.CustomValue != null)
				{
					m_CustomSetting = PanelConvert.ToPanelScreenValue(source.ControlFileSetting.CustomValue);
				}
				else
				{
					m_CustomSetting = new DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens.PanelScreenValue();
				}
			}
		}
	}
}
