using System.Collections.Generic;

namespace OBSLicenceManager
{
    /// <summary>
    /// The product's licence check, as the plugins ask it. No licence is installed or can be made
    /// here, so it refuses: no Scan4U edition, no MFP slots, and no conversion of the documents,
    /// which leave in the format they came in.
    /// </summary>
    public static class LicenceManager
    {
        public static bool OBS_IsScan4U
        {
            get { return false; }
        }

        public static int OBS_Nbr_MFP_KM
        {
            get { return 0; }
        }

        /// <summary>
        /// The output formats the licence allows for documents of this input type.
        /// </summary>
        public static List<string> GetConversionTypes(string inputType)
        {
            return new List<string> { inputType };
        }
    }
}
