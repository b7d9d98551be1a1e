/*
 * Typed SOAP proxy for four licence operations: each method packs its arguments into an object
 * array, Invoke posts them under the operation name, and element [0] of the returned array is cast
 * to that operation's result class, whose public fields are filled from the response elements in
 * namespace Ns.
 */
namespace LicenseManagement.com.dradevio.lms_enabler
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Client of the licence web service (SOAP 1.1, document/literal). Its address is the setting
    /// LicenseManagement_com_dradevio_lms_enabler_DLKEnabler in the program's .config file.
    /// </summary>
    [WebServiceBinding(Name = "DLKEnablerSoap", Namespace = DLKEnabler.Ns)]
    public class DLKEnabler : SoapHttpClientProtocol
    {
        /// <summary>
        /// One namespace serves the binding, each SOAP action prefix, the request and response
        /// namespaces and the result types, so changing it changes all of them together.
        /// </summary>
        internal const string Ns = "http://lms-enabler.dradevio.com/";

        public DLKEnabler()
        {
            // The address is read from the settings each time a client is built, falling back to
            // the settings' default value when the .config file does not set it.
            this.Url = global::LicenseManagement.Properties.Settings.Default.LicenseManagement_com_dradevio_lms_enabler_DLKEnabler;
        }

        [SoapDocumentMethod(Ns + "GetAppLicenseInfo", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public AppLicenseCodeInfo GetAppLicenseInfo(string licenseKey)
        {
            // Element [0] of Invoke's result is the method's return value.
            return (AppLicenseCodeInfo)this.Invoke("GetAppLicenseInfo", new object[] { licenseKey })[0];
        }

        [SoapDocumentMethod(Ns + "ValidateAppLicenseKey", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public ValidateAppLicenseKeyInfo ValidateAppLicenseKey(string installID, string licenseKey)
        {
            // The request element names come from this method's parameter names, and the values
            // are placed in the same order as the array.
            return (ValidateAppLicenseKeyInfo)this.Invoke("ValidateAppLicenseKey", new object[] { installID, licenseKey })[0];
        }

        [SoapDocumentMethod(Ns + "SetUsedAppLicenseKey", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public SetUsedAppLicenseKeyInfo SetUsedAppLicenseKey(string installID, string licenseKey)
        {
            return (SetUsedAppLicenseKeyInfo)this.Invoke("SetUsedAppLicenseKey", new object[] { installID, licenseKey })[0];
        }

        [SoapDocumentMethod(Ns + "DeleteUsedAppLicenseKey", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public DeleteUsedAppLicenseKeyInfo DeleteUsedAppLicenseKey(string installID, string licenseKey)
        {
            return (DeleteUsedAppLicenseKeyInfo)this.Invoke("DeleteUsedAppLicenseKey", new object[] { installID, licenseKey })[0];
        }
    }

    /// <summary>
    /// Licence data of one key. ResultCode 0 is success; above 0 the service refused, and
    /// ErrDetails holds its detail code (3001 to 3006).
    /// </summary>
    [XmlType(Namespace = DLKEnabler.Ns)]
    public class AppLicenseCodeInfo
    {
        public int ResultCode;
        public string ErrDetails;
        public bool Activated;
        public string ApplicationID;
        /// <summary>
        /// NumLicenses and Period are unsigned, so the response can carry no negative values for
        /// them.
        /// </summary>
        public uint NumLicenses;
        public uint Period;
    }

    [XmlType(Namespace = DLKEnabler.Ns)]
    public class ValidateAppLicenseKeyInfo
    {
        public int ResultCode;
        public string ErrDetails;
    }

    [XmlType(Namespace = DLKEnabler.Ns)]
    public class SetUsedAppLicenseKeyInfo
    {
        public int ResultCode;
        public string ErrDetails;
    }

    [XmlType(Namespace = DLKEnabler.Ns)]
    public class DeleteUsedAppLicenseKeyInfo
    {
        public int ResultCode;
        public string ErrDetails;
    }
}
