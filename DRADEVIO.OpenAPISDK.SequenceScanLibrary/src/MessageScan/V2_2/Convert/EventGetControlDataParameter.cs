/*
 * Converts a device get-control-data request into the SDK request type, and the SDK response back
 * into the device response message. Each conversion hands a two-column name table to
 * CopyValue.CopyTo. Both tables list the message-side member first and the SDK-side member second.
 * The first CopyTo argument is false where the input is the message type and true where the input
 * is the SDK type.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.DevReqExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.DevResExtGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Convert;
 
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_2.Convert
{
	/// <summary>
	/// get control data parameter loader.
	/// </summary>
	class EventGetControlDataParameter 
	{
		#region member variable
		/// <summary>
		/// Built once per instance in the constructor and reused by every ToReqSdkIF call.
		/// </summary>
		private string[,] m_ReqParameterTable;
		/// <summary>
		/// Used by ToResMessage; only Result and SelectionData are listed.
		/// </summary>
		private string[,] m_ResParameterTable;
		#endregion

		public EventGetControlDataParameter()
		{
			// Six request members map one-to-one under the same names.
			m_ReqParameterTable = 
				new string[,]
				{
					{"DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration"},
					{"DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation"},
					{"DevReqExtGetControlData.Session", "ReqGetControlData.Session"},
					{"DevReqExtGetControlData.User", "ReqGetControlData.User"},
					{"DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition"},
					{"DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode"}

				};

			m_ResParameterTable = 
				new string[,]
				{
					{"DevResExtGetControlData.Result", "ResGetControlData.Result"},
					{"DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData"}
				};

		}

		/// <summary>
		/// Returns a new ReqGetControlData filled with the members named in the request table.
		/// </summary>
		public ReqGetControlData ToReqSdkIF(DevReqExtGetControlData input)
		{
			ReqGetControlData output = new ReqGetControlData();
			// False here, where the input is the message-side type in the first column.
			new CopyValue().CopyTo(false, m_ReqParameterTable, input, output);
			return output;
		}

		public DevResExtGetControlData ToResMessage(ResGetControlData input)
		{
			DevResExtGetControlData output = new DevResExtGetControlData();
			// True here, where the input is the SDK type named in the second column.
			new CopyValue().CopyTo(true, m_ResParameterTable, input, output);
			return output;
		}
}

}
