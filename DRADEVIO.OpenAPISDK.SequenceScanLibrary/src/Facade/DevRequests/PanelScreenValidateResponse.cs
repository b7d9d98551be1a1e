/*
 * Response to a device's screen validation notice, which carries nothing but the common result in
 * the raw ResNotifyScreenData message.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResNotifyScreenDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// パネル画面検証レスポンスを表します。
    /// </summary>
    public class PanelScreenValidateResponse : ScanDevResponse
    {
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public PanelScreenValidateResponse()
        {
            m_MessageName = "DevResqExtNotifyScreenData";
        }
        /// <summary>
        /// 画面検証レスポンスの生データに変換して返します。
        /// </summary>
        /// <returns></returns>
        public ResNotifyScreenData ToResNotifyScreenData()
        {
            ResNotifyScreenData data = new ResNotifyScreenData();
            // Built from the base's Result and ErrorMessage, so a response left untouched goes out
            // as a failure with an empty message.
            data.Result = ToResult();
            return data;
        }
        /// <summary>
        /// 画面検証レスポンスの生データを解析し、画面検証レスポンスの各プロパティに設定します。
        /// </summary>
        /// <param name="source"></param>
        public void Parse(ResNotifyScreenData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // A message without a Result section leaves the base's result and error message
            // unchanged.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
        }
    }
}
