/*
 * Converts the get-screen exchange for MessageScan 3.6. A DevReqExtGetScreen from the device
 * becomes the SDK's ReqGetScreen, and the SDK's ResGetScreen becomes a DevResExtGetScreen reply.
 * Each method creates an empty target and hands it, with the input and a table of member-name
 * pairs, to CopyValue.CopyTo. In that table the device-side name is on the left and the SDK name
 * on the right.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Serialization;
using DRADEVIO.OpenAPISDK.MessageScan3_6Library.Deserialization;
using DRADEVIO.OpenAPISDK.MessageScan3_6Library.Serialization;
using Freq = DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtGetScreenNS;
using Fres = DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetScreenNS;
using Rreq = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS;
using Rres = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert
{
	/// <summary>
	/// EventGetScreen に対する情報の転写を行うクラスです
	/// </summary>
	/// <remarks></remarks>
	internal class EventGetScreenParameter
	{
		/// <summary>
		/// EventGetScreenParameter クラスのインスタンスを初期化します
		/// </summary>
		/// <remarks></remarks>
		public EventGetScreenParameter()
			: base()
		{
		}

		/// <summary>
		/// デバイスからのリクエストを指定のSDKリクエスト(IF ReqGetScreen)へ変換します
		/// </summary>
		/// <param name="input">デバイスから送信されてきたリクエストを指定します</param>
		/// <returns>SDKリクエスト(IF ReqGetScreen)を返します</returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks></remarks>
		public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS.ReqGetScreen ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtGetScreenNS.DevReqExtGetScreen input)
		{
			// Six rows, covering ApplicationRegistration, DeviceInformation, Session, User,
			// EventInfo and Langcode, name what the SDK request receives.
			String[,] moto_saki ={
	{ "DevReqExtGetScreen.ApplicationRegistration", "ReqGetScreen.ApplicationRegistration" },
	{ "DevReqExtGetScreen.DeviceInformation", "ReqGetScreen.DeviceInformation" },
	{ "DevReqExtGetScreen.Session", "ReqGetScreen.Session" },
	{ "DevReqExtGetScreen.User", "ReqGetScreen.User" },
	{ "DevReqExtGetScreen.EventInfo", "ReqGetScreen.EventInfo" },
    { "DevReqExtGetScreen.Langcode", "ReqGetScreen.Langcode" }
};
			DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS.ReqGetScreen result = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetScreenNS.ReqGetScreen();

			CopyValue aaa = new CopyValue();
			// false, where the SDK request is the object being filled.
			aaa.CopyTo(false, moto_saki, input, result);

			return result;
		}

		/// <summary>
		/// SDKレスポンス(IF ResGetScreen)をデバイスへのレスポンスへ変換します
		/// </summary>
		/// <param name="input">SDKレスポンス(IF ResGetScreen)を指定します</param>
		/// <returns>デバイスへのレスポンスを返します</returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks></remarks>
		public static DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetScreenNS.DevResExtGetScreen ToResMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetScreenNS.ResGetScreen input)
		{
			// Result, Screen and PreCheck are the only parts of ResGetScreen named for the reply.
			String[,] moto_saki ={
	{ "DevResExtGetScreen.Result", "ResGetScreen.Result" },
	{ "DevResExtGetScreen.Screen", "ResGetScreen.Screen" },
	{ "DevResExtGetScreen.PreCheck", "ResGetScreen.PreCheck"}
};
			DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetScreenNS.DevResExtGetScreen result = new DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetScreenNS.DevResExtGetScreen();

			CopyValue aaa = new CopyValue();
			// true, where the 3.6 device reply is the target.
			aaa.CopyTo(true, moto_saki, input, result);

			return result;
		}
	}
}
