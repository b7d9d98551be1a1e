/*
 * Copies the SDK's DeviceCommunicationSetting into the MessageScan 3.5 DeviceCommunicationSetting
 * through CopyValue.CopyTo. The two types share a simple name but live in different namespaces,
 * and the method names both with full paths so they can be told apart.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.Deserialization;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.Serialization;
using Freq = DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DeviceCommunicationSettingNS;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Convert
{
	/// <summary>
	/// InitDeviceCommunicationSetting に対する情報の転写を行うクラスです
	/// </summary>
	/// <remarks></remarks>
	internal class InitDeviceCommunicationSettingParameter
	{
		

		/// <summary>
		/// InitDeviceCommunicationSettingParameter クラスのインスタンスを初期化します
		/// </summary>
		/// <remarks></remarks>
		public InitDeviceCommunicationSettingParameter()
		{
			   
		}

		/// <summary>
		/// 指定のInitDeviceCommunicationSetting(IF DeviceCommunicationSetting)をSDKの通知(IF DeviceCommunicationSettingNS.DeviceCommunicationSetting)に変換します
		/// </summary>
		/// <param name="input">SDKの通知(IF DeviceCommunicationSettingNS.DeviceCommunicationSetting)を指定します</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks>
		/// </remarks>
		public static DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting ToMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting input)
		{
			// Both columns read the same because source and target have the same simple name. The
			// rows cover SendSetting, ReceiveSetting and FunctionVersionSetting.
			String[,] moto_saki = {
				{"DeviceCommunicationSetting.SendSetting", "DeviceCommunicationSetting.SendSetting"},
				{"DeviceCommunicationSetting.ReceiveSetting", "DeviceCommunicationSetting.ReceiveSetting"},
				{"DeviceCommunicationSetting.FunctionVersionSetting", "DeviceCommunicationSetting.FunctionVersionSetting"}
			};

			DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting result = new DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DeviceCommunicationSettingNS.DeviceCommunicationSetting();

			CopyValue aaa = new CopyValue();
			// true, as in the other converters shown that fill a device-library object.
			aaa.CopyTo(true, moto_saki, input, result);

			return result;
		}


	}
}
