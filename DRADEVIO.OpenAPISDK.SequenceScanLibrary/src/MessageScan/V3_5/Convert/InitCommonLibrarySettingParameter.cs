/*
 * Copies the SDK logging and data-check settings into this message version's CommonLibrarySetting.
 * The name table is built inside the static method on each call rather than held by an instance.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.CommonLibrarySettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Convert
{
	/// <summary>
	/// SDK設定項目の変換を行うためのparameterを機種ごとに設定するクラス
	/// </summary>
	class InitCommonLibrarySettingParameter
	{
		/// <summary>
		/// Empty; ToMessage is static and uses no instance state.
		/// </summary>
		public InitCommonLibrarySettingParameter() 
		{
		}

		/// <summary>
		/// ScanSDKのロギング機能で出力するログの設定からメッセージクラスの型へ変換するための情報を作成する
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
		{
			// Same two rows as the table held in a field by the other message version's class of
			// this name.
			string[,] parameterTable = {{"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
										{"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}};

			CommonLibrarySetting output = new CommonLibrarySetting();
			Setable commonConvert = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Convert.CopyValue();
			// True because the input is the SDK interface type.
			commonConvert.CopyTo(true, parameterTable, input, output);
			return output;
		}
	}
}
