using LicenseManagement.com.dradevio.lms_enabler;

namespace LicenseManagement
{
    /// <summary>
    /// Creates the licence web-service client (LMSConnector.CreateDlkEnabler).
    /// </summary>
    public delegate DLKEnabler CreateDLKEnablerDelegate();
}
