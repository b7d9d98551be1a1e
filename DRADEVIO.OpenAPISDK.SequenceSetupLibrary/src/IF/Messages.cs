/*
 * Data shapes for the setup SDK's requests and answers, read from and written to XML by
 * XmlSerializer, as the attributes show. Each request or answer class derives from DataModelsBase
 * of itself and sits in its own namespace, so the several ApplicationRegistration classes differ:
 * the namespace picks which members a message carries. Counts, numbers and codes are all held as
 * strings, so values stay in the device's text form.
 */
using System.IO;
using System.Xml.Serialization;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.FunctionVersionNS;

// The requests and answers of the setup SDK (MainControlManager) and the result every call returns.

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.StatusInfoNS
{
    /// <summary>TotalStatus "1": the device did it; "2": the device refused (ErrorDescription says why); "3": no answer.</summary>
    public class StatusInfo : CommonLibrary.IF.DataModelsBase<StatusInfo>
    {
        /// <summary>
        /// Held as text, so a check must compare against the string "1", not the number 1.
        /// </summary>
        public string TotalStatus;
        public string ErrorDescription;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.ResultNS
{
    /// <summary>The result part of a device answer: ResultInfo "1" when it was done.</summary>
    public class Result
    {
        public string ResultInfo;
        public ErrorInfo ErrorInfo;
    }

    public class ErrorInfo
    {
        public string Code;
        public string Description;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.IconNS
{
    public class Icon
    {
        /// <summary>
        /// Every icon attribute, whether a number or a size, is kept as text; a width of "48" stays
        /// the string "48".
        /// </summary>
        public string No;
        public string Width;
        public string Height;
        public string ColorTone;
        public string PaletteNo;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.RegistrationTypeNS
{
    public class RegistrationType
    {
        public string Type;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.Common.MediaInfoNS
{
    public class MediaInfo
    {
        public string Type;
        public string Color;
        public string Index;
        public string Weight;
        public string Other;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.DeviceInfoNS
{
    public class DeviceInfo : CommonLibrary.IF.DataModelsBase<DeviceInfo>
    {
        /// <summary>
        /// The device's identity sits one level down, in DeviceInformation.DeviceID.
        /// </summary>
        public DeviceInformation DeviceInformation;
    }

    public class DeviceInformation
    {
        public string DeviceID;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqGetApplicationListNS
{
    /// <summary>The request for the list of registered applications; it has no parts.</summary>
    public class ReqGetApplicationList : CommonLibrary.IF.DataModelsBase<ReqGetApplicationList>
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationListNS
{
    public class ResGetApplicationList : CommonLibrary.IF.DataModelsBase<ResGetApplicationList>
    {
        public ApplicationRegistrationList ApplicationRegistrationList;
    }

    public class ApplicationRegistrationList
    {
        /// <summary>
        /// ArraySize is a separate text field, and XmlSerializer does not check it against the
        /// number of ApplicationRegistration elements, so whoever fills one must fill the other to
        /// match.
        /// </summary>
        public string ArraySize;

        /// <summary>
        /// Writes each entry as a sibling ApplicationRegistration element straight under
        /// ApplicationRegistrationList, with no wrapping array element. Two entries give two such
        /// elements, and a null array gives none.
        /// </summary>
        [XmlElement("ApplicationRegistration")]
        public ApplicationRegistration[] ApplicationRegistration;
    }

    public class ApplicationRegistration
    {
        /// <summary>
        /// One entry of the list; No is the field that the delete, details and icon requests also
        /// carry.
        /// </summary>
        public string No;
        public string ID;
        public string Name;
        public FunctionVersion FunctionVersion;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqApplicationRegistrationNS
{
    public class ReqApplicationRegistration : CommonLibrary.IF.DataModelsBase<ReqApplicationRegistration>
    {
        public ApplicationRegistration ApplicationRegistration;
    }

    /// <summary>
    /// The registration request has no No; the number comes back in ResApplicationRegistration.
    /// </summary>
    public class ApplicationRegistration
    {
        public string ID;
        public string Name;
        public FunctionVersion FunctionVersion;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResApplicationRegistrationNS
{
    public class ResApplicationRegistration : CommonLibrary.IF.DataModelsBase<ResApplicationRegistration>
    {
        public ApplicationRegistration ApplicationRegistration;
    }

    /// <summary>The number the device gave the registered application.</summary>
    public class ApplicationRegistration
    {
        public string No;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteApplicationNS
{
    public class ReqDeleteApplication : CommonLibrary.IF.DataModelsBase<ReqDeleteApplication>
    {
        public ApplicationRegistration ApplicationRegistration;
    }

    /// <summary>
    /// Deletion names the application by its No alone.
    /// </summary>
    public class ApplicationRegistration
    {
        public string No;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResDeleteApplicationNS
{
    /// <summary>
    /// Declares no fields of its own.
    /// </summary>
    public class ResDeleteApplication : CommonLibrary.IF.DataModelsBase<ResDeleteApplication>
    {
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqGetApplicationDetailsNS
{
    public class ReqGetApplicationDetails : CommonLibrary.IF.DataModelsBase<ReqGetApplicationDetails>
    {
        public ApplicationRegistration ApplicationRegistration;
    }

    /// <summary>
    /// Details are asked for by No alone.
    /// </summary>
    public class ApplicationRegistration
    {
        public string No;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetApplicationDetailsNS
{
    public class ResGetApplicationDetails : CommonLibrary.IF.DataModelsBase<ResGetApplicationDetails>
    {
        /// <summary>
        /// Reuses the list entry's shape (No, ID, Name, FunctionVersion) from
        /// ResGetApplicationListNS rather than a class of this namespace.
        /// </summary>
        public ResGetApplicationListNS.ApplicationRegistration ApplicationRegistration;
        public IconList IconList;
    }

    public class IconList
    {
        public string ArraySize;

        /// <summary>
        /// Same layout as the registration list: each Icon is a sibling element under IconList,
        /// with ArraySize kept apart as text.
        /// </summary>
        [XmlElement("Icon")]
        public Common.IconNS.Icon[] Icon;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetCustomApplicationSettingNS
{
    public class ReqSetCustomApplicationSetting : CommonLibrary.IF.DataModelsBase<ReqSetCustomApplicationSetting>
    {
        public AppButton AppButton;
    }

    public class AppButton
    {
        public string Name;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetIconNS
{
    /// <summary>
    /// An icon to put on the device: IconType "1" the application's logo, "2" a common (menu) icon. The file is
    /// read from FileStream and sent as the attachment that theSignedForm (its Content-ID) names.
    /// </summary>
    public class ReqSetIcon : CommonLibrary.IF.DataModelsBase<ReqSetIcon>
    {
        public string IconType;
        public ApplicationRegistration ApplicationRegistration;
        public ApplicationLogoIcon ApplicationLogoIcon;
        public CommonIcon CommonIcon;
        public string theSignedForm;

        /// <summary>
        /// Keeps the stream out of the XML; without it, building an XmlSerializer for ReqSetIcon
        /// would fail, because FileStream has no parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public FileStream FileStream;
    }

    public class ApplicationRegistration
    {
        /// <summary>
        /// Carries both No and ID, unlike the delete and details requests, which carry No only.
        /// </summary>
        public string No;
        public string ID;
    }

    public class ApplicationLogoIcon
    {
        public Common.IconNS.Icon Icon;
    }

    public class CommonIcon
    {
        /// <summary>
        /// A common icon carries a RegistrationType besides the Icon, while a logo icon carries the
        /// Icon alone.
        /// </summary>
        public Common.RegistrationTypeNS.RegistrationType RegistrationType;
        public Common.IconNS.Icon Icon;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResSetIconNS
{
    public class ResSetIcon : CommonLibrary.IF.DataModelsBase<ResSetIcon>
    {
        public Common.IconNS.Icon Icon;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqDeleteLanguageDataNS
{
    public class ReqDeleteLanguageData : CommonLibrary.IF.DataModelsBase<ReqDeleteLanguageData>
    {
        public string SpecifiedLanguage;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqGetBrowserCertificateListNS
{
    public class ReqGetBrowserCertificateList : CommonLibrary.IF.DataModelsBase<ReqGetBrowserCertificateList>
    {
        public string CertificateType;
    }
}

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ResGetBrowserCertificateListNS
{
    public class ResGetBrowserCertificateList : CommonLibrary.IF.DataModelsBase<ResGetBrowserCertificateList>
    {
        public BrowserCertificateDetailsList BrowserCertificateDetailsList;
        public FunctionVersion FunctionVersion;
        /// <summary>
        /// Unlike the other answers here, this one carries its own Result, so the device's
        /// ResultInfo lands in the object itself.
        /// </summary>
        public Common.ResultNS.Result Result;
    }

    public class BrowserCertificateDetailsList
    {
        public string ArraySize;
    }
}
