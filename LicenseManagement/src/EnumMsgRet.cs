namespace LicenseManagement
{
    /// <summary>
    /// Exit codes of the program besides 0 (success), 1 (unexpected error) and 8 (wrong
    /// arguments). 3, 4 and 7 are those of Program's remarks; the settings program's licence
    /// dialog reads 9 and 10.
    /// </summary>
    public enum EnumMsgRet
    {
        NoLicenseKey = 3,
        InternalError = 4,
        UsedLicenseKey = 5,
        UnActiveLicenseKey = 6,
        ErrorNetWork = 7,
        RequestUpgradeLicenseKey = 9,
        RequestBasicLicenseKey = 10,
        InvalidLicenseKey = 11,
        ErrorInstallID = 12,
        FailedAllLicenseDelete = 13
    }
}
