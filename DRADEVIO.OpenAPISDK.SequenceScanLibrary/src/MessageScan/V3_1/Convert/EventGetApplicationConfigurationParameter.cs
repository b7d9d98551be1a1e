/*
 * Converts the device's application configuration messages between the device message types and
 * the library's own request and response types. Each direction creates a fresh output object and
 * passes it, the input and a table of paired member paths to CopyValue.CopyTo. The request
 * direction pairs registration, device information, session and user. The response direction pairs
 * the result and the image transfer protocol setting.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_1.Convert;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_1.Convert
{
    /// <summary>
    /// Has no access modifier, so it is internal to the assembly; both methods are static and need
    /// no instance.
    /// </summary>
    class EventGetApplicationConfigurationParameter
    {
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public EventGetApplicationConfigurationParameter()
        {
        }
        /// <summary>
        /// OpenAPIメッセージ情報のメッセージをSDKの実装情報IF3.5に変換して返します。
        /// </summary>
        /// <returns>変換されたSDKの実装情報IF3.5</returns>
        public static DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetApplicationConfigurationNS.ReqGetApplicationConfiguration ToReqSdkIF(MessageScan3_1Library.IF.DevReqExtGetApplicationConfigurationNS.DevReqExtGetApplicationConfiguration input)
        {
            //コピーパターン
            string[,] pattern = {
                                    {   "DevReqExtGetApplicationConfiguration.ApplicationRegistration",
                                        "ReqGetApplicationConfiguration.ApplicationRegistration"
                                    },
                                    {   "DevReqExtGetApplicationConfiguration.DeviceInformation",
                                        "ReqGetApplicationConfiguration.DeviceInformation"
                                    },
                                    {   "DevReqExtGetApplicationConfiguration.Session",
                                        "ReqGetApplicationConfiguration.Session"
                                    },
                                    {   "DevReqExtGetApplicationConfiguration.User",
                                        "ReqGetApplicationConfiguration.User"
                                    }
                                };
            // 出力用の引数生成
            IF.ReqGetApplicationConfigurationNS.ReqGetApplicationConfiguration output = new IF.ReqGetApplicationConfigurationNS.ReqGetApplicationConfiguration();

            //引数のコピー
            new CopyValue().CopyTo(false, pattern, input, output);

            // To carry another member of the device request, add a row pairing its path in the
            // device message with its path in the library request. The first column uses the
            // device type name as its root and the second the library type name.
            return output;
        }
        /// <summary>
        /// SDKの実装情報IF3.5のオブジェクトを、OpenAPIメッセージ情報に変換して返します。
        /// </summary>
        /// <returns>変換されたOpenAPIメッセージ情報</returns>
        public static MessageScan3_1Library.IF.DevResExtGetApplicationConfigurationNS.DevResExtGetApplicationConfiguration ToResMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetApplicationConfigurationNS.ResGetApplicationConfiguration input)
        {
            //コピーパターン
            string[,] pattern = {
                                    {   "DevResExtGetApplicationConfiguration.Result",
                                        "ResGetApplicationConfiguration.Result"
                                    },
                                    {   "DevResExtGetApplicationConfiguration.ImageTransferProtocolSetting",
                                        "ResGetApplicationConfiguration.ImageTransferProtocolSetting"
                                    }
                                };
            // 出力用の引数生成
            MessageScan3_1Library.IF.DevResExtGetApplicationConfigurationNS.DevResExtGetApplicationConfiguration output = new MessageScan3_1Library.IF.DevResExtGetApplicationConfigurationNS.DevResExtGetApplicationConfiguration();

            //引数のコピー
            new CopyValue().CopyTo(true, pattern, input, output);

            // The response direction passes true as CopyTo's first argument where the request
            // direction passes false. The columns keep the device path on the left and the library
            // path on the right, so here the left column names the output and the right the input.
            return output;
        }
    }
}
