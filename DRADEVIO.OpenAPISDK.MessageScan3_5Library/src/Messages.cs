/*
 * Holds the SCAN 3.5 request, response and report bodies as classes that XmlSerializer reads and
 * writes, one per message, each in its own namespace so the same class names can also live in the
 * SCAN 3.1 and 3.6 libraries. Every field is an XmlAnyElement bound to one element name and keeps
 * that element whole and unparsed; an absent element leaves the field null, and a null field
 * writes nothing. This library's MessageSerializer and MessageDeserializer take the root name from
 * the class. Serialize on a DevResExtConfirmSetting passes DevResExtConfirmSetting as the root
 * name, and so does Deserialize<DevResExtConfirmSetting>, so renaming a class changes the root
 * name used.
 */
using System.Xml;
using System.Xml.Serialization;

// The messages of function version SCAN 3.5 that the SDK converts member by member. Each member carries its
// part of the message as XML; the SDK's CopyValue turns it into the SDK type of the same shape.

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.GetDeviceInfoNS
{
    /// <summary>
    /// Has no fields, so XmlSerializer writes no child elements for it. It sits in GetDeviceInfoNS
    /// rather than AppReqExtGetDeviceInfoNS, and code referring to it must use that namespace.
    /// </summary>
    public class AppReqExtGetDeviceInfo
    {

    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppReqExtChangeScreenNS
{
    /// <summary>
    /// Three element names, none of them Session or User: only ApplicationRegistration, Screen and
    /// OptionalMessageInfo are kept.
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

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppReqExtConfirmNS
{
    public class AppReqExtConfirm
    {
        [XmlAnyElement("Session")]
        public XmlElement Session;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("Item")]
        public XmlElement Item;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppResExtConfirmNS
{
    public class AppResExtConfirm
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("Item")]
        public XmlElement Item;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppResExtGetDeviceInfoNS
{
    /// <summary>
    /// Same fifteen element names, in the same order, as AppResExtGetDeviceInfo of SCAN 3.1, so
    /// both read and write the same children in the same sequence.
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

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtConfirmSettingNS
{
    /// <summary>
    /// Seven names: JobTicket, CategoryNode and CustomValue come on top of the four that
    /// DevReqExtGetApplicationConfiguration and DevReqExtGetScreen also declare.
    /// </summary>
    public class DevReqExtConfirmSetting
    {
        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("DeviceInformation")]
        public XmlElement DeviceInformation;

        [XmlAnyElement("Session")]
        public XmlElement Session;

        [XmlAnyElement("User")]
        public XmlElement User;

        [XmlAnyElement("JobTicket")]
        public XmlElement JobTicket;

        [XmlAnyElement("CategoryNode")]
        public XmlElement CategoryNode;

        [XmlAnyElement("CustomValue")]
        public XmlElement CustomValue;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevResExtConfirmSettingNS
{
    /// <summary>
    /// Result is its only field, so any other child of this message is not stored when it is read.
    /// </summary>
    public class DevResExtConfirmSetting
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtGetApplicationConfigurationNS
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

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevResExtGetApplicationConfigurationNS
{
    public class DevResExtGetApplicationConfiguration
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("ImageTransferProtocolSetting")]
        public XmlElement ImageTransferProtocolSetting;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtGetScreenNS
{
    public class DevReqExtGetScreen
    {
        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("DeviceInformation")]
        public XmlElement DeviceInformation;

        [XmlAnyElement("Session")]
        public XmlElement Session;

        [XmlAnyElement("User")]
        public XmlElement User;

        [XmlAnyElement("EventInfo")]
        public XmlElement EventInfo;

        /// <summary>
        /// Matched exactly as Langcode; a child spelled LangCode would fill no field.
        /// </summary>
        [XmlAnyElement("Langcode")]
        public XmlElement Langcode;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevResExtGetScreenNS
{
    public class DevResExtGetScreen
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("Screen")]
        public XmlElement Screen;

        [XmlAnyElement("PreCheck")]
        public XmlElement PreCheck;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevRptExtJobStatusNS
{
    /// <summary>
    /// Session comes first here, ahead of ApplicationRegistration, as in AppReqExtConfirm.
    /// Declaration order sets where each element is written, while reading matches children by name
    /// in any order.
    /// </summary>
    public class DevRptExtJobStatus
    {
        [XmlAnyElement("Session")]
        public XmlElement Session;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("DeviceInformation")]
        public XmlElement DeviceInformation;

        [XmlAnyElement("User")]
        public XmlElement User;

        [XmlAnyElement("JobInformation")]
        public XmlElement JobInformation;
    }
}
