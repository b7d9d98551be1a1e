/*
 * String input control holding a text value, minimum and maximum lengths, a display type and a
 * keyboard type. Its CreateControl calls the base to fill the shared fields, then attaches an SDK
 * StringControl section with these five values turned into strings. Nothing here compares the
 * length of Value with Min or Max.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class StringControl : ControlAbstract
    {
        #region メンバ変数
        EnumDisplayType m_DisplayType;
        EnumKeyBoardType m_KeyBoardType;
        /// <summary>
        /// Max and Min start at 0, so an untouched control sends "0" for both.
        /// </summary>
        int m_Max;
        int m_Min;
        string m_Value; 
        #endregion

        #region コンストラクタ
        /// <summary>
        /// This class has no finalizer and no Dispose override, so ControlAbstract's empty Dispose
        /// applies.
        /// </summary>
        public StringControl()
        {
        } 
        #endregion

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
        public EnumKeyBoardType KeyBoardType
        {
            get
            {
                return m_KeyBoardType;
            }
            set
            {
                m_KeyBoardType = value;

            }
        }

        /// <summary>
        /// 最長文字数
        /// </summary>
        public int Max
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
        /// 最低文字数
        /// </summary>
        public int Min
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
        /// StringControlの値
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

        #region 公開メソッド
        public override Control CreateControl()
        {
            Control vControl = base.CreateControl();
            vControl.StringControl = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS.StringControl();
            // Value is passed on as it is, so a null Value leaves the SDK field null.
            vControl.StringControl.Value = this.Value;
            // Enums go out as integer text. Example: a DisplayType whose underlying value is 2 is
            // sent as "2".
            vControl.StringControl.DisplayType = ((int)this.DisplayType).ToString();
            vControl.StringControl.KeyBoardType = ((int)this.KeyBoardType).ToString();
            vControl.StringControl.Min = this.Min.ToString();
            vControl.StringControl.Max = this.Max.ToString();

            return vControl;
        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// 種別取得
        /// </summary>
        /// <returns></returns>
        public override EnumControlType GetControlType()
        {
            return (EnumControlType.String);
        }
        #endregion

    }
}
