/*
 * Holds the SCAN 3.1 request and response bodies as plain classes that XmlSerializer reads and
 * writes. There is one class per message, each in a namespace of its own, so that same-named
 * classes of the other SCAN libraries never clash. Each field is an XmlAnyElement bound to one
 * element name: reading stores that element whole, attributes and children included, without
 * parsing it, and writing puts it back as it is. A field whose element is absent stays null and
 * writes nothing. The classes share no state and need no order of calls.
 */
using System.Xml;
using System.Xml.Serialization;

// The messages of function version SCAN 3.1 that the SDK converts member by member. Each member carries its
// part of the message as XML; the SDK's CopyValue turns it into the SDK type of the same shape.

namespace DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.AppReqExtConfirmNS
{
    public class AppReqExtConfirm
    {
        /// <summary>
        /// The string in XmlAnyElement, not the field name, picks the element. XML names are
        /// case-sensitive, so a child named session leaves this field null, and renaming the field
        /// alone changes nothing in the XML.
        /// </summary>
        [XmlAnyElement("Session")]
        public XmlElement Session;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("Item")]
        public XmlElement Item;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.AppResExtConfirmNS
{
    /// <summary>
    /// Only children named Result or Item are kept; any other child matches no field and is not
    /// stored in this object.
    /// </summary>
    public class AppResExtConfirm
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("Item")]
        public XmlElement Item;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.AppResExtGetDeviceInfoNS
{
    /// <summary>
    /// Fifteen fields and, unlike the other responses here, no Result. XmlSerializer writes fields
    /// in declaration order, so moving a field moves its element in the written message.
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

namespace DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevReqExtAuthenticateNS
{
    /// <summary>
    /// Six names. Each one missing from a received message leaves its field null, CustomAuthValue
    /// included, so readers test every field before use.
    /// </summary>
    public class DevReqExtAuthenticate
    {
        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("DeviceInformation")]
        public XmlElement DeviceInformation;

        [XmlAnyElement("Session")]
        public XmlElement Session;

        [XmlAnyElement("User")]
        public XmlElement User;

        [XmlAnyElement("LoginInfo")]
        public XmlElement LoginInfo;

        [XmlAnyElement("CustomAuthValue")]
        public XmlElement CustomAuthValue;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevResExtAuthenticateNS
{
    public class DevResExtAuthenticate
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("User")]
        public XmlElement User;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevReqExtGetApplicationConfigurationNS
{
    public class DevReqExtGetApplicationConfiguration
    {
        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("DeviceInformation")]
        public XmlElement DeviceInformation;

        [XmlAnyElement("Session")]
        public XmlElement Session;

        [XmlAnyElement("User")]
        public XmlElement User;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevResExtGetApplicationConfigurationNS
{
    public class DevResExtGetApplicationConfiguration
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("ImageTransferProtocolSetting")]
        public XmlElement ImageTransferProtocolSetting;
    }
}
