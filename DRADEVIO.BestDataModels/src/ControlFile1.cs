using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.JobInformationNS;

namespace DRADEVIO.BestDataModels
{
    /// <summary>
    /// 管理制御ファイル１ (*1.kmcf): the job information the device writes beside a scan.
    /// </summary>
    public class ControlFile1
    {
        public JobInformation JobInformation;
    }
}
