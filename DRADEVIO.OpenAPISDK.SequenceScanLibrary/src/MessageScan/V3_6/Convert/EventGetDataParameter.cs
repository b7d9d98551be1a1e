/*
 * Converts GetData messages between the MessageScan 3.6 classes and the SDK interface classes.
 * Each direction builds a table of dotted member-path pairs rooted at the class names and hands
 * it, with the input and a new output object, to CopyValue.CopyTo. The request direction covers
 * eight members and the response direction nine. A member that should be carried over must appear
 * in the matching table.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert
{
	/// <summary>
	/// MessageScan3.6版メッセージとIF ClassのReqGetData&amp;ResGetData間の変換処理を行います。
	/// </summary>
	internal class EventGetDataParameter
	{

		/// <summary>
		/// DevReqExtGetDataメッセージをIF ClassのReqGetDataにコピーします。
		/// </summary>
		/// <param name="input">DevReqExtGetDataメッセージ</param>
		/// <returns>IF ClassのReqGetData</returns>
		public static SequenceScanLibrary.IF.ReqGetDataNS.ReqGetData ToReqSdkIF(MessageScan3_6Library.IF.DevReqExtGetDataNS.DevReqExtGetData input)
		{
			// Each row pairs a path on the 3.6 message with a path on ReqGetData. Here the first
			// column names the input type and the second the output type.
			string[,] copyMapping =
{
{"DevReqExtGetData.ApplicationRegistration","ReqGetData.ApplicationRegistration"},
{"DevReqExtGetData.DeviceInformation","ReqGetData.DeviceInformation"},
{"DevReqExtGetData.Session","ReqGetData.Session"},
{"DevReqExtGetData.User","ReqGetData.User"},
{"DevReqExtGetData.Screen","ReqGetData.Screen"},
{"DevReqExtGetData.ControlValueList","ReqGetData.ControlValueList"},
{"DevReqExtGetData.ObtainCondition","ReqGetData.ObtainCondition"},
{"DevReqExtGetData.Langcode","ReqGetData.Langcode"}
};

			DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS.ReqGetData output
				= new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetDataNS.ReqGetData();
			CopyValue obj = new CopyValue();
			// The request direction passes false as the first CopyTo argument and ToResMessage
			// passes true. The table and both objects are handed over unchanged.
			obj.CopyTo(false, copyMapping, input, output);
			return output;
		}
		/// <summary>
		/// IF ClassのResGetDataをDevResExtGetDataメッセージにコピーします。
		/// </summary>
		/// <param name="input">IF ClassのResGetData</param>
		/// <returns>DevResExtGetDataメッセージ</returns>
		public static DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetDataNS.DevResExtGetData ToResMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS.ResGetData input)
		{
			// Here the first column names the output type, DevResExtGetData, and the second the
			// input type, ResGetData. This is the reverse of ToReqSdkIF, and the true flag passed
			// to CopyTo goes with this order.
			string[,] copyMapping =
{
{"DevResExtGetData.Result","ResGetData.Result"},
{"DevResExtGetData.Type","ResGetData.Type"},
{"DevResExtGetData.CategoryList","ResGetData.CategoryList"},
{"DevResExtGetData.JobTicketData","ResGetData.JobTicketData"},
{"DevResExtGetData.Message","ResGetData.Message"},
{"DevResExtGetData.ControlList","ResGetData.ControlList"},
{"DevResExtGetData.OptionalMessageData","ResGetData.OptionalMessageData"},
{"DevResExtGetData.DisplayControl","ResGetData.DisplayControl"},
{"DevResExtGetData.ReturnScreen","ResGetData.ReturnScreen"}
};
            // A new message object is built on every call, so the input is never changed by the
            // copy.
            MessageScan3_6Library.IF.DevResExtGetDataNS.DevResExtGetData output =
                new DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetDataNS.DevResExtGetData();
			CopyValue obj = new CopyValue();
			obj.CopyTo(true, copyMapping, input, output);
			return output;
		}
	}
}
