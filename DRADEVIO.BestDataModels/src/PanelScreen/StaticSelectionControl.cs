/*
 * Static selection control: it holds a list of Selection entries, a current value string and a
 * ListType number. Its CreateControl adds an SDK StaticSelectionControl section built from them
 * after the shared fields. The selection entries are passed on through their Clone method, in
 * array order.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.SelectionDataNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    public class StaticSelectionControl : ControlAbstract
    {
        #region メンバ変数
        private string m_Value;
        /// <summary>
        /// Null until set. CreateControl loops over it without a check, so it must be assigned,
        /// even to an empty array, before CreateControl is called.
        /// </summary>
        private Selection[] m_SelectionList;
        /// <summary>
        /// Starts at 1 and is sent as decimal text, so an untouched control sends ListType "1".
        /// </summary>
        private int m_ListType = 1; 
        #endregion

        #region オーバーライドメソッド
        public override EnumControlType GetControlType()
        {
            return EnumControlType.StaticSelection;
        }

        #endregion

        #region コンストラクタ
        public StaticSelectionControl()
        {
        }
        #endregion

        #region デストラクタ
        ~StaticSelectionControl()
        {
        }
        #endregion

        /// <summary>
        /// コントローラ定義オブジェクトを生成
        /// </summary>
        /// <returns></returns>
        public override Control CreateControl()
        {
            Control vControl = base.CreateControl();

            vControl.StaticSelectionControl = new global::DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS.StaticSelectionControl();
            vControl.StaticSelectionControl.ListType = this.ListType.ToString();
            vControl.StaticSelectionControl.SelectionList = new global::DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS.SelectionList();

            foreach (Selection vSelection in this.m_SelectionList)
            {
                // Adds what Clone returns for each entry, not the entry itself. A null element
                // would throw NullReferenceException. Example: three selections give a
                // SelectionList of three items in the same order.
                vControl.StaticSelectionControl.SelectionList.Add(vSelection.Clone());
            }

            vControl.StaticSelectionControl.Value = m_Value;

            return vControl;
        }

        #region プロパティ

        /// <summary>
        /// 選択肢リスト
        /// </summary>
        public Selection[] SelectionList
        {
            get
            {
                return m_SelectionList;
            }
            set
            {
                m_SelectionList = value;
            }

        }

        /// <summary>
        /// StaticSelectionControlの値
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

        /// <summary>
        /// ListType区分
        /// </summary>
        public int ListType
        {
            get
            {
                return m_ListType;
            }
            set
            {
                m_ListType = value;
            }
        } 

        #endregion

        public override void Dispose()
        {
        }


    }
}
