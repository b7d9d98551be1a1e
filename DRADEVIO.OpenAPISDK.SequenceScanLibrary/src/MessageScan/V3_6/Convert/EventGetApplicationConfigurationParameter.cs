/*
 * Converts the device's get-application-configuration exchange for MessageScan 3.6. ToReqSdkIF
 * turns the device request into the SDK request, and ToResMessage turns the SDK's reply into the
 * device response. The two are independent static calls that share no state, and each builds a new
 * output and hands a path table to CopyValue.
 */
using System;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert
{
    /// <summary>
    /// Holds only static converters, so the empty constructor is not needed to call them.
    /// </summary>
    class EventGetApplicationConfigurationParameter
    {
        // デフォルトコンストラクタ
        public EventGetApplicationConfigurationParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS.ReqGetApplicationConfiguration ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtGetApplicationConfigurationNS.DevReqExtGetApplicationConfiguration input)
        {
            // Rows put the message path first and the SDK path second. The flag passed with this
            // table is false because the SDK object is the output, matching the other methods that
            // build SDK objects.
            string[,] PropertyList = { 
                                     {"DevReqExtGetApplicationConfiguration.ApplicationRegistration", "ReqGetApplicationConfiguration.ApplicationRegistration"}
                                     ,{"DevReqExtGetApplicationConfiguration.DeviceInformation", "ReqGetApplicationConfiguration.DeviceInformation"}
                                     ,{"DevReqExtGetApplicationConfiguration.Session", "ReqGetApplicationConfiguration.Session"}
                                     ,{"DevReqExtGetApplicationConfiguration.User", "ReqGetApplicationConfiguration.User"}
                                    };
            DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS.ReqGetApplicationConfiguration output = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS.ReqGetApplicationConfiguration();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(false, PropertyList, input, output);

            return output;
        }
        public static DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetApplicationConfigurationNS.DevResExtGetApplicationConfiguration ToResMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration input)
        {
            // The reply carries the result plus the image transfer protocol setting. The flag is
            // true because the 3.6 message object is the output.
            string[,] PropertyList = { 
                                     {"DevResExtGetApplicationConfiguration.Result", "ResGetApplicationConfiguration.Result"}
                                     ,{"DevResExtGetApplicationConfiguration.ImageTransferProtocolSetting", "ResGetApplicationConfiguration.ImageTransferProtocolSetting"}
                                    };
            DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetApplicationConfigurationNS.DevResExtGetApplicationConfiguration output = new DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetApplicationConfigurationNS.DevResExtGetApplicationConfiguration();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, PropertyList, input, output);

            return output;
        }
    }
}
