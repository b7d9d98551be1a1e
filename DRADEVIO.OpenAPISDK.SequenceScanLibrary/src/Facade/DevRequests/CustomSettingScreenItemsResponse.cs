/*
 * Response to a device request for custom setting screen items, holding a list of input controls
 * and converting it to and from the raw ResGetData message. ToResGetData lets the base class write
 * the result and screen type, then adds a control list only on success. Parse lets the base read
 * the result, then rebuilds the list from the raw controls through PanelConvert.
 */
using System;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Controls.Input;
using DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Screens;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.DevRequests
{
    /// <summary>
    /// カスタム設定画面アイテム取得レスポンスを表します。
    /// </summary>
    public class CustomSettingScreenItemsResponse : PanelScreenDataResponse
    {
        private InputControlCollection m_InputControls;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public CustomSettingScreenItemsResponse()
            : base(PanelScreenDataType.CreateNewSettingFile)
        {
            m_InputControls = new InputControlCollection();
        }
        /// <summary>
        /// カスタム設定画面アイテム取得レスポンスの生データに変換して返します。
        /// </summary>
        /// <returns></returns>
        public override ResGetData ToResGetData()
        {
            ResGetData resGetData = base.ToResGetData();
            // On failure no ControlList is attached at all, so controls still held in the
            // collection are not written.
            if (Result)
            {
                resGetData.ControlList = new ControlList();
                foreach (InputControl inputControl in m_InputControls)
                {
                    resGetData.ControlList.Add(PanelConvert.ToControl(inputControl));
                }
            }
            return resGetData;
        }
        /// <summary>
        /// カスタム設定画面アイテム取得レスポンスの生データを解析し、カスタム設定画面アイテム取得レスポンスの各プロパティに設定します。
        /// </summary>
        /// <param name="source"></param>
        public override void Parse(ResGetData source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Parse(source);
            // Cleared before filling, so a reused instance never mixes controls from two messages.
            m_InputControls.Clear();
            // The loop is skipped when ControlList is null or its ArraySize is exactly the string
            // "0"; any other size text lets the controls be read.
            if (source.ControlList != null && source.ControlList.ArraySize != "0")
            {
                foreach (IF.Common.ControlNS.Control control in source.ControlList.Control)
                {
                    m_InputControls.Add(PanelConvert.ToInputControl(control));
                }
            }
        }

        /// <summary>
        /// 入力コントロールのコレクションを取得します。
        /// </summary>
        public InputControlCollection InputControls
        {
            get { return m_InputControls; }
        }
    }
}
