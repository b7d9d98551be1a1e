/*
 * Gives names to the four integer values RegistrationState takes, 0 to 3; being const, they are
 * compiled into each caller.
 */
namespace DRADEVIO.SortDataModels.Panel
{
    public partial class MFPInfo
    {
        /// <summary>Values of RegistrationState.</summary>
        public static class RegistrationStateType
        {
            public const int NoRegistration = 0;
            public const int ApplicationRegistration = 1;
            public const int ApplicationSortRegistration = 2;
            public const int ApplicationSortScanRegitration = 3;
        }
    }
}
