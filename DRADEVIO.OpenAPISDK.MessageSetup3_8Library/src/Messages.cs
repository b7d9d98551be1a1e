/*
 * Declares the request and response messages for listing browser certificates. Each field carries
 * an XmlAnyElement attribute with a name, so XmlSerializer keeps the child element of that name as
 * a raw XmlElement rather than a typed value.
 */
using System.Xml;
using System.Xml.Serialization;

// The messages that setup version 3.8 adds and the SDK converts (V3_8.Convert).

namespace DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.AppReqExtGetBrowserCertificateListNS
{
    public class AppReqExtGetBrowserCertificateList
    {
        [XmlAnyElement("CertificateType")]
        public XmlElement CertificateType;
    }
}

namespace DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF.AppResExtGetBrowserCertificateListNS
{
    public class AppResExtGetBrowserCertificateList
    {
        [XmlAnyElement("BrowserCertificateDetailsList")]
        public XmlElement BrowserCertificateDetailsList;

        [XmlAnyElement("FunctionVersion")]
        public XmlElement FunctionVersion;

        [XmlAnyElement("Result")]
        public XmlElement Result;
    }
}
