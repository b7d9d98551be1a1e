/*
 * Abstract base for a transfer destination protocol setting: it holds an encryption setting and
 * the protocol type. Subclasses override ToImageTransferProtocolSetting and Parse, call these base
 * versions first, and then add their own configuration section. The protocol type is written as
 * its integer value in a string and parsed back the same way.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ImageTransferProtocolSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade
{
	/// <summary>
	/// 本体アプリへ通知する転送先プロトコル設定を表す抽象基底クラスです。
	/// 転送先プロトコルを新規追加する場合、本クラスを継承します。
	/// </summary>
	public abstract class ImageTransferSetting
	{
		/// <summary >暗号化設定情報</summary>
		private EncryptionSetting m_Encryption;
		/// <summary >転送先プロトコル</summary>
		protected ScanTransferProtocolType m_Protocol;
		#region プロパティ
		/// <summary>
		/// 暗号化設定情報
		/// </summary>
		public EncryptionSetting Encryption
		{
			get { return m_Encryption; }
		}
		/// <summary>
		/// 転送先プロトコル
		/// </summary>
		public ScanTransferProtocolType Protocol
		{
			get { return m_Protocol; }
			set { m_Protocol = value; }
		}
		#endregion
		/// <summary>
		/// ImageTransferSettingのインスタンスを初期化します。
		/// </summary>
		public ImageTransferSetting(ScanTransferProtocolType protocol)
		{
			// The encryption object is created once and exposed without a setter; Parse updates
			// this same instance.
			m_Encryption = new EncryptionSetting();
			m_Protocol = protocol;
		}

		/// <summary>
		/// ImageTransferSettingのプロパティをIF ClassのImageTransferProtocolSettingのプロパティにコピーします。
		/// </summary>
		public virtual ImageTransferProtocolSetting ToImageTransferProtocolSetting()
		{
			ImageTransferProtocolSetting setting = new ImageTransferProtocolSetting();
			// ImageTransfer
			setting.ImageTransfer = new ImageTransfer();
			// Security is always created and its encryption section is filled from
			// EncryptionSetting.ToEncription, so every message carries one.
			setting.ImageTransfer.Security = new Security();
			// Encryption
			setting.ImageTransfer.Security.Encription = m_Encryption.ToEncription();
			// Protocol
			setting.Type = ((int)m_Protocol).ToString();
			// The Type field holds the protocol enum as an integer string, as written just before
			// this return.
			return setting;
		}
		/// <summary>
		/// IF ClassのImageTransferProtocolSettingのプロパティをImageTransferSettingのプロパティにコピーします。
		/// </summary>
		/// <param name="source">設定情報</param>
		public virtual void Parse(ImageTransferProtocolSetting source)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			// Encryption is parsed only when ImageTransfer, Security and the encryption section
			// are all present; otherwise the current encryption setting is kept.
			if (source.ImageTransfer != null && source.ImageTransfer.Security != null
				&& source.ImageTransfer.Security.Encription != null)
				m_Encryption.Parse(source.ImageTransfer.Security.Encription);
			// Type is required: null or non-numeric text throws. The parsed value replaces the
			// protocol given at construction, so an FtpImageTransferSetting can end up holding
			// another protocol type.
			m_Protocol = (ScanTransferProtocolType)int.Parse(source.Type);
		}
	}
}
