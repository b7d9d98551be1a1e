/*
 * Date-and-time control: on top of the shared control fields it carries an OpenAPIDate value, a
 * default-type number and a display type. Its CreateControl adds an SDK DateAndTimeControl section
 * holding them. The date parts are passed on as the strings held in OpenAPIDate, with no parsing
 * or validation.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class DateAndTimeControl : ControlAbstract
    {
        #region メンバ変数
        /// <summary>
        /// Null until set. CreateControl reads it without a check, so it must be assigned before
        /// CreateControl is called, or a NullReferenceException results.
        /// </summary>
        private OpenAPIDate m_Value;
        /// <summary>
        /// Starts at 1 and is sent as its decimal text, so an unchanged control sends DefaultType
        /// "1".
        /// </summary>
        int m_DefaultType = 1;
        EnumDisplayType m_DisplayType = EnumDisplayType.Invisible; 
        #endregion

        #region オーバーライドメソッド
        public override EnumControlType GetControlType()
        {
            return EnumControlType.DateTime;
        }

        #endregion

        #region コンストラクタ
        public DateAndTimeControl()
        {
        } 
        #endregion

        #region デストラクタ
        ~DateAndTimeControl()
        {
        }
        #endregion

        /// <summary>
        /// コントローラ定義オブジェクトを生成
        /// </summary>
        /// <returns></returns>
        public override Control CreateControl()
        {
            // The base call fills the common fields and the type through GetControlType, so the
            // section added here goes onto an already complete Control.
            Control vControl = base.CreateControl();
            vControl.DateAndTimeControl = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS.DateAndTimeControl();
            vControl.DateAndTimeControl.Value = new DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS.Value();
            // Only year, month, day, hour and minute are passed on; the TimeZone held on
            // OpenAPIDate does not reach the SDK value.
            vControl.DateAndTimeControl.Value.Year = this.Value.Year;
            vControl.DateAndTimeControl.Value.Month = this.Value.Month;
            vControl.DateAndTimeControl.Value.Day = this.Value.Day;
            vControl.DateAndTimeControl.Value.Hour = this.Value.Hour;
            vControl.DateAndTimeControl.Value.Minute = this.Value.Minute;

            vControl.DateAndTimeControl.DisplayType = ((int)this.DisplayType).ToString();
            vControl.DateAndTimeControl.DefaultType = this.DefaultType.ToString(); 

            return vControl;
        }

        #region プロパティ

        /// <summary>
        /// 既定値区分
        /// </summary>
        public int DefaultType
        {
            get
            {
                return m_DefaultType;
            }
            set
            {
                m_DefaultType = value;
            }
        }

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
        /// DateAndTimeの値
        /// </summary>
        public OpenAPIDate Value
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
