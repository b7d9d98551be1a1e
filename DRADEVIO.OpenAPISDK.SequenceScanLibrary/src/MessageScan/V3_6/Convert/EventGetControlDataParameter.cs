/*
 * Converts the device's get-control-data exchange for MessageScan 3.6. A request from the device
 * becomes the SDK's ReqGetControlData, and the SDK's ResGetControlData becomes the device
 * response. Field copying is delegated to CopyValue through a table of path pairs.
 */
using System;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert
{
    class EventGetControlDataParameter
    {
        // デフォルトコンストラクタ
        public EventGetControlDataParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS.ReqGetControlData ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevReqExtGetControlDataNS.DevReqExtGetControlData input)
        {
            // Six request paths are mapped, including ObtainCondition and Langcode. The table is a
            // local that is rebuilt on every call, so calls share no state.
            string[,] PropertyList = { 
                                     {"DevReqExtGetControlData.ApplicationRegistration", "ReqGetControlData.ApplicationRegistration"}
                                     ,{"DevReqExtGetControlData.DeviceInformation", "ReqGetControlData.DeviceInformation"}
                                     ,{"DevReqExtGetControlData.Session", "ReqGetControlData.Session"}
                                     ,{"DevReqExtGetControlData.User", "ReqGetControlData.User"}
                                     ,{"DevReqExtGetControlData.ObtainCondition", "ReqGetControlData.ObtainCondition"}
                                     ,{"DevReqExtGetControlData.Langcode", "ReqGetControlData.Langcode"}};
            DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS.ReqGetControlData output = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS.ReqGetControlData();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(false, PropertyList, input, output);

            return output;
        }
        public static DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData ToResMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetControlDataNS.ResGetControlData input)
        {
            // The response copies only Result and SelectionData. The message path is in the first
            // column and the flag is true, as in the other converters' message-building methods.
            string[,] PropertyList = { 
                                     {"DevResExtGetControlData.Result", "ResGetControlData.Result"}
                                     ,{"DevResExtGetControlData.SelectionData", "ResGetControlData.SelectionData"}};
            DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData output = new DRADEVIO.OpenAPISDK.MessageScan3_6Library.IF.DevResExtGetControlDataNS.DevResExtGetControlData();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, PropertyList, input, output);

            return output;
        }
    }
}
