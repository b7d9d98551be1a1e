/*
 * Converts a change-screen request into a new AppReqExtChangeScreen message by naming three member
 * pairs and passing them to CopyValue.CopyTo. The class has only a private constructor and a
 * static method.
 */
using System;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert
{
    internal class ChangeScreenParameter
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated, so it is used only
        /// through its static method.
        /// </summary>
        private ChangeScreenParameter()
        {
        }

        public static MessageScan3_6Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen
            ToReqMessage(IF.ReqChangeScreenNS.ReqChangeScreen input)
        {
            // Each row pairs a member path on AppReqExtChangeScreen with one on ReqChangeScreen;
            // members not listed here are not named to CopyTo.
            string[,] memberData = {
                {"AppReqExtChangeScreen.ApplicationRegistration", "ReqChangeScreen.ApplicationRegistration"}
                , {"AppReqExtChangeScreen.Screen", "ReqChangeScreen.Screen"}
                , {"AppReqExtChangeScreen.OptionalMessageInfo", "ReqChangeScreen.OptionalMessageInfo"}
                };
            MessageScan3_6Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen
                target = new MessageScan3_6Library.IF.AppReqExtChangeScreenNS.AppReqExtChangeScreen();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, memberData, input, target);

            return target;
        }
    }
}
