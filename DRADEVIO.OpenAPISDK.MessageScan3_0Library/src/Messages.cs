/*
 * Declares two SCAN 3.0 message shapes whose members are raw XmlElement values:
 * AppReqExtChangeScreen with three parts and AppResExtGetDeviceInfo with fifteen. XmlAnyElement
 * with a name binds each member to the child element of that name. The serializer therefore passes
 * each part through as XML without knowing its content, and DeclaredCopy also passes XmlNode
 * values through unchanged.
 */
using System.Xml;
using System.Xml.Serialization;

// The messages of function version SCAN 3.0 that the SDK converts member by member. Each member carries its
// part of the message as XML; the SDK's CopyValue turns it into the SDK type of the same shape.

namespace DRADEVIO.OpenAPISDK.MessageScan3_0Library.IF.AppReqExtChangeScreenNS
{
    /// <summary>
    /// When an element is absent, its member stays null and is not written back out.
    /// </summary>
    public class AppReqExtChangeScreen
    {
        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("Screen")]
        public XmlElement Screen;

        [XmlAnyElement("OptionalMessageInfo")]
        public XmlElement OptionalMessageInfo;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_0Library.IF.AppResExtGetDeviceInfoNS
{
    /// <summary>
    /// Each member matches only a child element of exactly its name; children with other names have
    /// no member here.
    /// </summary>
    public class AppResExtGetDeviceInfo
    {
        [XmlAnyElement("DeviceInformation")]
        public XmlElement DeviceInformation;

        [XmlAnyElement("ScannerInformation")]
        public XmlElement ScannerInformation;

        [XmlAnyElement("OpenAPIInformation")]
        public XmlElement OpenAPIInformation;

        [XmlAnyElement("AuthenticationInformation")]
        public XmlElement AuthenticationInformation;

        [XmlAnyElement("PanelInformation")]
        public XmlElement PanelInformation;

        [XmlAnyElement("NetworkInformation")]
        public XmlElement NetworkInformation;

        [XmlAnyElement("ScanFunctionInformation")]
        public XmlElement ScanFunctionInformation;

        [XmlAnyElement("UserContact")]
        public XmlElement UserContact;

        [XmlAnyElement("SupportFunction")]
        public XmlElement SupportFunction;

        [XmlAnyElement("HDD")]
        public XmlElement HDD;

        [XmlAnyElement("AuthenticationDeviceList")]
        public XmlElement AuthenticationDeviceList;

        [XmlAnyElement("Capability")]
        public XmlElement Capability;

        [XmlAnyElement("PrintFunctionInformation")]
        public XmlElement PrintFunctionInformation;

        [XmlAnyElement("InputStringLimitation")]
        public XmlElement InputStringLimitation;

        [XmlAnyElement("JobLogInformation")]
        public XmlElement JobLogInformation;
    }
}
