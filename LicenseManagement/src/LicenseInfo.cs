/*
 * Holds the license details that LMSConnector.GetLicenseInfo copies from the service reply, each
 * exposed as a plain get/set property.
 */
namespace LicenseManagement
{
    public class LicenseInfo
    {
        /// <summary>
        /// Starts as an empty string, not null, until a value is assigned.
        /// </summary>
        private string AppID = string.Empty;
        private int NumberofLicenses;
        private uint period;
        private bool IsActivated;
        public LicenseInfo()
        {
        }

        public int NumberOFLicense
        {
            get { return NumberofLicenses; }
            set { NumberofLicenses = value; }
        }

        public string ApplicationID
        {
            get { return AppID; }
            set { AppID = value; }
        }

        public uint Period
        {
            get { return period; }
            set { period = value; }
        }

        public bool Activated
        {
            get { return IsActivated; }
            set { IsActivated = value; }
        }
    }
}
