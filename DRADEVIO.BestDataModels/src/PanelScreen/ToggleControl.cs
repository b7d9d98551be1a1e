/*
 * Toggle control holding a true/false value and the display names for the true and false buttons,
 * and it reports the Toggle control type. It does not override CreateControl, so its Control comes
 * only from ControlAbstract.CreateControl. Dispose and the finalizer do nothing.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class ToggleControl : ControlAbstract
    {
        #region メンバ変数
        private string m_FalseButtonName;
        private string m_TrueButtonName;
        /// <summary>
        /// Starts false, the bool default, and the two button names start null.
        /// </summary>
        private bool m_Value; 
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// ControlAbstract.Type and CreateControl read this, so the Control's Type carries the
        /// Toggle value as integer text.
        /// </summary>
        public override EnumControlType GetControlType()
        {
            return EnumControlType.Toggle;
        }

        #endregion

        #region コンストラクタ
        public ToggleControl()
        {
        } 
        #endregion

        #region デストラクタ
        ~ToggleControl()
        {
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// falseボタン表示名
        /// </summary>
        public string FalseButtonName
        {
            get
            {
                return m_FalseButtonName;
            }
            set
            {
                m_FalseButtonName = value;
            }
        }

        /// <summary>
        /// trueボタン表示名
        /// </summary>
        public string TrueButtonName
        {
            get
            {
                return m_TrueButtonName;
            }
            set
            {
                m_TrueButtonName = value;
            }
        }

        /// <summary>
        /// 値
        /// </summary>
        public bool Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        } 

        #endregion

        public override void Dispose()
        {
        }
    }
}
