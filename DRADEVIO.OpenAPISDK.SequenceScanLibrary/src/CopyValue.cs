// The member copy (CommonLibrary.CopyValue) under the names the per-version converters use.

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// Adds no members. A lookup of the short name CopyValue from inside this namespace finds this
    /// class before any outer one, so the code here gets the CommonLibrary copy.
    /// </summary>
    internal class CopyValue : DRADEVIO.OpenAPISDK.CommonLibrary.CopyValue
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_0.Convert
{
    /// <summary>
    /// The same holds for the V2_0, V3_1 and V3_6 converter namespaces.
    /// </summary>
    internal class CopyValue : DRADEVIO.OpenAPISDK.CommonLibrary.CopyValue
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_1.ConvertProcess
{
    internal class CopyValue : DRADEVIO.OpenAPISDK.CommonLibrary.CopyValue
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.ConvertProcess
{
    internal class CopyValue : DRADEVIO.OpenAPISDK.CommonLibrary.CopyValue
    {
    }
}
