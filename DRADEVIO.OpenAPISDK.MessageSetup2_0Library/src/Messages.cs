using System.Xml;
using System.Xml.Serialization;

// The message of setup version 2.0 that the SDK converts (V2_0.Convert).

namespace DRADEVIO.OpenAPISDK.MessageSetup2_0Library.IF.AppReqExtDeleteLanguageDataNS
{
    public class AppReqExtDeleteLanguageData
    {
        [XmlAnyElement("SpecifiedLanguage")]
        public XmlElement SpecifiedLanguage;
    }
}
