/*
 * Turns the device's close-screen notification message into the SDK report type by copying four
 * named members through CopyValue.CopyTo. The conversion is a static method with a per-call table.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevRptExtNotifyCloseScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptNotifyCloseScreenNS;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert
{
	class EventNotifyCloseScreenParameter
	{
		/// <summary>
		/// Empty; callers use the static ToRptSdkIF.
		/// </summary>
		public EventNotifyCloseScreenParameter() 
		{
		}

		#region Message->SDK IF Type
		public static RptNotifyCloseScreen ToRptSdkIF(DevRptExtNotifyCloseScreen input)
		{
			// ApplicationRegistration, DeviceInformation, User and CloseInfo are the only members
			// named for copying.
			string[,] parameterTable = {{"DevRptExtNotifyCloseScreen.ApplicationRegistration", "RptNotifyCloseScreen.ApplicationRegistration"},
										{"DevRptExtNotifyCloseScreen.DeviceInformation", "RptNotifyCloseScreen.DeviceInformation"},
										{"DevRptExtNotifyCloseScreen.User", "RptNotifyCloseScreen.User"},
										{"DevRptExtNotifyCloseScreen.CloseInfo", "RptNotifyCloseScreen.CloseInfo"}};
			RptNotifyCloseScreen output = new RptNotifyCloseScreen();
			Setable commonConvert = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Convert.CopyValue();
			// False because the input is the message-side DevRptExtNotifyCloseScreen, named in the
			// first column.
			commonConvert.CopyTo(false, parameterTable, input, output);
			return output;
		}
		#endregion
	}
}
