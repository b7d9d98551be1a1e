/*
 * Carries one custom-setting validation call from a device: the base class takes the IP address,
 * MAC address, function version and application setting info, and this class adds a request and a
 * response.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade {
	/// <summary>
	/// CustomSettingValidate徨仟ゐⅣ
	/// </summary>
	public class CustomSettingValidateEventArgs : ScanDevRequestEventArgs {

		private CustomSettingValidateRequest m_Request;
		private CustomSettingValidateResponse m_Response;

		/// <summary>
		/// 俄擊雇源梗恤
		/// </summary>
		/// <param name="ipAddress">IP傍崙</param>
		/// <param name="macAddress">MAC傍崙</param>
		/// <param name="functionVersion">徨仟麻演</param>
		/// <param name="request">SDK User I/F 埖産</param>
		/// <param name="applicationSettingInfo">徨仟恤壓撹孔</param>
		public CustomSettingValidateEventArgs(string ipAddress,string macAddress,FunctionVersion functionVersion,ReqConfirmSetting request,ScanApplicationSettingInfo applicationSettingInfo) : base(ipAddress,macAddress,functionVersion,applicationSettingInfo) {
			// The request is wrapped once from the incoming ReqConfirmSetting and the response
			// starts as a new object. Both are exposed through getters only, so callers change the
			// response through its own members instead of replacing it.
			m_Request=new CustomSettingValidateRequest(request);
			m_Response=new CustomSettingValidateResponse();
		}

		/// <summary>
		/// 埖産
		/// </summary>
		public CustomSettingValidateRequest Request {
			get {
				return m_Request;
			}
		}

		/// <summary>
		/// 字老
		/// </summary>
		public CustomSettingValidateResponse Response {
			get {
				return m_Response;
			}
		}
	}
}
