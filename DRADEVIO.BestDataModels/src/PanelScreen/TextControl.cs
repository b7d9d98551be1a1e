/*
 * Text control that adds a single string Value and reports the Text control type. It does not
 * override CreateControl, so its Control is built only by ControlAbstract.CreateControl.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class TextControl : ControlAbstract
    {
        #region メンバ変数
        /// <summary>
        /// Null until set, and read and written only through Value.
        /// </summary>
        private string m_Value; 
        #endregion

        #region オーバーライドメソッド
        public override EnumControlType GetControlType()
        {
            return EnumControlType.Text;
        }

        #endregion

        #region コンストラクタ
        public TextControl()
        {
        }
        #endregion
        #region デストラクタ
        ~TextControl()
        {
        }
        #endregion 

        public override void Dispose()
        {
        }

        #region プロパティ

        /// <summary>
        /// TextControlの値
        /// </summary>
        public string Value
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
    }
}
