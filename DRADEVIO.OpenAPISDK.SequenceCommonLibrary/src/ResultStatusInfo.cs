using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusInfoNS
{
    /// <summary>The fields of a call's result, under the names of the older callers.</summary>
    public abstract class ResultStatusFields : DataModelsBase
    {
        public string ResultStatusInfo;
        public string ErrorDescription;
    }

    /// <summary>
    /// The result of GetDeviceDescription as the MFP settings screen names it: the same
    /// ResultStatusInfo ("1" read, "2" not) and ErrorDescription as ResultStatus, which it is made from.
    /// </summary>
    public class ResultStatusInfo : ResultStatusFields
    {
        public static implicit operator ResultStatusInfo(ResultStatus status)
        {
            return status == null ? null : new ResultStatusInfo { ResultStatusInfo = status.ResultStatusInfo, ErrorDescription = status.ErrorDescription };
        }
    }
}
