/*
 * Converts a sequence-layer ReqSetDeviceSetting into the AppReqExtSetDeviceSetting message used by
 * the 2.5 message layer. A table of property-path pairs drives the conversion, and CopyValue
 * copies the values from the input onto a freshly created message. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.MessageSetup1_0Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup1_2Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup1_3Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup1_3Library.IF.AppReqExtInvocationRuleNS;
using DRADEVIO.OpenAPISDK.MessageSetup2_0Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup2_1Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup2_5Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup3_5Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup3_6Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup3_7Library.IF;
using DRADEVIO.OpenAPISDK.MessageSetup3_8Library.IF;
using DRADEVIO.OpenAPISDK.SDKCommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SequenceSetupNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SequenceSetupNS.UserAuthNS;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.SdkPanelScreenNS;
using DRADEVIO.OpenAPISDK.DeviceContentsLibrary;
using DRADEVIO.OpenAPISDK.DeviceContentsLibrary.IF;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetDeviceSettingNS;
using SdkElementTypeExtObject = DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.SdkElementTypeSet.SdkElementTypeExtObject;
using SequenceSetup2_5 = DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V2_5.SequenceSetup;

using DRADEVIO.OpenAPISDK.MessageSetup2_5Library.IF.AppReqExtSetDeviceSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.V2_5.Convert
{
    /// <summary>
    /// Holds only a static conversion method, so callers use it without creating an instance.
    /// </summary>
    internal class SetDeviceSettingParameter
    {
        /// <summary>
        /// The private constructor stops the class from being instantiated.
        /// </summary>
        private SetDeviceSettingParameter()
        {
        }

        /// <summary>
        /// Each table row pairs a property path on AppReqExtSetDeviceSetting (first column) with
        /// the same-named property on ReqSetDeviceSetting (second column); the nine rows are the
        /// only settings carried across. A setting added to both types reaches the message only
        /// after a row for it is added here. The input is passed on unchecked.
        /// </summary>
        public static AppReqExtSetDeviceSetting ToReqMessage(ReqSetDeviceSetting input)
        {
            // コピーテーブル作成
            string[,] CopyTable = new string[,]{
                {"AppReqExtSetDeviceSetting.SettingType", "ReqSetDeviceSetting.SettingType"},
                {"AppReqExtSetDeviceSetting.LogoutSetting", "ReqSetDeviceSetting.LogoutSetting"},
                {"AppReqExtSetDeviceSetting.ScreenSaverSetting", "ReqSetDeviceSetting.ScreenSaverSetting"},
                {"AppReqExtSetDeviceSetting.DefaultPanelSetting", "ReqSetDeviceSetting.DefaultPanelSetting"},
                {"AppReqExtSetDeviceSetting.JobLog", "ReqSetDeviceSetting.JobLog"},
                {"AppReqExtSetDeviceSetting.FaxSetting", "ReqSetDeviceSetting.FaxSetting"},
                {"AppReqExtSetDeviceSetting.PreviewSetting", "ReqSetDeviceSetting.PreviewSetting"},
				{"AppReqExtSetDeviceSetting.PrintWithoutAuthSetting", "ReqSetDeviceSetting.PrintWithoutAuthSetting"},
				{"AppReqExtSetDeviceSetting.FunctionLimitation", "ReqSetDeviceSetting.FunctionLimitation"}};

            // 適合要求装置用メッセージ作成
            AppReqExtSetDeviceSetting appreq = new AppReqExtSetDeviceSetting();
            // The table, the caller's input and the new empty message all go to one CopyTo call,
            // which fills appreq in place.
            new CopyValue().CopyTo(true, CopyTable, input, appreq);
            
            // Each call returns a new message, so callers do not share one instance.
            return appreq;
        }
    }
}
