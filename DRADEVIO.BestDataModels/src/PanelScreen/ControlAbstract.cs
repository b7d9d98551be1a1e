/*
 * Base for panel controls: it holds the fields every control shares and turns them into an SDK
 * Control in CreateControl. Derived classes supply GetControlType, which drives the read-only Type
 * property. They may override CreateControl to call this version first and then attach their own
 * type-specific section. Enum values travel to the SDK object as their integer values written as
 * decimal strings, and the icon is always wrapped in a new Icon element. The setters store values
 * without checks.
 */
using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ScreenNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.IconNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public abstract class ControlAbstract
    {
        #region メンバ変数
        /// <summary>
        /// An integer name identifier. CreateControl sends it as its decimal text in Control.Name,
        /// alongside the free-text CustomName.
        /// </summary>
        protected int m_NameID;
        protected string m_CustomName;
        protected string m_Message;
        protected EnumEditType m_EditType;
        protected int m_IconNo;
        /// <summary>
        /// Only ID starts null explicitly; the other fields take their type defaults. An untouched
        /// control therefore sends Name "0", Icon No "0" and "0" for each enum.
        /// </summary>
        protected string m_ID = null;
        protected EnumMeaningType m_MeaningType;
        protected EnumUsageType m_UsageType;
        protected EnumControlType m_Type;
        /// <summary>
        /// Read and written only through CheckValue, and CreateControl does not copy it into the
        /// Control.
        /// </summary>
        protected string m_CheckValue; 
        #endregion

        #region コンストラクタ
        public ControlAbstract()
        {
        }
        
        #endregion

        #region デストラクタ
        ~ControlAbstract()
        {
        }
        #endregion

        #region 公開メソッド
        public virtual void Dispose()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// コントローラID
        /// </summary>
        public string ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// コントローラ名
        /// </summary>
        public int NameID
        {
            get
            {
                return m_NameID;
            }
            set
            {
                m_NameID = value;
            }
        }

        /// <summary>
        /// コントローラのカスタム名称
        /// </summary>
        public string CustomName
        {
            get
            {
                return m_CustomName;
            }
            set
            {
                m_CustomName = value;
            }
        }

        /// <summary>
        /// 説明文
        /// </summary>
        public string Message
        {
            get
            {
                return m_Message;
            }
            set
            {
                m_Message = value;
            }
        }

        /// <summary>
        /// 意味合い分類
        /// </summary>
        public EnumMeaningType MeaningType
        {
            get
            {
                return m_MeaningType;
            }
            set
            {
                m_MeaningType = value;
            }
        }

        /// <summary>
        /// 使用用途
        /// </summary>
        public EnumUsageType UsageType
        {
            get
            {
                return m_UsageType;
            }
            set
            {
                m_UsageType = value;
            }
        }

        /// <summary>
        /// 編集区分
        /// </summary>
        public EnumEditType EditType
        {
            get
            {
                return m_EditType;
            }
            set
            {
                m_EditType = value;
            }
        }

        /// <summary>
        /// 種別
        /// </summary>
        public EnumControlType Type
        {
            // Has no setter: the value always comes from the derived class's GetControlType,
            // called on each read, including the read in CreateControl.
            get
            {
                return GetControlType();
            }
        }

        /// <summary>
        /// コントローラアイコン番号
        /// </summary>
        public int IconNo
        {
            get
            {
                return m_IconNo;
            }
            set
            {
                m_IconNo = value;
            }
        }

        /// <summary>
        /// プリントジョブ種別
        /// </summary>
        public string CheckValue
        {
            get
            {
                return m_CheckValue;
            }
            set
            {
                m_CheckValue = value;
            }
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// コントローラ定義オブジェクトを生成
        /// </summary>
        /// <returns></returns>
        public virtual Control CreateControl()
        {
            // A new Control is built on every call, so the result reflects the property values at
            // that moment and later property changes do not reach it.
            Control vControl = new Control();
            vControl.Name = this.NameID.ToString();
            vControl.CustomName = this.CustomName;
            vControl.Message = this.Message;
            vControl.ID = this.ID;
            // Example: an enum member whose underlying value is 3 is written as the string "3". A
            // value outside the defined members passes through the cast the same way.
            vControl.MeaningType = ((int)this.MeaningType).ToString();
            vControl.UsageType = ((int)this.UsageType).ToString();
            vControl.EditType = ((int)this.EditType).ToString();
            vControl.Type = ((int)this.Type).ToString();
            // Icon is always created, even when IconNo was never set, in which case its No is "0".
            vControl.Icon = new Icon();
            vControl.Icon.No = this.IconNo.ToString();

            return vControl;
        }
        
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// Control種別取得
        /// </summary>
        /// <returns></returns>
        public abstract EnumControlType GetControlType();
        
        #endregion
    }
}
