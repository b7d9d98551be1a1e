/*
 * Converts the confirm-setting exchange between MessageScan 3.5 device messages and SDK IF
 * objects. ToReqSdkIF turns an incoming DevReqExtConfirmSetting into a ReqConfirmSetting, and
 * ToResMessage turns the SDK's ResConfirmSetting into the DevResExtConfirmSetting reply. Each
 * method creates an empty target and passes it to CopyValue.CopyTo with the input and a table of
 * member-name pairs. In each pair the left name belongs to the device message and the right name
 * to the SDK object.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.Deserialization;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.Serialization;
using Freq = DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtConfirmSettingNS;
using Fres = DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevResExtConfirmSettingNS;
using Rreq = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmSettingNS;
using Rres = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Convert
{
	/// <summary>
	/// EventConfirmSetting に対する情報の転写を行うクラスです
	/// </summary>
	/// <remarks></remarks>
	internal class EventConfirmSettingParameter
	{
		/// <summary>
		/// EventConfirmSettingParameter クラスのインスタンスを初期化します
		/// </summary>
		/// <remarks></remarks>
		public EventConfirmSettingParameter()
			: base()
		{
		}

		/// <summary>
		/// デバイスからのリクエストを指定のSDKリクエスト(IF ReqConfirmSetting)へ変換します
		/// </summary>
		/// <param name="input">デバイスから送信されてきたリクエストを指定します</param>
		/// <returns>SDKリクエスト(IF ReqConfirmSetting)を返します</returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks></remarks>
		public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmSettingNS.ReqConfirmSetting ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtConfirmSettingNS.DevReqExtConfirmSetting input)
		{
			// Seven rows cover ApplicationRegistration, DeviceInformation, CategoryNode,
			// JobTicket, Session, User and CustomValue, the parts of the device request that the
			// SDK request receives.
			String[,] moto_saki ={
	{ "DevReqExtConfirmSetting.ApplicationRegistration", "ReqConfirmSetting.ApplicationRegistration" },
	{ "DevReqExtConfirmSetting.DeviceInformation", "ReqConfirmSetting.DeviceInformation" },
	{ "DevReqExtConfirmSetting.CategoryNode", "ReqConfirmSetting.CategoryNode" },
	{ "DevReqExtConfirmSetting.JobTicket", "ReqConfirmSetting.JobTicket" },
	{ "DevReqExtConfirmSetting.Session", "ReqConfirmSetting.Session" },
	{ "DevReqExtConfirmSetting.User", "ReqConfirmSetting.User" },
	{ "DevReqExtConfirmSetting.CustomValue", "ReqConfirmSetting.CustomValue" }
};
			DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmSettingNS.ReqConfirmSetting result = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmSettingNS.ReqConfirmSetting();

			CopyValue aaa = new CopyValue();
			// false, where the SDK request is the target, which is the opposite setting from
			// ToResMessage below.
			aaa.CopyTo(false, moto_saki, input, result);

			return result;
		}

		/// <summary>
		/// SDKレスポンス(IF ResConfirmSetting)をデバイスへのレスポンスへ変換します
		/// </summary>
		/// <param name="input">SDKレスポンス(IF ResConfirmSetting)を指定します</param>
		/// <returns>デバイスへのレスポンスを返します</returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks></remarks>
		public static DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevResExtConfirmSettingNS.DevResExtConfirmSetting ToResMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS.ResConfirmSetting input)
		{
			// The reply table has only Result, so nothing else in ResConfirmSetting is named for
			// copying.
			String[,] moto_saki ={
	{ "DevResExtConfirmSetting.Result", "ResConfirmSetting.Result"}
};
			DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevResExtConfirmSettingNS.DevResExtConfirmSetting result = new DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevResExtConfirmSettingNS.DevResExtConfirmSetting();

			CopyValue aaa = new CopyValue();
			// true, where the device reply is the object being filled.
			aaa.CopyTo(true, moto_saki, input, result);

			return result;
		}
	}
}
