/*
 * Converts the GetApplicationConfiguration exchange between the version 3.5 device message types
 * and the SDK interface types. Each static method builds a table of source and destination member
 * paths, each prefixed with its root type name, and passes it to CopyValue along with a fresh
 * target object. The request direction runs from device to SDK and the response direction from SDK
 * to device.
 */
using DRADEVIO.OpenAPISDK.Util;
using XsdDevReqExtGetApplicationConfiguration  = DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevReqExtGetApplicationConfigurationNS;
using XsdDevResExtGetApplicationConfiguration  = DRADEVIO.OpenAPISDK.MessageScan3_5Library.IF.DevResExtGetApplicationConfigurationNS;

using SdkReqGetApplicationConfiguration = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS;
using SdkResGetApplicationConfiguration = DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_5.Convert
{
    internal class EventGetApplicationConfigurationParameter
    {
        /// <summary>
        /// The constructor does nothing; both conversions are static and need no instance.
        /// </summary>
        public EventGetApplicationConfigurationParameter()
        {
        }

        /// <summary>
        /// Each row pairs a path in the device request with the matching path in the SDK request:
        /// registration, device information, session and user. Carrying another member across means
        /// adding a row here.
        /// </summary>
        public static SdkReqGetApplicationConfiguration.ReqGetApplicationConfiguration ToReqSdkIF(XsdDevReqExtGetApplicationConfiguration.DevReqExtGetApplicationConfiguration input)
        {
            string[,] copyList = new string[,]
            {
                { "DevReqExtGetApplicationConfiguration.ApplicationRegistration", "ReqGetApplicationConfiguration.ApplicationRegistration" },
                { "DevReqExtGetApplicationConfiguration.DeviceInformation", "ReqGetApplicationConfiguration.DeviceInformation" },
                { "DevReqExtGetApplicationConfiguration.Session", "ReqGetApplicationConfiguration.Session" },
                { "DevReqExtGetApplicationConfiguration.User", "ReqGetApplicationConfiguration.User" }
            };

            SdkReqGetApplicationConfiguration.ReqGetApplicationConfiguration output = new SdkReqGetApplicationConfiguration.ReqGetApplicationConfiguration();
            // This direction passes false as the first CopyTo argument, while the response
            // direction passes true.
            new CopyValue().CopyTo(false, copyList, input, output);

            return output;
        }

        /// <summary>
        /// Only Result and ImageTransferProtocolSetting are listed, so these are the two parts of
        /// the application's answer that this table maps into the device response.
        /// </summary>
        public static XsdDevResExtGetApplicationConfiguration.DevResExtGetApplicationConfiguration ToResMessage(SdkResGetApplicationConfiguration.ResGetApplicationConfiguration input)
        {
            string[,] copyList = new string[,]
            {
                { "DevResExtGetApplicationConfiguration.Result", "ResGetApplicationConfiguration.Result" },
                { "DevResExtGetApplicationConfiguration.ImageTransferProtocolSetting", "ResGetApplicationConfiguration.ImageTransferProtocolSetting" }
            };

            XsdDevResExtGetApplicationConfiguration.DevResExtGetApplicationConfiguration output = new XsdDevResExtGetApplicationConfiguration.DevResExtGetApplicationConfiguration();
            new CopyValue().CopyTo(true, copyList, input, output);

            return output;
        }
    }
}
