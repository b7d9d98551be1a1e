/*
 * Holds the data models for asking a device for its description. DeviceDescriptionSetting says
 * where and how to connect, and ResultStatus reports how the call went. The DeviceDescription tree
 * is filled by deserializing the reply: the UDN under device, the OpenAPI port, SSL flag and
 * supported protocol versions under Configuration, and the function list with each function's type
 * and version under External.
 */
using System.Net;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS
{
    /// <summary>Where the device description is fetched: http://IPAddress:Port/DeviceDescription.</summary>
    public class DeviceDescriptionSetting : DataModelsBase
    {
        public string IPAddress;
        /// <summary>
        /// The default port, used when a caller sets only the address.
        /// </summary>
        public int Port = 50001;
        /// <summary>
        /// Milliseconds, assigned directly to the HTTP request's timeout.
        /// </summary>
        public int Timeout = 5000;
        /// <summary>
        /// Null, or Enable false, means a direct connection with no proxy at all.
        /// </summary>
        public ProxySetting ProxySetting;
    }

    public class ProxySetting
    {
        public bool Enable;
        public string ProxyAddress;
        public NetworkCredential Credentials;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS
{
    /// <summary>Result of a call to the device: ResultStatusInfo "1" when it succeeded, "2" when not.</summary>
    public class ResultStatus : DataModelsBase
    {
        public string ResultStatusInfo;
        public string ErrorDescription;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS
{
    /// <summary>The device's self-description: its UDN, its OpenAPI port and versions, its functions.</summary>
    public class DeviceDescription : DataModelsBase
    {
        public Device device;
        public Configuration Configuration;
        public External External;
    }

    public class Device
    {
        public string UDN;
    }

    public class Configuration
    {
        public OpenApiConfiguration OpenApiConfiguration;
        public SupportVersionList SupportVersionList;
        public DeviceConfiguration DeviceConfiguration;
    }

    public class OpenApiConfiguration
    {
        public ushort PortNo;
        public bool Ssl;
        /// <summary>"On" when the device takes OpenAPI calls without the OpenAPI authentication.</summary>
        public string Type;
    }

    public class DeviceConfiguration
    {
        public string ProductName;
    }

    public class SupportVersionList
    {
        /// <summary>
        /// On an array, XmlElement makes XmlSerializer read each repeated SupportVersion element
        /// under SupportVersionList as one item, with no wrapping array element.
        /// </summary>
        [XmlElement("SupportVersion")]
        public SupportVersion[] SupportVersion;
    }

    public class SupportVersion
    {
        public OpenApiVersion OpenApiVersion;
    }

    public class OpenApiVersion
    {
        public ProtocolVersion ProtocolVersion;
        public ImplementVersion ImplementVersion;
    }

    public class ProtocolVersion
    {
        public int Major;
        public int Minor;
    }

    public class ImplementVersion
    {
        public string Core;
        public string DeviceCustomize;
    }

    public class External
    {
        public FunctionInfoList FunctionInfoList;
    }

    public class FunctionInfoList
    {
        public string ArraySize;

        [XmlElement("FunctionInfo")]
        public FunctionInfo[] FunctionInfo;
    }

    /// <summary>One function of the device; Type is its application type number.</summary>
    public class FunctionInfo
    {
        public int Type;
        public FunctionVersion FunctionVersion;
    }

    public class FunctionVersion
    {
        public int Major;
        public int Minor;
    }
}
