using System.Xml;
using System.Xml.Serialization;

// The messages of function version SCAN 2.0 that the SDK converts member by member. Each member carries its
// part of the message as XML; the SDK's CopyValue turns it into the SDK type of the same shape.

namespace DRADEVIO.OpenAPISDK.MessageScan2_0Library.IF.GetDeviceInfoNS
{
    public class AppReqExtGetDeviceInfo
    {

    }
}
