/*
 * Converts a version 3.6 device job-status report into the SDK RptJobStatus by passing CopyValue a
 * table of matching member paths and a fresh target.
 */
using DRADEVIO.OpenAPISDK.Util;
using XsdDevRptExtJobStatus      = DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevRptExtJobStatusNS;
using SdkRptJobStatus = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.RptJobStatusNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert
{
    internal class EventJobStatusParameter
    {
        public EventJobStatusParameter()
        {
        }

        public static SdkRptJobStatus.RptJobStatus ToRptSdkIF(XsdDevRptExtJobStatus.DevRptExtJobStatus input)
        {
            // Rows cover session, application registration, device information, user and job
            // information; the trailing comma after the last row is legal in a C# array
            // initializer and adds no row.
            string[,] copyList = new string[,]
            { 
                { "DevRptExtJobStatus.Session", "RptJobStatus.Session" },
                { "DevRptExtJobStatus.ApplicationRegistration", "RptJobStatus.ApplicationRegistration" },
                { "DevRptExtJobStatus.DeviceInformation", "RptJobStatus.DeviceInformation" },
                { "DevRptExtJobStatus.User", "RptJobStatus.User" },
                { "DevRptExtJobStatus.JobInformation", "RptJobStatus.JobInformation" },
            };
            
            SdkRptJobStatus.RptJobStatus output = new SdkRptJobStatus.RptJobStatus();
            // False is passed as CopyTo's first argument, the same flag the other device-to-SDK
            // conversions use.
            new CopyValue().CopyTo(false, copyList, input, output);

            return output;
        }
    }
}
