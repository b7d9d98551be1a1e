/*
 * Converts a version 3.5 AppResExtGetDeviceInfo response into the SDK-facing DeviceInfo object. A
 * table of source and destination member paths drives the copy: each row names a member on the
 * input type and the same-named member on DeviceInfo, and the whole table is handed to
 * CopyValue.CopyTo along with the input and a newly created output object. The method keeps no
 * state between calls, so each conversion is independent.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.GetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageScan2_0Library.IF.GetDeviceInfoNS;
using DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppResExtGetDeviceInfoNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Convert
{
    /// <summary>
    /// GetDeviceInfo
    /// </summary>
    internal class DeviceInfoParameter
    {
        /// <summary>
        /// Device information conversion
        /// </summary>
        /// <param name="input">input AppResExtGetDeviceInfo object</param>
        /// <returns>converted DeviceInfo object</returns>
        public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS.DeviceInfo ToResSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.AppResExtGetDeviceInfoNS.AppResExtGetDeviceInfo input)
        {
            // Each row pairs a path on the input type with the matching path on DeviceInfo, so the
            // fifteen rows decide which sections are passed to the copy. For example, the row
            // "AppResExtGetDeviceInfo.HDD" maps to "DeviceInfo.HDD". A new section on either type
            // is only passed along if a row is added here.
            string[,] cnt = new string[,]
            {
                { "AppResExtGetDeviceInfo.DeviceInformation", "DeviceInfo.DeviceInformation" },
                { "AppResExtGetDeviceInfo.ScannerInformation", "DeviceInfo.ScannerInformation" },
                { "AppResExtGetDeviceInfo.OpenAPIInformation", "DeviceInfo.OpenAPIInformation" },
                { "AppResExtGetDeviceInfo.AuthenticationInformation", "DeviceInfo.AuthenticationInformation" },
                { "AppResExtGetDeviceInfo.PanelInformation", "DeviceInfo.PanelInformation" },
                { "AppResExtGetDeviceInfo.NetworkInformation", "DeviceInfo.NetworkInformation" },
                { "AppResExtGetDeviceInfo.ScanFunctionInformation", "DeviceInfo.ScanFunctionInformation" },
                { "AppResExtGetDeviceInfo.UserContact", "DeviceInfo.UserContact" },
                { "AppResExtGetDeviceInfo.SupportFunction", "DeviceInfo.SupportFunction" },
                { "AppResExtGetDeviceInfo.HDD", "DeviceInfo.HDD" },
                { "AppResExtGetDeviceInfo.AuthenticationDeviceList", "DeviceInfo.AuthenticationDeviceList" },
                { "AppResExtGetDeviceInfo.Capability", "DeviceInfo.Capability" },
                { "AppResExtGetDeviceInfo.PrintFunctionInformation", "DeviceInfo.PrintFunctionInformation" },
                { "AppResExtGetDeviceInfo.InputStringLimitation", "DeviceInfo.InputStringLimitation" },
                { "AppResExtGetDeviceInfo.JobLogInformation", "DeviceInfo.JobLogInformation" }
            };

            // A fresh instance is created on every call and given to CopyTo as its target, so
            // results from one conversion are never shared with another.
            var Out = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceInfoNS.DeviceInfo();
            (new CopyValue()).CopyTo(false, cnt, input, Out);
            // The returned object is the same instance that was given to CopyTo; any result CopyTo
            // itself returns is not used.
            return Out;
        }
    }
}
