/*
 * Maps the device's information reply to DeviceInfo. The parts the SDK reads are typed: device ID,
 * authentication information, scan function information and print function information. Every
 * other part is caught whole under its element name and written back unchanged. The two small
 * classes at the top declare the one member each of the scan and print function information needs
 * here.
 */
using System.Xml;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.AuthenticationInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.DeviceInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintFunctionInformationNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanFunctionInformationNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScanFunctionInformationNS
{
    public class ScanFunctionInformation
    {
        public DuplexModeList DuplexModeList;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.PrintFunctionInformationNS
{
    public class PrintFunctionInformation
    {
        public LprInfo LprInfo;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS
{
    /// <summary>The device's answer to GetDeviceInfo; the parts the SDK does not read stay as the device's XML.</summary>
    public class DeviceInfo : DataModelsBase<DeviceInfo>
    {
        public DeviceInformation DeviceInformation;
        /// <summary>
        /// XmlAnyElement with a name takes only the element of that name at this level. If the
        /// device leaves that element out, the field stays null.
        /// </summary>
        [XmlAnyElement("ScannerInformation")]
        public XmlElement ScannerInformation;
        [XmlAnyElement("OpenAPIInformation")]
        public XmlElement OpenAPIInformation;
        public AuthenticationInformation AuthenticationInformation;
        [XmlAnyElement("PanelInformation")]
        public XmlElement PanelInformation;
        [XmlAnyElement("NetworkInformation")]
        public XmlElement NetworkInformation;
        public ScanFunctionInformation ScanFunctionInformation;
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
        public PrintFunctionInformation PrintFunctionInformation;
        [XmlAnyElement("InputStringLimitation")]
        public XmlElement InputStringLimitation;
        [XmlAnyElement("JobLogInformation")]
        public XmlElement JobLogInformation;
    }
}
