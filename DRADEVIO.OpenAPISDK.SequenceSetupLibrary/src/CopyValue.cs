// The member copy (CommonLibrary.CopyValue) under the names the per-version converters use.

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary
{
    internal class CopyValue : DRADEVIO.OpenAPISDK.CommonLibrary.CopyValue
    {
    }
}
