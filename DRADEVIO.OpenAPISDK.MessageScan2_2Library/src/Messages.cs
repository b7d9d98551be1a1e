using System.Xml;
using System.Xml.Serialization;

// The messages of function version SCAN 2.2 that the SDK converts member by member. Each member carries its
// part of the message as XML; the SDK's CopyValue turns it into the SDK type of the same shape.

namespace DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.DevReqExtGetControlDataNS
{
    public class DevReqExtGetControlData
    {
        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("DeviceInformation")]
        public XmlElement DeviceInformation;

        [XmlAnyElement("Session")]
        public XmlElement Session;

        [XmlAnyElement("User")]
        public XmlElement User;

        [XmlAnyElement("Langcode")]
        public XmlElement Langcode;

        [XmlAnyElement("ObtainCondition")]
        public XmlElement ObtainCondition;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan2_2Library.IF.DevResExtGetControlDataNS
{
    public class DevResExtGetControlData
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("SelectionData")]
        public XmlElement SelectionData;
    }
}
