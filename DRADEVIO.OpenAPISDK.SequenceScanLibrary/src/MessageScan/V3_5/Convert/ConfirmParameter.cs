/*
 * Translates the confirm exchange: the SDK request ReqConfirm becomes the device message
 * AppReqExtConfirm, and the device reply AppResExtConfirm becomes ResConfirm. Both directions call
 * CopyValue.CopyTo with a table whose left column names device-message members and whose right
 * column names SDK members. The two differ only in the flag and in which object is created empty
 * as the target.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppReqExtConfirmNS;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppResExtConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Convert
{
	/// <summary>
	/// Confirm系メソッドに対する情報の転写を行うクラスです
	/// </summary>
	/// <remarks></remarks>
	internal class ConfirmParameter
	{
		/// <summary>
		/// ConfirmParameter クラスのインスタンスを初期化します
		/// </summary>
		/// <remarks></remarks>
		public ConfirmParameter()
			: base()
		{
		}

		/// <summary>
		/// SDKリクエスト(IF ReqConfirm)を指定のデバイスへのリクエスト(IL AppReqExtConfirm)へ変換します
		/// </summary>
		/// <param name="input">SDKリクエスト(IF ReqConfirm)を指定します</param>
		/// <returns>デバイスへのリクエスト(IL AppReqExtConfirm)を返します</returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks></remarks>
		public static AppReqExtConfirm ToReqMessage(ReqConfirm input)
		{
			// Session, ApplicationRegistration and Item are the rows listed for the request.
			String[,] moto_saki ={
	{ "AppReqExtConfirm.Session", "ReqConfirm.Session" },
	{ "AppReqExtConfirm.ApplicationRegistration", "ReqConfirm.ApplicationRegistration" },
	{ "AppReqExtConfirm.Item", "ReqConfirm.Item" }
};
			AppReqExtConfirm result = new AppReqExtConfirm();
			CopyValue aaa = new CopyValue();
			// true here, with the device message as the target.
			aaa.CopyTo(true, moto_saki, input, result);

			return result;
		}

		/// <summary>
		/// デバイスからのレスポンス(IL AppResExtConfirm)をSDKレスポンス(IF ResConfirm)へ変換します
		/// </summary>
		/// <param name="input">デバイスから送信されてきたレスポンス(IL AppResExtConfirm)を指定します</param>
		/// <returns>SDKレスポンス(IF ResConfirm)を返します</returns>
		/// <exception cref="System.ArgumentNullException"></exception>
		/// <remarks></remarks>
		public static ResConfirm ToResSdkIF(AppResExtConfirm input)
		{
			// The device type stays in the left column even though it is now the input, so the
			// columns follow message side rather than source and target.
			String[,] moto_saki ={                         { "AppResExtConfirm.Result", "ResConfirm.Result" },
	{ "AppResExtConfirm.Item", "ResConfirm.Item" }
};
			ResConfirm result = new ResConfirm();
			CopyValue aaa = new CopyValue();

			// false here, where the SDK object is the one filled.
			aaa.CopyTo(false, moto_saki, input, result);
			return result;
		}
	}
}
