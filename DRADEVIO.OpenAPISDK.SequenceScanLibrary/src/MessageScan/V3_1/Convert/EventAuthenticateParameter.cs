/*
 * Converts the device-initiated authenticate exchange for MessageScan 3.1. The incoming
 * DevReqExtAuthenticate request becomes the SDK's ReqAuthenticate, and the SDK's ResAuthenticate
 * answer becomes a DevResExtAuthenticate. Both directions use CopyValue with a two-column path
 * table whose first column always names the message-library type.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_1.Convert
{
    class EventAuthenticateParameter
    {
        // デフォルトコンストラクタ
        public EventAuthenticateParameter()
        {
        }

        public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqAuthenticateNS.ReqAuthenticate ToReqSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevReqExtAuthenticateNS.DevReqExtAuthenticate input)
        {
            // Six paths are carried into the SDK request, among them the user, the custom
            // authentication value and the login info. A path left out of this table is not named
            // to CopyValue.
            string[,] PropertyList = { 
                                     {"DevReqExtAuthenticate.Session", "ReqAuthenticate.Session"}
                                     ,{"DevReqExtAuthenticate.ApplicationRegistration", "ReqAuthenticate.ApplicationRegistration"}
                                     ,{"DevReqExtAuthenticate.DeviceInformation", "ReqAuthenticate.DeviceInformation"}
                                     ,{"DevReqExtAuthenticate.User", "ReqAuthenticate.User"}
                                     ,{"DevReqExtAuthenticate.CustomAuthValue", "ReqAuthenticate.CustomAuthValue"}
                                     ,{"DevReqExtAuthenticate.LoginInfo", "ReqAuthenticate.LoginInfo"}};
            DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqAuthenticateNS.ReqAuthenticate output = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqAuthenticateNS.ReqAuthenticate();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(false, PropertyList, input, output);

            return output;
        }
        public static DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate ToResMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS.ResAuthenticate input)
        {
            // Only Result and User are copied back. The flag is true because the output is the
            // message-library object.
            string[,] PropertyList = { 
                                     {"DevResExtAuthenticate.Result", "ResAuthenticate.Result"}
                                     ,{"DevResExtAuthenticate.User", "ResAuthenticate.User"}};
            DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate output = new DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.DevResExtAuthenticateNS.DevResExtAuthenticate();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, PropertyList, input, output);

            return output;
        }
    }
}
