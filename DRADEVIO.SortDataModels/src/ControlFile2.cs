using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ApplicationRegistrationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobTicketNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanSettingNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SessionNS;
using DRADEVIO.SortDataModels.Sort;

namespace DRADEVIO
{
    /// <summary>
    /// 管理制御ファイル２ (*2.kmcf): the session, button, job ticket and custom values of a scan
    /// job, which the device writes beside the scanned files.
    /// </summary>
    public class ControlFile2
    {
        public Session Session;
        public ApplicationRegistration ApplicationRegistration;
        public string CategoryNode;
        public JobInformation JobInformation;
        public JobTicket JobTicket;
        public ScanSetting ScanSetting;
        public SortCustomValue CustomValue;
    }
}
