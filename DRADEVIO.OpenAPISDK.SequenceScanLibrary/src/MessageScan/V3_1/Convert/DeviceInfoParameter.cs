/*
 * Converts a version 3.1 AppResExtGetDeviceInfo message into the library's DeviceInfo. It hands a
 * table of fifteen path pairs, the input and a new DeviceInfo to the V3_1 CopyValue, then returns
 * that DeviceInfo.
 */
using DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.AppResExtGetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_1.ConvertProcess;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_1.Convert {
	/// <summary>
	/// 撚紮鞯攜蛯孔I/F耋湊
	/// </summary>
	internal class DeviceInfoParameter {
		/// <summary>
		/// The class is used through its static method, and this constructor sets nothing.
		/// </summary>
		public DeviceInfoParameter(){
		}

		/// <summary>
		/// 徨仟恤久函
		/// </summary>
		public static DeviceInfo ToResSdkIF(AppResExtGetDeviceInfo input) {
			// Each row pairs a path under AppResExtGetDeviceInfo with the same-named path under
			// DeviceInfo. The paths are plain strings, so the compiler does not catch a renamed
			// property, and a section left out of this table is never named to CopyTo.
			string[,] tmpArrayList={
				{"AppResExtGetDeviceInfo.DeviceInformation","DeviceInfo.DeviceInformation" },
				{"AppResExtGetDeviceInfo.ScannerInformation","DeviceInfo.ScannerInformation" },
				{"AppResExtGetDeviceInfo.OpenAPIInformation","DeviceInfo.OpenAPIInformation" },
				{"AppResExtGetDeviceInfo.AuthenticationInformation","DeviceInfo.AuthenticationInformation" },
				{"AppResExtGetDeviceInfo.PanelInformation","DeviceInfo.PanelInformation" },
				{"AppResExtGetDeviceInfo.NetworkInformation","DeviceInfo.NetworkInformation" },
				{"AppResExtGetDeviceInfo.ScanFunctionInformation","DeviceInfo.ScanFunctionInformation" },
				{"AppResExtGetDeviceInfo.UserContact","DeviceInfo.UserContact" },
				{"AppResExtGetDeviceInfo.SupportFunction","DeviceInfo.SupportFunction" },
				{"AppResExtGetDeviceInfo.HDD","DeviceInfo.HDD" },
				{"AppResExtGetDeviceInfo.AuthenticationDeviceList","DeviceInfo.AuthenticationDeviceList" },
				{"AppResExtGetDeviceInfo.Capability","DeviceInfo.Capability" },
				{"AppResExtGetDeviceInfo.PrintFunctionInformation","DeviceInfo.PrintFunctionInformation" },
				{"AppResExtGetDeviceInfo.InputStringLimitation","DeviceInfo.InputStringLimitation" },
				{"AppResExtGetDeviceInfo.JobLogInformation","DeviceInfo.JobLogInformation" },
			};
			DeviceInfo tmp=new DeviceInfo();
			new CopyValue().CopyTo(false,tmpArrayList,input,tmp);
			return tmp;
		}
	}
}
