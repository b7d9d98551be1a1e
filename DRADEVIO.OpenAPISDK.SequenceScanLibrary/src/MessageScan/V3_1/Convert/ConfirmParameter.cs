/*
 * Maps the confirm exchange between the SDK's ReqConfirm and ResConfirm types and the MessageScan
 * 3.1 AppReqExtConfirm and AppResExtConfirm types. Each static method builds a fresh output object
 * and names only the paths in a local two-column table to CopyValue.
 */
using System;


namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_1.Convert
{
    class ConfirmParameter
    {
        // デフォルトコンストラクタ
        public ConfirmParameter()
        {
        }

        /// <summary>
        /// Outgoing request: the first column names the message-library output and the second names
        /// the SDK input. The flag is true, as in every method here that builds a message-library
        /// object.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm ToReqMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmNS.ReqConfirm input)
        {
            // The Item target path starts with ReqConfirm, like the other rows.
            string[,] PropertyList = { 
                                     {"AppReqExtConfirm.Session", "ReqConfirm.Session"}
                                     ,{"AppReqExtConfirm.ApplicationRegistration", "ReqConfirm.ApplicationRegistration"}
                                     ,{"AppReqExtConfirm.Item", "ReqConfirm.Item"}};
            DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm output = new DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.AppReqExtConfirmNS.AppReqExtConfirm();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, PropertyList, input, output);

            return output;
        }
        /// <summary>
        /// Incoming response: the columns stay message first and SDK second even though the SDK
        /// object is now the output, and the flag is false.
        /// </summary>
        public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS.ResConfirm ToResSdkIF(DRADEVIO.OpenAPISDK.MessageScan3_1Library.IF.AppResExtConfirmNS.AppResExtConfirm input)
        {
            string[,] PropertyList = { 
                                     {"AppResExtConfirm.Result", "ResConfirm.Result"}
                                     ,{"AppResExtConfirm.Item", "ResConfirm.Item"}};
            DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS.ResConfirm output = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmNS.ResConfirm();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(false, PropertyList, input, output);

            return output;
        }
    }
}
