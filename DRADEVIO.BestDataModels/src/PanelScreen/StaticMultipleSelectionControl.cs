/*
 * Panel model for a list from which several values can be chosen. CreateControl takes the base
 * Control definition and fills its StaticMultipleSelectionControl member from this model's list
 * type, selections and chosen values.
 */
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS;

namespace DRADEVIO.BestDataModels.PanelScreen
{
    /// <summary>
    /// 複数選択コントロール: a selection list of which several values can be chosen (ValueList).
    /// </summary>
    public class StaticMultipleSelectionControl : ControlAbstract
    {
        public override EnumControlType GetControlType()
        {
            return EnumControlType.StaticMultipleSelection;
        }

        /// <summary>
        /// コントローラ定義オブジェクトを生成
        /// </summary>
        public override Control CreateControl()
        {
            Control vControl = base.CreateControl();

            // The global:: qualifier is needed to reach the SDK class, because this model class
            // has the same name.
            vControl.StaticMultipleSelectionControl = new global::DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.ControlNS.StaticMultipleSelectionControl();
            // ListType is sent as decimal text; for example, 2 becomes "2".
            vControl.StaticMultipleSelectionControl.ListType = this.ListType.ToString();
            vControl.StaticMultipleSelectionControl.SelectionList = new SelectionList();
            // SelectionList must be set before CreateControl runs. Each selection is cloned, so
            // the definition does not hold this model's Selection objects.
            foreach (Selection vSelection in this.SelectionList)
            {
                vControl.StaticMultipleSelectionControl.SelectionList.Add(vSelection.Clone());
            }
            // ValueList is passed as it is, not cloned item by item like the selections.
            vControl.StaticMultipleSelectionControl.ValueList = this.ValueList;

            return vControl;
        }

        /// <summary>選択肢リスト</summary>
        public Selection[] SelectionList { get; set; }

        /// <summary>選択された値</summary>
        public string[] ValueList { get; set; }

        /// <summary>ListType区分</summary>
        public int ListType { get; set; }
    }
}
