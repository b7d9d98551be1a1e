using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResDeviceDescriptionNS
{
    /// <summary>
    /// The result of GetDeviceDescription under the name its callers in the capture product give it: the same
    /// ResultStatusInfo ("1" read, "2" not) and ErrorDescription as ResultStatus, which it is made from.
    /// </summary>
    public class ResDeviceDescription : DataModelsBase
    {
        public string ResultStatusInfo;
        public string ErrorDescription;

        public static implicit operator ResDeviceDescription(ResultStatus status)
        {
            return status == null ? null : new ResDeviceDescription { ResultStatusInfo = status.ResultStatusInfo, ErrorDescription = status.ErrorDescription };
        }
    }
}
