/*
 * Converts an SDK ReqChangeScreen into the device message AppReqExtChangeScreen by passing
 * CopyValue.CopyTo a table of member-name pairs. The private constructor leaves the static
 * ToReqMessage as the only entry point.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppReqExtChangeScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqChangeScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Convert
{
	/// <summary>
	/// ChangeScreen に対する情報の転写を行うクラスです
	/// </summary>
	/// <remarks></remarks>
	internal class ChangeScreenParameter
	{
		/// <summary>
		/// ChangeScreenParameter クラスのインスタンスを初期化します
		/// </summary>
		private ChangeScreenParameter()
		{
		}

		/// <summary>
		/// ChangeScreen のSDKリクエスト(IF ReqChangeScreen)をデバイスへのリクエスト(IL AppReqExtChangeScreen)へ変換します
		/// </summary>
		/// <param name="input">ChangeScreen のSDKリクエスト(IF ReqChangeScreen)を指定します</param>
		/// <returns>ChangeScreen のデバイスへのリクエスト(IL AppReqExtChangeScreen)を返します</returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks></remarks>
		public static AppReqExtChangeScreen ToReqMessage(ReqChangeScreen input)
		{
			// Each row pairs a path on the device message, on the left, with the matching path on
			// the SDK request, on the right. Only ApplicationRegistration, Screen and
			// OptionalMessageInfo are listed.
			String[,] moto_saki ={						{ "AppReqExtChangeScreen.ApplicationRegistration", "ReqChangeScreen.ApplicationRegistration" },						{ "AppReqExtChangeScreen.Screen", "ReqChangeScreen.Screen" },						{ "AppReqExtChangeScreen.OptionalMessageInfo", "ReqChangeScreen.OptionalMessageInfo" } };
			AppReqExtChangeScreen result = new AppReqExtChangeScreen();

			CopyValue aaa = new CopyValue();
			// true is passed here, where the AppReqExt object is the one being filled.
			aaa.CopyTo(true, moto_saki, input, result);

			return result;
		}
	}
}
