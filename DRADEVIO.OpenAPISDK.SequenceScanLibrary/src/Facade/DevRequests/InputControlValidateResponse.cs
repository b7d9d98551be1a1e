/*
 * Response to an input-control validation request, built on the custom setting screen response so
 * that its control list travels with it. On failure it adds a ReturnScreen section carrying the
 * return-to-input flag and clears DisplayControl. On success it adds a DisplayControl section
 * naming the control the focus moved to. Its constructor implicitly runs the base one, so the
 * screen data type is the same as for the custom setting screen.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// 入力コントロール検証レスポンスを表します。
    /// </summary>
    public class InputControlValidateResponse : CustomSettingScreenItemsResponse
    {
        private String m_DisplayControlID;
        private Boolean m_ReturnInputScreenAfterInvalidError;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public InputControlValidateResponse()
        {
            m_ReturnInputScreenAfterInvalidError = false;
            m_DisplayControlID = null;
        }

        /// <summary>
        /// 入力コントロール検証レスポンスの生データに変換して返します。
        /// </summary>
        /// <returns></returns>
        public override ResGetData ToResGetData()
        {
            ResGetData resGetData = base.ToResGetData();
            // The base call has attached controls only when Result is true, so a failed validation
            // sends no controls, only the ReturnScreen flag.
            if (Result == false)
            {
                resGetData.ReturnScreen = new ReturnScreen();
                resGetData.ReturnScreen.Type = OAPConvert.ONOFF(m_ReturnInputScreenAfterInvalidError);
                resGetData.DisplayControl = null;
            }
            else
            {
                // Written even when DisplayControlID is null, which it is unless it was set or
                // parsed.
                resGetData.DisplayControl = new DisplayControl();
                resGetData.DisplayControl.ID = m_DisplayControlID;
            }
            return resGetData;
        }
        /// <summary>
        /// 入力コントロール検証レスポンスの生データを解析し、入力コントロール検証レスポンスの各プロパティに設定します。
        /// </summary>
        /// <param name="source"></param>
        public override void Parse(ResGetData source)
        {
            if (source == null)
            {
                throw new System.ArgumentNullException("source");
            }
            base.Parse(source);
            // Each field changes only if its section is present, so parsing a message without one
            // keeps the previous value.
            if (source.DisplayControl != null) m_DisplayControlID = source.DisplayControl.ID;
            if (source.ReturnScreen != null) m_ReturnInputScreenAfterInvalidError = OAPConvert.ONOFF(source.ReturnScreen.Type);
        }

        /// <summary>
        /// フォーカスが移動した入力コントロールのIDを取得・設定します。
        /// </summary>
        public String DisplayControlID
        {
            get { return m_DisplayControlID; }
            set { m_DisplayControlID = value; }
        }
        /// <summary>
        /// 入力エラー時に、入力画面を返却するか取得・設定します。
        /// </summary>
        public Boolean ReturnInputScreenAfterInvalidError
        {
            get { return m_ReturnInputScreenAfterInvalidError; }
            set { m_ReturnInputScreenAfterInvalidError = value; }
        }
    }
}
