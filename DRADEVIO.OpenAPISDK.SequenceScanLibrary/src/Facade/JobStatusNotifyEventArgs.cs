using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptJobStatusNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade {
	/// <summary>
	/// JobStatus徨仟ゐⅣ
	/// </summary>
	public class JobStatusNotifyEventArgs : ScanDevReportEventArgs {

		// Report
		private JobStatusNotifyReport m_Report;

		/// <summary>
		/// 俄擊雇源梗恤
		/// </summary>
		/// <param name="ipAddress">IP傍崙</param>
		/// <param name="macAddress">MAC傍崙</param>
		/// <param name="functionVersion">徨仟麻演</param>
		/// <param name="report">SDK User I/F 撚紮鞯攜</param>
		/// <param name="applicationSettingInfo">徨仟恤壓撹孔</param>
		public JobStatusNotifyEventArgs(string ipAddress,string macAddress,FunctionVersion functionVersion,RptJobStatus report,ScanApplicationSettingInfo applicationSettingInfo) : base(ipAddress,macAddress,functionVersion,applicationSettingInfo) {
			// The report is converted once, here. Report has no setter, so it always returns this
			// same object.
			m_Report=new JobStatusNotifyReport(report);
		}

		/// <summary>
		/// 撚紮
		/// </summary>
		public JobStatusNotifyReport Report {
			get {
				return m_Report;
			}
		}
	}
}
