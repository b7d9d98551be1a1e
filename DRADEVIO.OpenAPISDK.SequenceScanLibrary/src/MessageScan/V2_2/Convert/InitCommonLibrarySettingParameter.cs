/*
 * Copies the SDK logging and data-check settings into the message-layer CommonLibrarySetting for
 * this message version. The name table is built once per instance and passed to CopyValue.CopyTo.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.CommonLibrarySettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_2.Convert
{
	/// <summary>
	/// SDK設定項目の変換を行うためのparameterを機種ごとに設定するクラス
	/// </summary>
	class InitCommonLibrarySettingParameter
	{
		/// <summary>
		/// Both columns use the same type name, although the input and output types are in
		/// different namespaces.
		/// </summary>
		private string[,] m_ParameterTable;

		public InitCommonLibrarySettingParameter() 
		{
			m_ParameterTable = 
				new string[,]
				{
					{"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
					{"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}
				};
		}

		/// <summary>
		/// ScanSDKのロギング機能で出力するログの設定からメッセージクラスの型へ変換するための情報を作成する
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
		{
			// The output is the message-layer type imported by the using directive; the input is
			// the SDK interface type.
			CommonLibrarySetting output = new CommonLibrarySetting();
			Setable commonConvert = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Convert.CopyValue();
			// True because the input is the SDK-side object.
			commonConvert.CopyTo(true, m_ParameterTable, input, output);
			return output;
		}
	}
}
