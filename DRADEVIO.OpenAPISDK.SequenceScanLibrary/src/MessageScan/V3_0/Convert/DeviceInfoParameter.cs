/*
 * Turns the device-info response message into the SDK DeviceInfo type. A fifteen-row name table,
 * built on each call, is passed to CopyValue.CopyTo. Each row pairs an AppResExtGetDeviceInfo
 * member with the DeviceInfo member of the same name, so only these members are named for copying.
 * The public constructor does nothing, and the conversion itself is static.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Convert;
using DRADEVIO.OpenAPISDK.MessageScan3_0Library.IF.AppResExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_0.Convert
{
	/// <summary>
	/// Device parameter loader
	/// </summary>
	class DeviceInfoParameter
	{
		/// <summary>
		/// Empty; ToResSdkIF is static, so callers need no instance.
		/// </summary>
		public DeviceInfoParameter()
		{
		}

		#region Application->IF

		/// <summary>
		/// Returns a new DeviceInfo built from the members listed in the table below.
		/// </summary>
		public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input)
		{
			// Adding a device-info member to the conversion means adding a row here, with the
			// message name first and the SDK name second.
			string[,] parameterTable = {{"AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation"},
										   {"AppResExtGetDeviceInfo.ScannerInformation", "DeviceInfo.ScannerInformation"},
										   {"AppResExtGetDeviceInfo.OpenAPIInformation", "DeviceInfo.OpenAPIInformation"},
										   {"AppResExtGetDeviceInfo.AuthenticationInformation", "DeviceInfo.AuthenticationInformation"},
										   {"AppResExtGetDeviceInfo.PanelInformation", "DeviceInfo.PanelInformation"},
										   {"AppResExtGetDeviceInfo.NetworkInformation", "DeviceInfo.NetworkInformation"},
										   {"AppResExtGetDeviceInfo.ScanFunctionInformation", "DeviceInfo.ScanFunctionInformation"},
										   {"AppResExtGetDeviceInfo.UserContact", "DeviceInfo.UserContact"},
											{"AppResExtGetDeviceInfo.SupportFunction", "DeviceInfo.SupportFunction"},
											{"AppResExtGetDeviceInfo.HDD", "DeviceInfo.HDD"},
											{"AppResExtGetDeviceInfo.AuthenticationDeviceList", "DeviceInfo.AuthenticationDeviceList"},
											{"AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability"},
											{"AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation"},
											{"AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation"},
											{"AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation"}};
			DeviceInfo output = new DeviceInfo();

			Setable commonConvert = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Convert.CopyValue();
			// False because the input is the message-side type, named in the first column.
			commonConvert.CopyTo(false, parameterTable, input, output);
			return output;
		}
		#endregion
	}
}
