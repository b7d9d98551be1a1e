/*
 * Maps scan function versions between the message form, in which application type, major and minor
 * are strings, and the EnumVersion values this library knows. It also answers whether a given
 * version is one of them. ToEnumVersion matches the three strings against a fixed set of
 * combinations and falls back to Undefine, and ToFunctionVersion turns each defined value back
 * into that form, giving null for Undefine. Both IsSupportedFunctionVersion overloads end in
 * ToEnumVersion. An instance keeps one FunctionVersion taken from a FunctionVersionSetting and
 * reports it through Version.
 */
using System;
using SequenceScanIF = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;
using SequenceCommonIF = DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// <para>Function version manager.</para>
    /// </summary>
    internal class FunctionVersionManager
    {
        /// <summary>
        /// Null when the constructor got no setting; Version then reports Undefine.
        /// </summary>
        private SequenceScanIF.Common.FunctionVersionNS.FunctionVersion m_FuncsionVersion;

        /// <summary>
        /// <para>Private Constructor.</para>
        /// </summary>
        private FunctionVersionManager() { }

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        /// <param name="functionVersionSetting">Function version setting information.</param>
        /// <param name="receiveFunctionVersionType">Receive function version type.</param>
        /// <param name="receiveFunctionVersionList">Function version list.</param>
        public FunctionVersionManager(SequenceScanIF.DeviceCommunicationSettingNS.FunctionVersionSetting functionVersionSetting,
                SequenceScanIF.DeviceCommunicationSettingNS.ReceiveFunctionVersionType receiveFunctionVersionType,
                SequenceScanIF.DeviceCommunicationSettingNS.ReceiveFunctionVersionList receiveFunctionVersionList)
        {
            // Only the setting's FunctionVersion is stored; a null setting leaves the field null.
            if (functionVersionSetting != null)
            {
                this.m_FuncsionVersion = functionVersionSetting.FunctionVersion;
            }
        }

        /// <summary>
        /// <para>Check for Support Function Version.</para>
        /// </summary>
        /// <param name="version">Target Function Version.</param>
        /// <returns>true: Supported false: Not Supported.</returns>
        public static bool IsSupportedFunctionVersion(SequenceScanIF.Common.FunctionVersionNS.FunctionVersion version)
        {
            // A null version counts as unsupported rather than throwing.
            if (version == null)
            {
                return false;
            }

            // Supported means exactly one of the mapped combinations, not a range: Scan 3.1 and
            // 3.5 are supported, while Scan 3.2 is not.
            if (ToEnumVersion(version) != EnumVersion.Undefine)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// <para>Check for Support Function Version.</para>
        /// </summary>
        /// <param name="info">Function information.</param>
        /// <returns>true: Supported false: Not Supported.</returns>
        public static bool IsSupportedFunctionVersion(SequenceCommonIF.DeviceDescriptionNS.FunctionInfo info)
        {
            if (info == null)
            {
                return false;
            }

            // The FunctionInfo is copied into the message form so that the same checks in
            // ToEnumVersion decide support for both overloads.
            SequenceScanIF.Common.FunctionVersionNS.FunctionVersion functionVersion = new SequenceScanIF.Common.FunctionVersionNS.FunctionVersion();
            // The string form of Type must equal one of the ApplicationTypeValue constants for any
            // match.
            functionVersion.ApplicationType = info.Type.ToString();
            // Major and Minor go through ToString, so their text must match exactly, for example
            // "3" and "6".
            functionVersion.Major = info.FunctionVersion.Major.ToString();
            functionVersion.Minor = info.FunctionVersion.Minor.ToString();

            if (ToEnumVersion(functionVersion) != EnumVersion.Undefine)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// <para>Convert from FunctionVersion Format to EnumVersion.</para>
        /// </summary>
        /// <param name="version">FunctionVersion Format</param>
        /// <returns>EnumVersion</returns>
        public static EnumVersion ToEnumVersion(SequenceScanIF.Common.FunctionVersionNS.FunctionVersion version)
        {
            // Null maps to Undefine, which is also the result for any combination not listed
            // below.
            if (version == null)
            {
                return EnumVersion.Undefine;
            }

            // Scan 2.0
            if (version.ApplicationType == ApplicationTypeValue.SCAN_TYPE_D
                && version.Major == "2"
                && version.Minor == "0")
            {
                // Comparisons are exact string equality: a Major of "02" or " 2" does not match
                // "2", and the Special field is never read.
                return EnumVersion.Scan2_0;
            }

            // Scan 2.1
            if (version.ApplicationType == ApplicationTypeValue.SCAN_TYPE_D
                && version.Major == "2"
                && version.Minor == "1")
            {
                return EnumVersion.Scan2_1;
            }

            // Scan 2.2
            if (version.ApplicationType == ApplicationTypeValue.SCAN_TYPE_D
                && version.Major == "2"
                && version.Minor == "2")
            {
                return EnumVersion.Scan2_2;
            }

            // Scan 3.0
            if (version.ApplicationType == ApplicationTypeValue.SCAN_TYPE_D
                && version.Major == "3"
                && version.Minor == "0")
            {
                // Recognised Scan versions are 2.0, 2.1, 2.2, 3.0, 3.1, 3.5, 3.6 and 3.7; any
                // other minor falls through to Undefine.
                return EnumVersion.Scan3_0;
            }

            // Scan 3.1
            if (version.ApplicationType == ApplicationTypeValue.SCAN_TYPE_D
                && version.Major == "3"
                && version.Minor == "1")
            {
                return EnumVersion.Scan3_1;
            }

            // Scan 3.5
            if (version.ApplicationType == ApplicationTypeValue.SCAN_TYPE_D
                && version.Major == "3"
                && version.Minor == "5")
            {
                return EnumVersion.Scan3_5;
            }

            // Scan 3.6
            if (version.ApplicationType == ApplicationTypeValue.SCAN_TYPE_D
                && version.Major == "3"
                && version.Minor == "6")
            {
                return EnumVersion.Scan3_6;
            }

            // Scan 3.7
            if (version.ApplicationType == ApplicationTypeValue.SCAN_TYPE_D
                && version.Major == "3"
                && version.Minor == "7")
            {
                return EnumVersion.Scan3_7;
            }

            // ScanBrowser 1.0
            if (version.ApplicationType == ApplicationTypeValue.SCAN_BROWSER
                && version.Major == "1"
                && version.Minor == "0")
            {
                // Recognised ScanBrowser versions are 1.0, 1.1, 3.5, 3.6 and 3.7; no 2.x or 3.0
                // combination maps.
                return EnumVersion.ScanBrowser1_0;
            }

            // ScanBrowser 1.1
            if (version.ApplicationType == ApplicationTypeValue.SCAN_BROWSER
                && version.Major == "1"
                && version.Minor == "1")
            {
                return EnumVersion.ScanBrowser1_1;
            }

            // ScanBrowser 3.5
            if (version.ApplicationType == ApplicationTypeValue.SCAN_BROWSER
                && version.Major == "3"
                && version.Minor == "5")
            {
                return EnumVersion.ScanBrowser3_5;
            }

            // ScanBrowser 3.6
            if (version.ApplicationType == ApplicationTypeValue.SCAN_BROWSER
                && version.Major == "3"
                && version.Minor == "6")
            {
                return EnumVersion.ScanBrowser3_6;
            }
            
            // ScanBrowser 3.7
            if (version.ApplicationType == ApplicationTypeValue.SCAN_BROWSER
                && version.Major == "3"
                && version.Minor == "7")
            {
                return EnumVersion.ScanBrowser3_7;
            }
          
            // Example: SCAN_BROWSER with Major "3" and Minor "6" returns ScanBrowser3_6 above,
            // while an application type equal to neither constant always ends here.
            return EnumVersion.Undefine;
        }

        /// <summary>
        /// <para>Convert from EnumVersion to FunctionVersion.</para>
        /// </summary>
        /// <param name="version">EnumVersion.</param>
        /// <returns>FunctionVersion</returns>
        public static SequenceScanIF.Common.FunctionVersionNS.FunctionVersion ToFunctionVersion(EnumVersion version)
        {
            // A new object is created on each call, so changing a result does not affect later
            // calls.
            SequenceScanIF.Common.FunctionVersionNS.FunctionVersion functionVersion
                    = new SequenceScanIF.Common.FunctionVersionNS.FunctionVersion();
            switch (version)
            {
                // Scan 2.0
                case EnumVersion.Scan2_0:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_TYPE_D;
                    functionVersion.Major = "2";
                    functionVersion.Minor = "0";
                    // Special is set to an empty string for every defined version, and
                    // ToEnumVersion ignores it, so ToEnumVersion(ToFunctionVersion(v)) gives back
                    // v for each defined value.
                    functionVersion.Special = "";
                    break;
                // Scan 2.1
                case EnumVersion.Scan2_1:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_TYPE_D;
                    functionVersion.Major = "2";
                    functionVersion.Minor = "1";
                    functionVersion.Special = "";
                    break;
                // Scan 2.2
                case EnumVersion.Scan2_2:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_TYPE_D;
                    functionVersion.Major = "2";
                    functionVersion.Minor = "2";
                    functionVersion.Special = "";
                    break;
                // Scan 3.0
                case EnumVersion.Scan3_0:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_TYPE_D;
                    functionVersion.Major = "3";
                    functionVersion.Minor = "0";
                    functionVersion.Special = "";
                    break;
                // Scan 3.1
                case EnumVersion.Scan3_1:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_TYPE_D;
                    functionVersion.Major = "3";
                    functionVersion.Minor = "1";
                    functionVersion.Special = "";
                    break;
                // Scan 3.5
                case EnumVersion.Scan3_5:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_TYPE_D;
                    functionVersion.Major = "3";
                    functionVersion.Minor = "5";
                    functionVersion.Special = "";
                    break;
                // Scan 3.6
                case EnumVersion.Scan3_6:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_TYPE_D;
                    functionVersion.Major = "3";
                    functionVersion.Minor = "6";
                    functionVersion.Special = "";
                    break;
                // Scan 3.7
                case EnumVersion.Scan3_7:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_TYPE_D;
                    functionVersion.Major = "3";
                    functionVersion.Minor = "7";
                    functionVersion.Special = "";
                    break;
                // ScanBrowser 1.0
                case EnumVersion.ScanBrowser1_0:
                    // ScanBrowser cases use the SCAN_BROWSER constant, so they map back to
                    // ScanBrowser values and not to Scan values with the same numbers.
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_BROWSER;
                    functionVersion.Major = "1";
                    functionVersion.Minor = "0";
                    functionVersion.Special = "";
                    break;
                // ScanBrowser 1.1
                case EnumVersion.ScanBrowser1_1:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_BROWSER;
                    functionVersion.Major = "1";
                    functionVersion.Minor = "1";
                    functionVersion.Special = "";
                    break;
                // ScanBrowser 3.5
                case EnumVersion.ScanBrowser3_5:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_BROWSER;
                    functionVersion.Major = "3";
                    functionVersion.Minor = "5";
                    functionVersion.Special = "";
                    break;
                // ScanBrowser 3.6
                case EnumVersion.ScanBrowser3_6:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_BROWSER;
                    functionVersion.Major = "3";
                    functionVersion.Minor = "6";
                    functionVersion.Special = "";
                    break;
                // ScanBrowser 3.7
                case EnumVersion.ScanBrowser3_7:
                    functionVersion.ApplicationType = ApplicationTypeValue.SCAN_BROWSER;
                    functionVersion.Major = "3";
                    functionVersion.Minor = "7";
                    functionVersion.Special = "";
                    break;
                
                case EnumVersion.Undefine:
                default:
                    // Undefine, and any integer cast to EnumVersion that names no member, give
                    // null instead of throwing, so callers must check for null.
                    functionVersion = null;
                    break;
            }
            // The result is either a FunctionVersion with all four fields set or null, never a
            // partly filled object.
            return functionVersion;
        }

        /// <summary>
        /// <para>Property for function version.</para>
        /// </summary>
        public EnumVersion Version
        {
            get
            {
                // The enum value is recomputed from the stored FunctionVersion on each read.
                return ToEnumVersion(m_FuncsionVersion);
            }
        }

        /// <summary>
        /// Undefine is 0, so default(EnumVersion) means undefined; each member has an explicit
        /// number, so reordering members does not change their values.
        /// </summary>
        public enum EnumVersion
        {
            Undefine       = 0,
            Scan2_0        = 1,
            Scan2_1        = 2,
            Scan2_2        = 3,
            Scan3_0        = 4,
            Scan3_1        = 5,
            Scan3_5        = 6,
            Scan3_6        = 7,
            Scan3_7        = 8,
            ScanBrowser1_0 = 9,
            ScanBrowser1_1 = 10,
            ScanBrowser3_5 = 11,
            ScanBrowser3_6 = 12,
            ScanBrowser3_7 = 13,
        }
    }
}
