/*
 * Builds the outgoing change-screen message from the SDK request by copying three named members
 * through CopyValue. The class is only used through its static method; the private constructor
 * stops instances from being created.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.MessageScan3_0Library.IF.AppReqExtChangeScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqChangeScreenNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_0.Convert
{
	/// <summary>
	/// ChangeScreen parameter loader
	/// </summary>
	class ChangeScreenParameter
	{
		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		private ChangeScreenParameter()
		{
		}

		#endregion

		#region Application -> IF
		/// <summary>
		/// The name table is rebuilt on every call instead of being kept in a field.
		/// </summary>
		public static AppReqExtChangeScreen ToReqMessage(ReqChangeScreen input)
		{
			// Only these three members are named for copying to the message.
			string[,] parameterTable = {{"AppReqExtChangeScreen.ApplicationRegistration", "ReqChangeScreen.ApplicationRegistration"},
										{"AppReqExtChangeScreen.Screen", "ReqChangeScreen.Screen"},
										{"AppReqExtChangeScreen.OptionalMessageInfo", "ReqChangeScreen.OptionalMessageInfo"}
									   };
			AppReqExtChangeScreen output = new AppReqExtChangeScreen();

			Setable commonConvert = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Convert.CopyValue();
			// True because the input is the SDK-side ReqChangeScreen, named in the second column.
			commonConvert.CopyTo(true, parameterTable, input, output);
			return output;
			
		}
		#endregion
	}
}
