/*
 * Response to a setting-confirmation request that keeps all of its data in the result section
 * inherited from ScanDevResponse. ToResConfirmSetting wraps the inherited result in a new
 * ResConfirmSetting tag, and Parse feeds a tag's result back into the base class.
 */
using System;

using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResConfirmSettingNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// [CustomSettingValidate] 応答メッセージ。
    /// </summary>
    public class CustomSettingValidateResponse : ScanDevResponse
    {
        #region コンストラクタ / デストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public CustomSettingValidateResponse()
            : base()
        {
            m_MessageName = "DevResExtConfirmSetting";
        }

        #endregion

        #region 公開メソッド / プロパティ

        /// <summary>
        /// &lt;ResConfirmSettingタグ情報を取得する。
        /// </summary>
        /// <returns>
        /// &lt;ResConfirmSettingタグ情報。
        /// </returns>
        public ResConfirmSetting ToResConfirmSetting()
        {
            ResConfirmSetting result = new ResConfirmSetting();
            // The tag carries nothing but the result, so all of its content comes from the base
            // class.
            result.Result = ToResult();
            return result;
        }

        /// <summary>
        /// &lt;ResConfirmSettingタグ情報を解析する。
        /// </summary>
        /// <param name="source">&lt;ResConfirmSettingタグ情報。</param>
        /// <exception cref="System.ArgumentNullException">
        /// sourceがnull。
        /// </exception>
        public virtual void Parse(ResConfirmSetting source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // A tag without a result section leaves the inherited state as it was rather than
            // resetting it.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
        }

        #endregion
    }
}
