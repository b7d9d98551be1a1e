namespace LicenseManagement
{
    /// <summary>
    /// Result of one licence step: ResultCode 0 is success, above 0 a failure with the service's
    /// (or the local 9xxx) detail code in ErrorDetails and a text for the console in ErrorMessage.
    /// </summary>
    public class ResultInfo
    {
        public int ResultCode;
        public string ErrorDetails;
        public string ErrorMessage;
    }
}
