/*
 * Shared base for responses that carry panel screen data in the raw ResGetData message. It writes
 * the common result and the screen data type, and reads the result back. Subclasses override both
 * methods and call these first, then add their own sections.
 */
using System;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// パネル画面情報取得レスポンスを表します。
    /// </summary>
    public class PanelScreenDataResponse : ScanDevResponse
    {
        /// <summary>
        /// 画面データ戻りタイプを取得・設定します。
        /// </summary>
        private PanelScreenDataType m_ScreenDataType;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        /// <param name="screenDataType"></param>
        public PanelScreenDataResponse(PanelScreenDataType screenDataType)
        {
            m_MessageName = "DevResExtGetData";
            m_ScreenDataType = screenDataType;
        }
        /// <summary>
        /// パネル画面情報取得レスポンスの生データに変換して返します。
        /// </summary>
        /// <returns></returns>
        public virtual ResGetData ToResGetData()
        {
            ResGetData data = new ResGetData();
            data.Result = ToResult();
            // The type is written as the decimal text of its enum value.
            data.Type = ((Int32)m_ScreenDataType).ToString();
            return data;
        }
        /// <summary>
        /// パネル画面情報取得レスポンスの生データを解析し、パネル画面情報取得レスポンスの各プロパティに設定します。
        /// </summary>
        /// <param name="source"></param>
        public virtual void Parse(ResGetData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            // Only the result is read back; the screen data type stays whatever the constructor
            // was given.
            if (source.Result != null)
            {
                base.Parse(source.Result);
            }
        }
    }
}
