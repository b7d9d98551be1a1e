using System.Xml;
using System.Xml.Serialization;

// The messages of the setup function that every later setup version keeps: the applications registered on
// the device (list, registration, details, deletion, custom setting, icons) and the device information.
// Each member carries its part of the message as XML; the SDK's CopyValue turns it into the SDK type of the
// same shape. DeviceLogin is the operator (administrator) login the device checks for each setup request.

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppReqExtGetApplicationListNS
{
    public class AppReqExtGetApplicationList
    {
        [XmlAnyElement("DeviceLogin")]
        public XmlElement DeviceLogin;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppResExtGetApplicationListNS
{
    public class AppResExtGetApplicationList
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("ApplicationRegistrationList")]
        public XmlElement ApplicationRegistrationList;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppReqExtApplicationRegistrationNS
{
    public class AppReqExtApplicationRegistration
    {
        [XmlAnyElement("DeviceLogin")]
        public XmlElement DeviceLogin;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppResExtApplicationRegistrationNS
{
    public class AppResExtApplicationRegistration
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppReqExtGetApplicationDetailsNS
{
    public class AppReqExtGetApplicationDetails
    {
        [XmlAnyElement("DeviceLogin")]
        public XmlElement DeviceLogin;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppResExtGetApplicationDetailsNS
{
    public class AppResExtGetApplicationDetails
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("IconList")]
        public XmlElement IconList;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppReqExtDeleteApplicationNS
{
    public class AppReqExtDeleteApplication
    {
        [XmlAnyElement("DeviceLogin")]
        public XmlElement DeviceLogin;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppReqExtSetCustomApplicationSettingNS
{
    public class AppReqExtSetCustomApplicationSetting
    {
        [XmlAnyElement("DeviceLogin")]
        public XmlElement DeviceLogin;

        [XmlAnyElement("AppButton")]
        public XmlElement AppButton;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppReqExtSetIconNS
{
    /// <summary>An icon and, as the attachment its Content-ID names, the icon file (base64).</summary>
    public class AppReqExtSetIcon
    {
        [XmlAnyElement("DeviceLogin")]
        public XmlElement DeviceLogin;

        [XmlAnyElement("IconType")]
        public XmlElement IconType;

        [XmlAnyElement("ApplicationRegistration")]
        public XmlElement ApplicationRegistration;

        [XmlAnyElement("ApplicationLogoIcon")]
        public XmlElement ApplicationLogoIcon;

        [XmlAnyElement("CommonIcon")]
        public XmlElement CommonIcon;

        [XmlAnyElement("theSignedForm")]
        public XmlElement theSignedForm;

        public Attachment Attachment;
    }

    public class Attachment
    {
        public string ContentID;
        public byte[] Data;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppResExtSetIconNS
{
    public class AppResExtSetIcon
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("Icon")]
        public XmlElement Icon;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppReqExtGetDeviceInfoNS
{
    public class AppReqExtGetDeviceInfo
    {
        [XmlAnyElement("DeviceLogin")]
        public XmlElement DeviceLogin;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppResExtGetDeviceInfoNS
{
    public class AppResExtGetDeviceInfo
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;

        [XmlAnyElement("DeviceInformation")]
        public XmlElement DeviceInformation;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF.AppResExtResultNS
{
    /// <summary>The answer of a request that only reports its result (deletion, custom setting).</summary>
    public class AppResExtResult
    {
        [XmlAnyElement("Result")]
        public XmlElement Result;
    }
}
