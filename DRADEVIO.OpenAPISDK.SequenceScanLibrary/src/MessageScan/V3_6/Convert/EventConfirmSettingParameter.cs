/*
 * Converts the device's setting confirmation messages between the device message types and the
 * library's own request and response types. ToReqSdkIF creates a new library request and passes
 * CopyValue.CopyTo a table that pairs seven member paths: registration, device information,
 * category node, job ticket, session, user and custom values. ToResMessage does the same for the
 * response with a single row, for the result.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_6.Convert
{
    /// <summary>
    /// Internal to the assembly, since it has no access modifier; callers use the two static
    /// methods directly.
    /// </summary>
    class EventConfirmSettingParameter
    {
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public EventConfirmSettingParameter()
        {
        }
        /// <summary>
        /// OpenAPIメッセージ情報のメッセージをSDKの実装情報IF3.5に変換して返します。
        /// </summary>
        /// <returns>変換されたSDKの実装情報IF3.5</returns>
        public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqConfirmSettingNS.ReqConfirmSetting ToReqSdkIF(MessageScan3_6Library.IF.DevReqExtConfirmSettingNS.DevReqExtConfirmSetting input)
        {
            //コピーパターン
            string[,] pattern = {
                                    {   "DevReqExtConfirmSetting.ApplicationRegistration",
                                        "ReqConfirmSetting.ApplicationRegistration"
                                    },
                                    {   "DevReqExtConfirmSetting.DeviceInformation",
                                        "ReqConfirmSetting.DeviceInformation"
                                    },
                                    {   "DevReqExtConfirmSetting.CategoryNode",
                                        "ReqConfirmSetting.CategoryNode"
                                    },
                                    {   "DevReqExtConfirmSetting.JobTicket",
                                        "ReqConfirmSetting.JobTicket"
                                    },
                                    {   "DevReqExtConfirmSetting.Session",
                                        "ReqConfirmSetting.Session"
                                    },
                                    {   "DevReqExtConfirmSetting.User",
                                        "ReqConfirmSetting.User"
                                    },
                                    {   "DevReqExtConfirmSetting.CustomValue",
                                        "ReqConfirmSetting.CustomValue"
                                    }
                                };
            // 出力用の引数生成
            IF.ReqConfirmSettingNS.ReqConfirmSetting output = new IF.ReqConfirmSettingNS.ReqConfirmSetting();

            //引数のコピー
            new CopyValue().CopyTo(false, pattern, input, output);

            // Each row's left path starts with the device message type name and its right path
            // with the library type name. A member added to either type needs its own row to
            // appear in this table.
            return output;

        }
        /// <summary>
        /// SDKの実装情報IF3.5のオブジェクトを、OpenAPIメッセージ情報に変換して返します。
        /// </summary>
        /// <returns>変換されたOpenAPIメッセージ情報</returns>
        public static MessageScan3_6Library.IF.DevResExtConfirmSettingNS.DevResExtConfirmSetting ToResMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS.ResConfirmSetting input)
        {
            //コピーパターン
            string[,] pattern = {
                                    {   "DevResExtConfirmSetting.Result",
                                        "ResConfirmSetting.Result"
                                    }
                                };
            // 出力用の引数生成
            MessageScan3_6Library.IF.DevResExtConfirmSettingNS.DevResExtConfirmSetting output = new MessageScan3_6Library.IF.DevResExtConfirmSettingNS.DevResExtConfirmSetting();

            //引数のコピー
            new CopyValue().CopyTo(true, pattern, input, output);

            // Here the left column names the device response and the right the library response,
            // the reverse of the input and output roles. CopyTo receives true here, where
            // ToReqSdkIF passes false.
            return output;
        }


    }
}
