using System.Xml;
using System.Xml.Serialization;

// The message that setup version 1.3 adds and the SDK converts (V1_3.Convert).

namespace DRADEVIO.OpenAPISDK.MessageSetup1_3Library.IF.AppReqExtDeleteLanguageDataNS
{
    public class AppReqExtDeleteLanguageData
    {
        [XmlAnyElement("SpecifiedLanguage")]
        public XmlElement SpecifiedLanguage;
    }
}
