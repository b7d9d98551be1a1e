/*
 * Numeric control holding a long value with Max and Min bounds, a display type and a keyboard
 * input type. It supplies the Numeric control type but does not override CreateControl, so the
 * Control built for it by ControlAbstract carries only the shared fields. The setters store values
 * without comparing them with each other.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class NumericControl : ControlAbstract
    {
        #region メンバ変数
        /// <summary>
        /// Max starts at int.MaxValue, 2147483647, stored in a long.
        /// </summary>
        long m_Max = int.MaxValue;
        /// <summary>
        /// Min starts at int.MaxValue + 1, which is 2147483648. The cast to long comes before the
        /// addition, so the sum does not overflow int.
        /// </summary>
        long m_Min = (long)int.MaxValue + 1;
        EnumDisplayType m_DisplayType;
        EnumKeyBoardType m_InputType;
        /// <summary>
        /// Starts at 0, and setting it does not check it against Max or Min.
        /// </summary>
        long m_Value; 
        #endregion

        #region オーバーライドメソッド
        public override EnumControlType GetControlType()
        {
            return EnumControlType.Numeric;
        }

        #endregion

        #region コンストラクタ
        public NumericControl()
        {
        }
        #endregion

        #region デストラクタ
        ~NumericControl()
        {

        }
        #endregion

        public override void Dispose()
        {
        }


        #region プロパティ

        /// <summary>
        /// 表示区分
        /// </summary>
        public EnumDisplayType DisplayType
        {
            get
            {
                return m_DisplayType;
            }
            set
            {
                m_DisplayType = value;
            }
        }

        /// <summary>
        /// キーボード入力区分
        /// </summary>
        public EnumKeyBoardType InputType
        {
            get
            {
                return m_InputType;
            }
            set
            {
                m_InputType = value;
            }
        }

        /// <summary>
        /// Maxの値
        /// </summary>
        public long Max
        {
            get
            {
                return m_Max;
            }
            set
            {
                m_Max = value;

            }

        }

        /// <summary>
        /// Minの値
        /// </summary>
        public long Min
        {
            get
            {
                return m_Min;
            }
            set
            {
                m_Min = value;
            }

        }

        /// <summary>
        /// Valueの値
        /// </summary>
        public long Value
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
