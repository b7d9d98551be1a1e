/*
 * Runs a modal dialog that creates or edits one rename rule: its name, a rename type, a
 * file-or-folder target, an ordered list of checked rename items joined by a delimiter, up to
 * three free strings, a date format and, for file targets, how duplicate names are resolved. The
 * constructors fill the combo boxes and then set their indexes, and the SelectedIndexChanged
 * handlers fired by this fill and reshape the CheckedListBox chklsb, so the list is built by an
 * event cascade. Every change to checks, order, delimiter or free strings rebuilds the read-only
 * preview. On save, CheckReNameDetailSetting validates, btnSave_Click copies the controls into
 * m_ReNameList and sets DialogResult.OK, and the caller reads the result through GetReNameList.
 * Exceptions in handlers are written to the singleton's log and otherwise swallowed, so the dialog
 * stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using SortManagerSetting.Control;
using SortManagerSetting.Common;
using System.Resources;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Sort;

namespace SortManagerSetting.Sort
{
    public partial class frmReNameDetailSetting : Form
    {
        /// <summary>
        /// Resource manager taken once from the singleton. Because it is static, it is ready before
        /// the instance field initializers below call rm.GetString, and frmReNameDetailSetting_Load
        /// reads the display captions through it as well.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// Display names of the three free-string rows as they appear in chklsb. Every free-string
        /// check compares a row's text against these strings, so they must equal the names returned
        /// by the rename element lookups exactly; otherwise the matching text box is never enabled
        /// and its text never reaches the preview.
        /// </summary>
        private string m_ConstAnyString1 = rm.GetString("STR5_CONST_1");
        private string m_ConstAnyString2 = rm.GetString("STR5_CONST_2");
        private string m_ConstAnyString3 = rm.GetString("STR5_CONST_3");
        /// <summary>
        /// Names of the two date-bearing rows. When either is checked, cmbScanDate is enabled and
        /// its selected index is stored as DateFormat on save.
        /// </summary>
        private string m_ConstStrFileUpdate = rm.GetString("STR5_CONST_4");
        private string m_ConstScanDate = rm.GetString("STR5_CONST_5");

        /// <summary>
        /// The rule being built or edited. In add mode it is a new ReNameList made by the
        /// constructor; in edit mode it is the object passed in. btnSave_Click writes into it, and
        /// GetReNameList hands it back.
        /// </summary>
        private ReNameList m_ReNameList;
        /// <summary>
        /// Data access passed by the caller. It is used for the name uniqueness check, for turning
        /// element names into numbers and back, and for loading the saved combination by rule Id.
        /// The master element lists and the usage checks use the singleton's SortDataAccess
        /// instead.
        /// </summary>
        private SortDataAccess m_SortData;
        /// <summary>
        /// Latest master element list for the selected type. It is loaded and read only inside
        /// cmbReNameType_SelectedIndexChanged.
        /// </summary>
        private List<RenameElement> m_RenameElementList;
        /// <summary>
        /// True only when the form was built with an existing ReNameList. It allows the saved
        /// combination to be reloaded while type and target still match the stored ones, and it
        /// turns on the in-use checks before saving.
        /// </summary>
        private bool m_IsEditFlag;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Does not call InitializeComponent, so none of the designer controls are created for an
        /// instance made this way.
        /// </summary>
        public frmReNameDetailSetting()
        {
        }


        /// <summary>
        /// Add mode. InitializeComponent must run before InitDataSetting, because the latter fills
        /// the designer's combo boxes. The three index assignments then fire, in order, the type
        /// handler, which fills chklsb with the master items; the target handler, which shows the
        /// file-duplication group and checks the number option; and the delimiter handler. The type
        /// must come first, because the target handler only inserts or removes rows when chklsb
        /// already has some. The InitDataSetting result is not acted upon.
        /// </summary>
        public frmReNameDetailSetting(SortDataAccess SortDataAccess)
        {
            //※Init処理内でのexceptionなので処理は行わず
            bool rtn = true;

            m_ReNameList = new ReNameList();
            m_SortData = SortDataAccess;
            m_IsEditFlag = false;

            InitializeComponent();
            rtn = InitDataSetting();

            // Moving from -1 to 0 raises SelectedIndexChanged. cmbReNameTarget is still -1 at this
            // point, so the type handler adds every master element without the folder filter.
            cmbReNameType.SelectedIndex = 0;
            cmbReNameTarget.SelectedIndex = 0;
            cmbDelimiter.SelectedIndex = 0;
        }


        /// <summary>
        /// Edit mode. InitSetting pushes the stored values into the controls and relies on the
        /// handlers they fire to reload the saved item order and check states.
        /// </summary>
        public frmReNameDetailSetting(SortDataAccess SortDataAccess, ReNameList objReNameList)
        {
            //※Init処理内でのexceptionなので処理は行わず
            bool rtn = false;

            m_ReNameList = objReNameList;
            m_SortData = SortDataAccess;
            m_IsEditFlag = true;

            InitializeComponent();
            rtn = InitDataSetting();
            rtn = InitSetting();
        }

        /// <summary>
        /// 初期表示のデータを設定
        /// </summary>
        ///
        private bool InitDataSetting()
        {
            // Adds the fixed items of each combo box. The selected position is what gets stored,
            // so this Add order defines the saved numbers: two rename types (0 and 1), two
            // targets, five delimiters and eighteen date formats. If anything throws, the error is
            // logged and false is returned.
            bool rtn = true;

            try
            {
                cmbReNameType.Items.Add(rm.GetString("STR5_CMB_1"));
                cmbReNameType.Items.Add(rm.GetString("STR5_CMB_3"));
                cmbReNameTarget.Items.Add(rm.GetString("STR5_CMB_4"));
                cmbReNameTarget.Items.Add(rm.GetString("STR5_CMB_5"));

                cmbDelimiter.Items.Add(rm.GetString("STR5_CMB_6"));
                cmbDelimiter.Items.Add(rm.GetString("STR5_CMB_7"));
                cmbDelimiter.Items.Add(rm.GetString("STR5_CMB_8"));
                cmbDelimiter.Items.Add(rm.GetString("STR5_CMB_9"));
                cmbDelimiter.Items.Add(rm.GetString("STR5_CMB_10"));

                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_11"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_12"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_13"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_14"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_15"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_16"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_17"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_18"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_19"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_20"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_21"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_22"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_23"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_24"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_25"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_26"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_27"));
                cmbScanDate.Items.Add(rm.GetString("STR5_CMB_28"));

                // The date combo and the free-string boxes start disabled. The handlers enable
                // them only when their row is checked in chklsb.
                cmbScanDate.Enabled = false;
                txtAnyString1.Enabled = false;
                txtAnyString2.Enabled = false;
                txtAnyString3.Enabled = false;

                // When the singleton's SortManagerService value is 2, the register button is
                // disabled, so the dialog can be viewed but not saved. Any other value leaves it
                // enabled.
                if (InternalDataControlSingleton.GetInstance().SortManagerService == 2)
                {
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                rtn = false;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            return rtn;
        }

        private bool InitSetting()
        {
            bool rtn = true;

            try
            {
                // Stored values are applied one by one, and the order matters because many of the
                // assignments fire handlers that rebuild other controls.
                txtReNameName.Text = m_ReNameList.ReName;

                //リネームタイプによる条件分岐
                switch(m_ReNameList.ReNameType)
                {
                    // Stored Scan maps to index 0 and Other to index 1, following the order from
                    // InitDataSetting. The assignment fires cmbReNameType_SelectedIndexChanged
                    // while cmbReNameTarget is still -1, so that handler skips its saved-list
                    // branch and fills chklsb with the full master list for the type.
                    case (int)EnumRenameType.Scan:
                        cmbReNameType.SelectedIndex = 0;
                        break;
                    case (int)EnumRenameType.Other:
                        cmbReNameType.SelectedIndex = 1;
                        break;
                  default:
                        cmbReNameType.SelectedIndex = 2;
                        break;
                }

                //リネームターゲットの設定
                cmbReNameTarget.SelectedIndex = m_ReNameList.ReNameTarget;

                // The target assignment just above fires cmbReNameTarget_SelectedIndexChanged. In
                // edit mode, when type and target match, that handler reloads chklsb from the
                // saved combination; for a file target it also checks rdbFileNumber. The
                // duplication radio is therefore set only after that assignment, or the saved
                // choice would be overwritten by the default.
                if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.File)
                {
                    //重複時の設定
                    if (m_ReNameList.DuplicationSetting == (int)EnumDuplicationSetting.Number)
                    {
                        rdbFileNumber.Checked = true;
                    }
                    else
                    {
                        rdbFileDate.Checked = true;
                    }
                }

                // Reads entries 0 to 2, matching the three strings btnSave_Click always writes.
                // Each assignment fires TextChanged and refreshes the preview.
                txtAnyString1.Text = m_ReNameList.AnyStringList[0];
                txtAnyString2.Text = m_ReNameList.AnyStringList[1];
                txtAnyString3.Text = m_ReNameList.AnyStringList[2];

                //リネーム区切り文字
                cmbDelimiter.SelectedIndex = m_ReNameList.FileNameDelimiter;

                // The delimiter index set just above fires a preview refresh. The enable flags
                // below are recomputed from the checks in the reloaded chklsb, so a stored free
                // string stays visible but editable only when its row is checked.
                if (chklsb.CheckedItems.Contains(m_ConstAnyString1))
                {
                    //任意文字列がチェックされていたら任意文字列ボックスを使用可にする
                    txtAnyString1.Enabled = true;
                }
                else
                {
                    txtAnyString1.Enabled = false;
                }

                if (chklsb.CheckedItems.Contains(m_ConstAnyString2))
                {
                    txtAnyString2.Enabled = true;
                }
                else
                {
                    txtAnyString2.Enabled = false;
                }

                if (chklsb.CheckedItems.Contains(m_ConstAnyString3))
                {
                    txtAnyString3.Enabled = true;
                }
                else
                {
                    txtAnyString3.Enabled = false;
                }

                // DateFormat is restored only when a date row is checked. Otherwise the combo
                // stays disabled and keeps the selection the handlers left.
                if (chklsb.CheckedItems.Contains(m_ConstScanDate) || chklsb.CheckedItems.Contains(m_ConstStrFileUpdate))
                {
                    cmbScanDate.Enabled = true;
                    cmbScanDate.SelectedIndex = m_ReNameList.DateFormat;
                }
                else
                {
                    cmbScanDate.Enabled = false;
                }
                // Final preview refresh after every value is in place.
                ChangeReNameSample();
            }
            catch (Exception ex)
            {
                // The constructor ignores this result. A failure leaves the controls partly
                // filled, and the error is only logged.
                rtn = false;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            return rtn;
        }

        /// <summary>
        /// [登録]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation runs first. On failure it has already shown a message and highlighted the
            // field, and nothing in m_ReNameList is changed.
            if (!CheckReNameDetailSetting())
            {
                return;
            }

            try
            {
                //リネームルール名称
                m_ReNameList.ReName = txtReNameName.Text;

                // Index 0 stores Scan and index 1 stores Other. Any other index stores FAX.
                switch (cmbReNameType.SelectedIndex)
                {
                    case 0:
                        m_ReNameList.ReNameType = (int)EnumRenameType.Scan;
                        break;
                    case 1:
                        m_ReNameList.ReNameType = (int)EnumRenameType.Other;
                        break;
                    default:
                        m_ReNameList.ReNameType = (int)EnumRenameType.FAX;
                        break;
                }

                //リネームターゲット
                m_ReNameList.ReNameTarget = cmbReNameTarget.SelectedIndex;

                // The target is stored as the raw combo index, and InitSetting writes it back as
                // an index, so the item order and the stored number must stay aligned. All three
                // free strings are saved whether their rows are checked or not, so the list always
                // holds exactly three entries in box order.
                m_ReNameList.AnyStringList.Clear();
                m_ReNameList.AnyStringList.Add(txtAnyString1.Text);
                m_ReNameList.AnyStringList.Add(txtAnyString2.Text);
                m_ReNameList.AnyStringList.Add(txtAnyString3.Text);

                //日付について
                if (chklsb.CheckedItems.Contains(m_ConstScanDate) || chklsb.CheckedItems.Contains(m_ConstStrFileUpdate))
                {
                    // DateFormat changes only when a date row is checked. Otherwise the previously
                    // stored value is kept.
                    m_ReNameList.DateFormat = cmbScanDate.SelectedIndex;
                }

                m_ReNameList.FileNameDelimiter = cmbDelimiter.SelectedIndex;

                // Rebuilds the whole combination list from chklsb, unchecked rows included, so
                // both the order and the check state survive a later reload through
                // SelectFileReNameList.
                m_ReNameList.FileReNameList.Clear();

                //リネームアイテムのチェックしたアイテムをオブジェクトのリストに格納
                for (int i = 0; i < chklsb.Items.Count; i++)
                {
                    bool Ischecked;
                    CombinationElement comElem = new CombinationElement();
                    //チェックしたフラグ
                    Ischecked = false;

                    // Only CheckState.Checked counts as checked. Any other state is stored as
                    // false.
                    if (chklsb.GetItemCheckState(i) == CheckState.Checked)
                    {
                        Ischecked = true;
                    }
                    else
                    {
                        Ischecked = false;
                    }

                    //リネームアイテム項目番号を取得
                    if (m_ReNameList.ReNameType == (int)EnumRenameType.Scan)
                    {
                        // Each display name is turned back into an element number through the
                        // lookup for the type just stored. The rows in chklsb must therefore carry
                        // names that this lookup knows.
                        comElem.No = m_SortData.SelectScanRenameElementNo(chklsb.Items[i].ToString());
                    }
                    else if (m_ReNameList.ReNameType == (int)EnumRenameType.FAX)
                    {
                        comElem.No = m_SortData.SelectFaxRenameElementNo(chklsb.Items[i].ToString());
                    }
                    else
                    {
                        comElem.No = m_SortData.SelectOtherRenameElementNo(chklsb.Items[i].ToString());
                    }
                    // SortNo is the 1-based list position. For rows [A checked, B, C checked], the
                    // entries get SortNo 1, 2 and 3 with IsChecked true, false and true.
                    comElem.SortNo = i + 1;
                    comElem.IsChecked = Ischecked;
                    m_ReNameList.FileReNameList.Add(comElem);
                }

                // 重複時の設定
                if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.File)
                {
                    // The duplication setting is written only for file targets. For a folder
                    // target the previous value is kept.
                    m_ReNameList.DuplicationSetting = rdbFileNumber.Checked ? (int)EnumDuplicationSetting.Number : (int)EnumDuplicationSetting.Datetime;
                }

                // Setting DialogResult before Close lets the code that called ShowDialog tell
                // saving from cancelling. The rule is then read through GetReNameList.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch(Exception ex)
            {
                // An exception here is only logged. DialogResult is not set, and the dialog stays
                // open.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// [キャンセル]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied into m_ReNameList on cancel.
            DialogResult = DialogResult.Cancel;
            Close();

        }

        public ReNameList GetReNameList()
        {
            // In add mode this is the fresh ReNameList created by the constructor, filled only if
            // the user saved. In edit mode it is the object that was passed in.
            return m_ReNameList;
        }

        /// <summary>
        /// [▲]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The index is captured before Items.Clear, because clearing the rows drops the
                // selection.
                int SelectIndex = chklsb.SelectedIndex;

                // With no selection (-1) or the top row (0) selected, nothing can move up. The
                // preview is still refreshed.
                if (chklsb.SelectedIndex <= 0)
                {
                    ChangeReNameSample();
                    return;
                }

                // Snapshot of each row's text and check state, needed because the list is rebuilt
                // from scratch after the swap.
                List<chkListBoxItem> chklsb_items = new List<chkListBoxItem>();

                for (int i = 0; i < chklsb.Items.Count; i++)
                {
                    chkListBoxItem item = new chkListBoxItem();
                    item.strName = chklsb.GetItemText(chklsb.Items[i]);
                    item.isCheck = chklsb.GetItemCheckState(i);
                    chklsb_items.Add(item);
                }

                //選ばれているアイテムの順番を上にあげる
                chkListBoxItem swap = new chkListBoxItem();
                // Swaps the selected row with the one above. With rows [X, Y, Z] and Y selected at
                // 1, the snapshot becomes [Y, X, Z].
                swap = chklsb_items[chklsb.SelectedIndex];

                chkListBoxItem swap02 = new chkListBoxItem();
                swap02 = chklsb_items[chklsb.SelectedIndex - 1];

                chklsb_items[chklsb.SelectedIndex] = swap02;
                chklsb_items[chklsb.SelectedIndex - 1] = swap;

                // Re-adding each row with its saved CheckState keeps the checks attached to their
                // rows in the new order.
                chklsb.Items.Clear();

                foreach (chkListBoxItem item in chklsb_items)
                {
                    chklsb.Items.Add(item.strName, item.isCheck);
                }

                // Reselects the moved row at its new index, 0 in the example, so repeated clicks
                // keep moving the same row.
                SelectIndex = SelectIndex - 1;
                chklsb.SetSelected(SelectIndex, true);

                string strChangeAnyString;

                // Recomputes which free-string boxes are enabled from the rebuilt checks. Only
                // rows named like the three free-string rows affect a box, and a box whose row is
                // missing keeps its state.
                for (int i = 0; i < chklsb.Items.Count; i++)
                {
                    strChangeAnyString = chklsb.GetItemText(chklsb.Items[i]);
                    if (chklsb.GetItemCheckState(i) == CheckState.Checked)
                    {
                        //任意文字列ボックスを使用可能にする
                        if (strChangeAnyString == m_ConstAnyString1)
                        {
                            txtAnyString1.Enabled = true;
                        }

                        if (strChangeAnyString == m_ConstAnyString2)
                        {
                            txtAnyString2.Enabled = true;
                        }

                        if (strChangeAnyString == m_ConstAnyString3)
                        {
                            txtAnyString3.Enabled = true;
                        }
                    }
                    else
                    {
                        if (strChangeAnyString == m_ConstAnyString1)
                        {
                            txtAnyString1.Enabled = false;
                        }

                        if (strChangeAnyString == m_ConstAnyString2)
                        {
                            txtAnyString2.Enabled = false;
                        }

                        if (strChangeAnyString == m_ConstAnyString3)
                        {
                            txtAnyString3.Enabled = false;
                        }
                    }
                }
                // The preview is rebuilt so the joined sample follows the new row order.
                ChangeReNameSample();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// [▼]ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards against no selection and against the last row (Items.Count - 1). For rows
                // [X, Y, Z], only indexes 0 and 1 can move down.
                if (chklsb.SelectedIndex < 0 || chklsb.SelectedIndex >= (chklsb.Items.Count - 1))
                {
                    ChangeReNameSample();
                    return;
                }

                int SelectIndex = chklsb.SelectedIndex;

                List<chkListBoxItem> chklsb_items = new List<chkListBoxItem>();

                for (int i = 0; i < chklsb.Items.Count; i++)
                {
                    chkListBoxItem item = new chkListBoxItem();
                    item.strName = chklsb.GetItemText(chklsb.Items[i]);
                    item.isCheck = chklsb.GetItemCheckState(i);
                    chklsb_items.Add(item);
                }

                //選ばれているアイテムの順番を下にさげる
                chkListBoxItem swap = new chkListBoxItem();
                swap = chklsb_items[chklsb.SelectedIndex];

                chkListBoxItem swap02 = new chkListBoxItem();
                swap02 = chklsb_items[chklsb.SelectedIndex + 1];

                // Swaps with the row below. With Y selected at 1 in [X, Y, Z], the result is [X,
                // Z, Y], and index 2 is reselected.
                chklsb_items[chklsb.SelectedIndex] = swap02;
                chklsb_items[chklsb.SelectedIndex + 1] = swap;

                chklsb.Items.Clear();

                foreach (chkListBoxItem item in chklsb_items)
                {
                    chklsb.Items.Add(item.strName, item.isCheck);
                }

                SelectIndex = SelectIndex + 1;
                chklsb.SetSelected(SelectIndex, true);

                string strChangeAnyString;

                // Same enable recompute as after moving a row up.
                for (int i = 0; i < chklsb.Items.Count; i++)
                {
                    strChangeAnyString = chklsb.GetItemText(chklsb.Items[i]);
                    if (chklsb.GetItemCheckState(i) == CheckState.Checked)
                    {
                        //任意文字列ボックスを使用可能にする
                        if (strChangeAnyString == m_ConstAnyString1)
                        {
                            txtAnyString1.Enabled = true;
                        }

                        if (strChangeAnyString == m_ConstAnyString2)
                        {
                            txtAnyString2.Enabled = true;
                        }

                        if (strChangeAnyString == m_ConstAnyString3)
                        {
                            txtAnyString3.Enabled = true;
                        }
                    }
                    else
                    {
                        if (strChangeAnyString == m_ConstAnyString1)
                        {
                            txtAnyString1.Enabled = false;
                        }

                        if (strChangeAnyString == m_ConstAnyString2)
                        {
                            txtAnyString2.Enabled = false;
                        }

                        if (strChangeAnyString == m_ConstAnyString3)
                        {
                            txtAnyString3.Enabled = false;
                        }
                    }
                }
                ChangeReNameSample();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        ///  [Edit]時にリネームサンプルを表示する
        /// </summary>
        private void ChangeReNameSample()
        {
            // Builds the preview from the checked rows in list order. The delimiter is the combo's
            // displayed text, except that index 0 means no delimiter and index 2 becomes a single
            // space. The other indexes use their text as is.
            String strReNameSample = string.Empty;
            var delimiter = cmbDelimiter.Text;
            if (cmbDelimiter.SelectedIndex == 0)
            {
                delimiter = string.Empty;
            }
            else if (cmbDelimiter.SelectedIndex == 2)
            {
                delimiter = " ";
            }
            try
            {
                for (int i = 0; i < chklsb.Items.Count; i++)
                {
                    if (chklsb.GetItemCheckState(i) == CheckState.Checked)
                    {
                        String name = chklsb.GetItemText(chklsb.Items[i]);

                        // The three free-string rows contribute their text box contents. Every
                        // other checked row contributes its own display name. Each contribution is
                        // followed by the delimiter.
                        if (name == m_ConstAnyString1)
                        {
                            strReNameSample += txtAnyString1.Text + delimiter;
                        }
                        else if (name == m_ConstAnyString2)
                        {
                            strReNameSample += txtAnyString2.Text + delimiter;
                        }
                        else if (name == m_ConstAnyString3)
                        {
                            strReNameSample += txtAnyString3.Text + delimiter;
                        }
                        else
                        {
                            strReNameSample += name + delimiter;
                        }
                    }
                }

                // Drops the single trailing delimiter. With delimiter "_" and checked rows A and a
                // free string "abc", "A_abc_" becomes "A_abc". The step is skipped when the
                // delimiter is empty or nothing was added, since LastIndexOf would then return -1
                // and Remove would throw.
                if (delimiter != string.Empty && strReNameSample.Length > 0)
                {
                    strReNameSample = strReNameSample.Remove(strReNameSample.LastIndexOf(delimiter));
                }

                // CheckReNameDetailSetting also reads this text to reject "#(".
                txtRenameSample.Text = strReNameSample;
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }


        private void txtAnyString1_TextChanged(object sender, EventArgs e)
        {
            // The preview is refreshed on every text change, including the Text and Clear
            // assignments made by the other handlers.
            ChangeReNameSample();
        }

        private void txtAnyString2_TextChanged(object sender, EventArgs e)
        {
            ChangeReNameSample();
        }

        private void txtAnyString3_TextChanged(object sender, EventArgs e)
        {
            ChangeReNameSample();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chklsb_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // When no row is selected the handler does nothing, not even a preview refresh.
            if (chklsb.SelectedIndex < 0)
                return;

            // ItemCheck is raised before the row's state changes, so e.NewValue is the state about
            // to apply. The free-string box to toggle is chosen from the selected row's text.
            if (e.NewValue == CheckState.Unchecked)
            {
                string strChangeAnyString = chklsb.GetItemText(chklsb.Items[chklsb.SelectedIndex]);
                //任意文字列ボックスを使用不可にする
                if (strChangeAnyString == m_ConstAnyString1)
                {
                    txtAnyString1.Enabled = false;
                }

                if (strChangeAnyString == m_ConstAnyString2)
                {
                    txtAnyString2.Enabled = false;
                }

                if (strChangeAnyString == m_ConstAnyString3)
                {
                    txtAnyString3.Enabled = false;
                }

                //スキャン日付編集をしない
                if(e.Index == chklsb.Items.IndexOf(m_ConstScanDate) || e.Index == chklsb.Items.IndexOf(m_ConstStrFileUpdate))
                {
                    // Unchecking either date row disables the date combo and clears its selection.
                    // IndexOf returns -1 for a missing row, which never equals e.Index.
                    cmbScanDate.Enabled = false;
                    cmbScanDate.SelectedIndex = -1;
                }
            }
            else
            {
                string strChangeAnyString = chklsb.GetItemText(chklsb.Items[chklsb.SelectedIndex]);
                if (strChangeAnyString == m_ConstAnyString1)
                {
                    txtAnyString1.Enabled = true;
                }

                if (strChangeAnyString == m_ConstAnyString2)
                {
                    txtAnyString2.Enabled = true;
                }

                if (strChangeAnyString == m_ConstAnyString3)
                {
                    txtAnyString3.Enabled = true;
                }

                //スキャン日付編集をする
                if (e.Index == chklsb.Items.IndexOf(m_ConstScanDate) || e.Index == chklsb.Items.IndexOf(m_ConstStrFileUpdate))
                {
                    // Checking a date row enables the combo and selects the first format.
                    cmbScanDate.Enabled = true;
                    cmbScanDate.SelectedIndex = 0;
                }
            }

            // The preview is rebuilt here instead of through ChangeReNameSample because
            // GetItemCheckState(e.Index) still returns the old state during ItemCheck. The same
            // delimiter rules and trailing trim apply.
            String strReNameSampleName = "";
            var delimiter = cmbDelimiter.Text;
            if (cmbDelimiter.SelectedIndex == 0)
            {
                delimiter = string.Empty;
            }
            else if (cmbDelimiter.SelectedIndex == 2)
            {
                delimiter = " ";
            }
            try
            {
                for (int i = 0; i < chklsb.Items.Count; i++)
                {
                    // For the row being changed, e.NewValue decides: it contributes only when it
                    // is becoming Checked, and the ordinary state check below is skipped for it.
                    // Every other row uses its current state.
                    if (i == e.Index)
                    {
                        if (e.NewValue == CheckState.Checked)
                        {
                            String name = chklsb.GetItemText(chklsb.Items[i]);

                            if (name == m_ConstAnyString1)
                            {
                                strReNameSampleName += txtAnyString1.Text + delimiter;
                            }
                            else if (name == m_ConstAnyString2)
                            {
                                strReNameSampleName += txtAnyString2.Text + delimiter;
                            }
                            else if (name == m_ConstAnyString3)
                            {
                                strReNameSampleName += txtAnyString3.Text + delimiter;
                            }
                            else
                            {
                                strReNameSampleName += name + delimiter;
                            }
                        }

                        continue;
                    }
                    if (chklsb.GetItemCheckState(i) == CheckState.Checked)
                    {
                        String name = chklsb.GetItemText(chklsb.Items[i]);

                        if (name == m_ConstAnyString1)
                        {
                            strReNameSampleName += txtAnyString1.Text + delimiter;
                        }
                        else if (name == m_ConstAnyString2)
                        {
                            strReNameSampleName += txtAnyString2.Text + delimiter;
                        }
                        else if (name == m_ConstAnyString3)
                        {
                            strReNameSampleName += txtAnyString3.Text + delimiter;
                        }
                        else
                        {
                            strReNameSampleName += name + delimiter;
                        }
                    }
                }

                // Same trailing-delimiter removal as in ChangeReNameSample, guarded against an
                // empty delimiter or an empty result.
                if (delimiter != string.Empty && strReNameSampleName.Length > 0)
                {
                    strReNameSampleName = strReNameSampleName.Remove(strReNameSampleName.LastIndexOf(delimiter));
                }

                txtRenameSample.Text = strReNameSampleName;
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        private void cmbReNameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Every type change starts from an empty list.
                chklsb.Items.Clear();

                // Master element lists come from the singleton's SortDataAccess, while the saved
                // combination and the name lookups use m_SortData.
                SortDataAccess tmpSortData = InternalDataControlSingleton.GetInstance().SortDataAccess;

                //リネームリストの状態が設定前だった場合は、値を保持しない
                bool isListStatus = false;

                // isListStatus is true only when the combo shows the stored type: Scan at index 0
                // or Other at index 1.
                if (m_ReNameList.ReNameType == (int)EnumRenameType.Scan && cmbReNameType.SelectedIndex == 0)
                {
                    isListStatus = true;
                }
                else if (m_ReNameList.ReNameType == (int)EnumRenameType.Other && cmbReNameType.SelectedIndex == 1)
                {
                    isListStatus = true;
                }

                if (m_IsEditFlag)
                {
                    //編集画面
                    if (isListStatus && m_ReNameList.FileReNameList.Count > 0 && cmbReNameTarget.SelectedIndex >= 0 && cmbReNameTarget.SelectedIndex == m_ReNameList.ReNameTarget)
                    {
                        // In edit mode, the saved combination is reloaded by rule Id when the type
                        // matches, the saved list is non-empty and the target combo already shows
                        // the stored target. Each element number is turned into its display name
                        // through the lookup for the stored type and added with its saved check.
                        // During InitSetting the target combo is still -1 here, so the reload
                        // happens in cmbReNameTarget_SelectedIndexChanged instead.
                        List<CombinationElement> tmpCommbinationElement = m_SortData.SelectFileReNameList(m_ReNameList.Id);

                        for (int i = 0; i < tmpCommbinationElement.Count; i++)
                        {
                            string strComb;
                            if (m_ReNameList.ReNameType == (int)EnumRenameType.Scan)
                            {
                                strComb = m_SortData.SelectScanRenameElementName(tmpCommbinationElement[i].No);
                            }
                            else if (m_ReNameList.ReNameType == (int)EnumRenameType.FAX)
                            {
                                strComb = m_SortData.SelectFaxRenameElementName(tmpCommbinationElement[i].No);
                            }
                            else
                            {
                                strComb = m_SortData.SelectOtherRenameElementName(tmpCommbinationElement[i].No);
                            }
                            chklsb.Items.Add(strComb, tmpCommbinationElement[i].IsChecked);
                        }
                        // Restores the free strings, the date format and the delimiter to match
                        // the reloaded checks.
                        setControlValue(m_ReNameList);
                    }
                    else
                    {
                        //リネームタイプによる条件分岐
                        if (cmbReNameType.SelectedIndex == 0)
                        {
                            // Otherwise the master elements for the selected type are listed
                            // unchecked: index 0 gives Scan, 1 gives Other and any other index
                            // gives FAX.
                            m_RenameElementList = tmpSortData.SelectScanRenameElement();
                        }
                        else if (cmbReNameType.SelectedIndex == 1)
                        {
                            m_RenameElementList = tmpSortData.SelectOtherRenameElement();
                        }
                        else
                        {
                            m_RenameElementList = tmpSortData.SelectFaxRenameElement();
                        }
                        for (int i = 0; i < m_RenameElementList.Count; i++)
                        {
                            // For the folder target (index 1), the second and third free-string
                            // rows are left out. For any other target, every element is listed.
                            if (cmbReNameTarget.SelectedIndex == 1)
                            {
                                //リネームターゲットがフォルダの場合、使用できないアイテムは見せない
                                if (m_RenameElementList[i].Name != m_ConstAnyString2
                                    && m_RenameElementList[i].Name != m_ConstAnyString3)
                                {
                                    chklsb.Items.Add(m_RenameElementList[i].Name);
                                }
                            }
                            else
                            {
                                chklsb.Items.Add(m_RenameElementList[i].Name);
                            }
                        }

                        // Nothing is checked in a fresh list, so the free strings, the date combo
                        // and the delimiter are reset. The delimiter assignment fires a preview
                        // refresh.
                        txtAnyString1.Enabled = false;
                        txtAnyString2.Enabled = false;
                        txtAnyString3.Enabled = false;

                        cmbScanDate.Enabled = false;
                        cmbScanDate.SelectedIndex = -1;

                        txtAnyString1.Clear();
                        txtAnyString2.Clear();
                        txtAnyString3.Clear();
                        cmbDelimiter.SelectedIndex = 0;
                    }
                }
                else
                {
                    //リネームタイプによる条件分岐
                    if (cmbReNameType.SelectedIndex == 0)
                    {
                        // Add mode always lists the master elements, with the same folder
                        // filtering and reset as the edit-mode fallback above.
                        m_RenameElementList = tmpSortData.SelectScanRenameElement();
                    }
                    else if (cmbReNameType.SelectedIndex == 1)
                    {
                        m_RenameElementList = tmpSortData.SelectOtherRenameElement();
                    }
                    else
                    {
                        m_RenameElementList = tmpSortData.SelectFaxRenameElement();
                    }
                    for (int i = 0; i < m_RenameElementList.Count; i++)
                    {
                        if (cmbReNameTarget.SelectedIndex == 1)
                        {
                            //リネームターゲットがフォルダの場合、使用できないアイテムは見せない
                            if (m_RenameElementList[i].Name != m_ConstAnyString2
                                && m_RenameElementList[i].Name != m_ConstAnyString3)
                            {
                                chklsb.Items.Add(m_RenameElementList[i].Name);
                            }
                        }
                        else
                        {
                            chklsb.Items.Add(m_RenameElementList[i].Name);
                        }
                    }

                    txtAnyString1.Enabled = false;
                    txtAnyString2.Enabled = false;
                    txtAnyString3.Enabled = false;

                    cmbScanDate.Enabled = false;
                    cmbScanDate.SelectedIndex = -1;

                    txtAnyString1.Clear();
                    txtAnyString2.Clear();
                    txtAnyString3.Clear();
                    cmbDelimiter.SelectedIndex = 0;
                }
                // Final refresh so the preview matches the new list.
                ChangeReNameSample();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 任意文字列のtxtBoxの使用可不可をリネームアイテムリストで取得する
        /// </summary>
        private void checkTxtAnyStringBox()
        {
            // Sets each free-string box's Enabled from the check state of the row with its name. A
            // box whose row is absent keeps its current state.
            string strChangeAnyString;

            for (int i = 0; i < chklsb.Items.Count; i++)
            {
                strChangeAnyString = chklsb.GetItemText(chklsb.Items[i]);
                if (chklsb.GetItemCheckState(i) == CheckState.Checked)
                {
                    //任意文字列ボックスを使用可能にする
                    if (strChangeAnyString == m_ConstAnyString1)
                    {
                        txtAnyString1.Enabled = true;
                    }

                    if (strChangeAnyString == m_ConstAnyString2)
                    {
                        txtAnyString2.Enabled = true;
                    }

                    if (strChangeAnyString == m_ConstAnyString3)
                    {
                        txtAnyString3.Enabled = true;
                    }
                }
                else
                {
                    if (strChangeAnyString == m_ConstAnyString1)
                    {
                        txtAnyString1.Enabled = false;
                    }

                    if (strChangeAnyString == m_ConstAnyString2)
                    {
                        txtAnyString2.Enabled = false;
                    }

                    if (strChangeAnyString == m_ConstAnyString3)
                    {
                        txtAnyString3.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 画面に各コントロールへ値を設定
        /// </summary>
        /// <param name="tmpObj"></param>
        private void setControlValue(ReNameList tmpObj)
        {
            // Free-string texts are always restored from the stored rule's three entries, but only
            // boxes whose row is checked are enabled. The values are read from m_ReNameList.
            if (chklsb.CheckedItems.Contains(m_ConstAnyString1))
            {
                txtAnyString1.Text = m_ReNameList.AnyStringList[0];
                txtAnyString1.Enabled = true;
            }
            else
            {
                txtAnyString1.Text = m_ReNameList.AnyStringList[0];
                txtAnyString1.Enabled = false;
            }

            if (chklsb.CheckedItems.Contains(m_ConstAnyString2))
            {
                txtAnyString2.Text = m_ReNameList.AnyStringList[1];
                txtAnyString2.Enabled = true;
            }
            else
            {
                txtAnyString2.Text = m_ReNameList.AnyStringList[1];
                txtAnyString2.Enabled = false;
            }

            if (chklsb.CheckedItems.Contains(m_ConstAnyString3))
            {
                txtAnyString3.Text = m_ReNameList.AnyStringList[2];
                txtAnyString3.Enabled = true;
            }
            else
            {
                txtAnyString3.Text = m_ReNameList.AnyStringList[2];
                txtAnyString3.Enabled = false;
            }

            // The date format is restored only when a date row is checked. Otherwise the combo is
            // disabled.
            if (chklsb.CheckedItems.Contains(m_ConstScanDate) || chklsb.CheckedItems.Contains(m_ConstStrFileUpdate))
            {
                cmbScanDate.Enabled = true;
                cmbScanDate.SelectedIndex = m_ReNameList.DateFormat;
            }
            else
            {
                cmbScanDate.Enabled = false;
            }

            // The delimiter is restored last, and its change handler refreshes the preview after
            // the texts are in place.
            cmbDelimiter.SelectedIndex = m_ReNameList.FileNameDelimiter;
        }

        /// <summary>
        /// 任意文字列のtxtBoxの使用可不可を切り替える
        /// </summary>
        /// <param name="nIndex"></param>
        private void checkSpecialTxtAnyStringBox(int nIndex)
        {
            // Same enable rule as checkTxtAnyStringBox, applied to the single row nIndex. nIndex
            // must be a valid row index.
            string strChangeAnyString;
            strChangeAnyString = chklsb.GetItemText(chklsb.Items[nIndex]);
            if (chklsb.GetItemCheckState(nIndex) == CheckState.Checked)
            {
                //任意文字列ボックスを使用可能にする
                if (strChangeAnyString == m_ConstAnyString1)
                {
                    txtAnyString1.Enabled = true;
                }

                if (strChangeAnyString == m_ConstAnyString2)
                {
                    txtAnyString2.Enabled = true;
                }

                if (strChangeAnyString == m_ConstAnyString3)
                {
                    txtAnyString3.Enabled = true;
                }
            }
            else
            {
                if (strChangeAnyString == m_ConstAnyString1)
                {
                    txtAnyString1.Enabled = false;
                }

                if (strChangeAnyString == m_ConstAnyString2)
                {
                    txtAnyString2.Enabled = false;
                }

                if (strChangeAnyString == m_ConstAnyString3)
                {
                    txtAnyString3.Enabled = false;
                }
            }
        }

        private void cmbDelimiter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The refresh is skipped while chklsb has no rows.
            if (chklsb.Items.Count != 0)
            {
                ChangeReNameSample();
            }
        }

        private void cmbReNameTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the file target. For type index 0 or 1 with a non-empty list, the
                // second and third free-string rows are put back right after the first. If the
                // first is at 4, row two goes to 5 and row three to 6. If the first is missing,
                // IndexOf gives -1, so they go to 0 and 1.
                if (cmbReNameTarget.SelectedIndex == 0)
                {
                    if ((cmbReNameType.SelectedIndex == 0 && chklsb.Items.Count > 0) ||
                        (cmbReNameType.SelectedIndex == 1 && chklsb.Items.Count > 0))
                    {
                        if (!chklsb.Items.Contains(m_ConstAnyString2))
                        {
                            chklsb.Items.Insert(chklsb.Items.IndexOf(m_ConstAnyString1) + 1, m_ConstAnyString2);
                        }

                        if (!chklsb.Items.Contains(m_ConstAnyString3))
                        {
                            chklsb.Items.Insert(chklsb.Items.IndexOf(m_ConstAnyString1) + 2, m_ConstAnyString3);
                        }
                    }

                    // The file target shows the duplication group and defaults to the number
                    // option. InitSetting sets the stored choice after this handler has run.
                    grbFileSetting.Visible = true;
                    rdbFileNumber.Checked = true;
                }
                else if (cmbReNameTarget.SelectedIndex == 1)
                {
                    // For the folder target, the second and third free-string rows are unchecked,
                    // the preview is refreshed, and then the rows are removed, their texts cleared
                    // and their boxes disabled. SetItemCheckState raises ItemCheck for each row.
                    if ((cmbReNameType.SelectedIndex == 0 && chklsb.Items.Count > 0) ||
                        (cmbReNameType.SelectedIndex == 1 && chklsb.Items.Count > 0))
                    {
                        if (chklsb.Items.Contains(m_ConstAnyString2))
                        {
                            chklsb.SetItemCheckState(chklsb.Items.IndexOf(m_ConstAnyString2), CheckState.Unchecked);
                            this.ChangeReNameSample();
                            chklsb.Items.RemoveAt(chklsb.Items.IndexOf(m_ConstAnyString2));
                            txtAnyString2.Clear();
                            this.txtAnyString2.Enabled = false;

                        }
                        if (chklsb.Items.Contains(m_ConstAnyString3))
                        {
                            chklsb.SetItemCheckState(chklsb.Items.IndexOf(m_ConstAnyString3), CheckState.Unchecked);
                            this.ChangeReNameSample();
                            chklsb.Items.RemoveAt(chklsb.Items.IndexOf(m_ConstAnyString3));
                            txtAnyString3.Clear();
                            this.txtAnyString3.Enabled = false;
                        }
                    }

                    // Duplicate handling applies to files only, so its group is hidden for
                    // folders.
                    grbFileSetting.Visible = false;
                }

                // In edit mode with a matching type and the target combo showing the stored
                // target, the saved combination replaces the list. Otherwise all checks and
                // dependent inputs are reset, so the user starts again under the new target.
                if (m_IsEditFlag)
                {
                    //リネームリストの状態が設定前だった場合は、値を保持しない
                    bool isListStatus = false;

                    if (m_ReNameList.ReNameType == (int)EnumRenameType.Scan && cmbReNameType.SelectedIndex == 0)
                    {
                        isListStatus = true;
                    }
                    else if (m_ReNameList.ReNameType == (int)EnumRenameType.Other && cmbReNameType.SelectedIndex == 1)
                    {
                        isListStatus = true;
                    }

                    if (isListStatus && m_ReNameList.ReNameTarget == cmbReNameTarget.SelectedIndex)
                    {
                        chklsb.Items.Clear();
                        List<CombinationElement> tmpCommbinationElement = m_SortData.SelectFileReNameList(m_ReNameList.Id);

                        for (int i = 0; i < tmpCommbinationElement.Count; i++)
                        {
                            string strComb;
                            //リネームタイプによる条件分岐
                            if (m_ReNameList.ReNameType == (int)EnumRenameType.Scan && cmbReNameType.SelectedIndex == 0)
                            {
                                // The names are looked up as Scan only when the combo is also at
                                // index 0. A stored FAX type uses the FAX lookup, and everything
                                // else uses the Other lookup.
                                strComb = m_SortData.SelectScanRenameElementName(tmpCommbinationElement[i].No);
                            }
                            else if (m_ReNameList.ReNameType == (int)EnumRenameType.FAX)
                            {
                                strComb = m_SortData.SelectFaxRenameElementName(tmpCommbinationElement[i].No);
                            }
                            else
                            {
                                strComb = m_SortData.SelectOtherRenameElementName(tmpCommbinationElement[i].No);
                            }
                            chklsb.Items.Add(strComb, tmpCommbinationElement[i].IsChecked);
                        }
                        // Brings the free strings, date format and delimiter back in line with the
                        // reloaded checks.
                        setControlValue(m_ReNameList);
                    }
                    else
                    {
                        //リネームアイテムのチェックが付いているのを解除する
                        for (int i = 0; i < chklsb.Items.Count; i++)
                        {
                            // Each uncheck raises ItemCheck. The explicit resets below then set
                            // every dependent control directly.
                            chklsb.SetItemCheckState(i, CheckState.Unchecked);

                        }

                        cmbScanDate.Enabled = false;
                        cmbScanDate.SelectedIndex = -1;

                        //任意文字列がチェックされている場合は、任意文字列をリセットする
                        txtAnyString1.Enabled = false;
                        txtAnyString1.Clear();

                        txtAnyString2.Enabled = false;
                        txtAnyString2.Clear();

                        txtAnyString3.Enabled = false;
                        txtAnyString3.Clear();

                        // Nothing remains checked, so the preview is cleared directly.
                        txtRenameSample.Clear();


                        //区切り文字の初期化
                        cmbDelimiter.SelectedIndex = 0;
                    }
                }
                else
                {
                    //リネームアイテムのチェックが付いているのを解除する
                    for (int i = 0; i < chklsb.Items.Count; i++)
                    {
                        // Add mode always resets checks and dependent inputs on a target change.
                        chklsb.SetItemCheckState(i, CheckState.Unchecked);

                    }

                    cmbScanDate.Enabled = false;
                    cmbScanDate.SelectedIndex = -1;

                    //任意文字列がチェックされている場合は、任意文字列をリセットする
                    txtAnyString1.Enabled = false;
                    txtAnyString1.Clear();

                    txtAnyString2.Enabled = false;
                    txtAnyString2.Clear();

                    txtAnyString3.Enabled = false;
                    txtAnyString3.Clear();

                    txtRenameSample.Clear();


                    //区切り文字の初期化
                    cmbDelimiter.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// Snapshot of one row, holding its text and check state. btnUp_Click and btnDown_Click use
        /// it while chklsb is cleared and refilled.
        /// </summary>
        private class chkListBoxItem
        {
            public String strName;
            public CheckState isCheck;
        }

        //入力チェック
        private bool CheckReNameDetailSetting()
        {

            //入力欄の背景色
            txtReNameName.BackColor = System.Drawing.Color.Empty;
            // Red highlights from an earlier attempt are cleared first. The checks then run in a
            // fixed order, and the first failure shows a message, highlights the field and returns
            // false, so one problem is reported per click.
            txtAnyString1.BackColor = System.Drawing.Color.Empty;
            txtAnyString2.BackColor = System.Drawing.Color.Empty;
            txtAnyString3.BackColor = System.Drawing.Color.Empty;
            cmbReNameType.BackColor = System.Drawing.Color.Empty;
            cmbReNameTarget.BackColor = System.Drawing.Color.Empty;
            chklsb.BackColor = System.Drawing.Color.Empty;
            txtRenameSample.BackColor = System.Drawing.Color.Empty;

            try
            {
                //リネームルール名称が入力されたかどうか
                if (txtReNameName.Text.Length <= 0)
                {
                    // An empty rule name fails.
                    MessageControl.OutPutMessage(msg.GetMessage("5", 1, EnumMsgTypeID.ERR.ToString()));
                    txtReNameName.BackColor = System.Drawing.Color.Red;
                    txtReNameName.Focus();
                    return false;
                }

                //リネームルール名称の重複
                if (m_ReNameList.ReName != txtReNameName.Text)
                {
                    // Uniqueness is checked only when the name differs from the stored one, so an
                    // edited rule can keep its own name. A false result from CheckRenameName
                    // counts as a clash.
                    if (!m_SortData.CheckRenameName(txtReNameName.Text))
                    {
                        //リネームルール名称が存在します
                        //お手数ですが、、\nほかのリネームルール名称を入力して下さい。
                        MessageControl.OutPutMessage(msg.GetMessage("5", 2, EnumMsgTypeID.ERR.ToString()));
                        txtReNameName.BackColor = System.Drawing.Color.Red;
                        txtReNameName.Focus();
                        return false;
                    }
                }

                // At least one row must be checked.
                if (chklsb.CheckedItems.Count == 0)
                {
                    //リネームアイテムを選択して下さい
                    MessageControl.OutPutMessage(msg.GetMessage("5", 3, EnumMsgTypeID.ERR.ToString()));
                    chklsb.BackColor = System.Drawing.Color.Red;
                    return false;
                }
                //任意文字列欄を入力したかどうかチェック
                if (chklsb.CheckedItems.Contains(m_ConstAnyString1) && !checkAnyString(txtAnyString1.Text))
                {
                    //任意の文字列を入力して下さい。\n(#(文字列)は入力しないで下さい。)
                    MessageControl.OutPutMessage(msg.GetMessage("5", 7, EnumMsgTypeID.ERR.ToString()));

                    // A checked free-string row needs text accepted by checkAnyString. An empty
                    // box passes, because checkAnyString accepts empty text.
                    txtAnyString1.BackColor = System.Drawing.Color.Red;
                    txtAnyString1.Focus();
                    return false;
                }
                if (chklsb.CheckedItems.Contains(m_ConstAnyString2) && !checkAnyString(txtAnyString2.Text))
                {
                    //任意の文字列を入力して下さい。\n(#(文字列)は入力しないで下さい。)
                    MessageControl.OutPutMessage(msg.GetMessage("5", 7, EnumMsgTypeID.ERR.ToString()));

                    txtAnyString2.BackColor = System.Drawing.Color.Red;
                    txtAnyString2.Focus();
                    return false;
                }
                if (chklsb.CheckedItems.Contains(m_ConstAnyString3) && !checkAnyString(txtAnyString3.Text))
                {
                    //任意の文字列を入力して下さい。\n(#(文字列)は入力しないで下さい。)
                    MessageControl.OutPutMessage(msg.GetMessage("5", 7, EnumMsgTypeID.ERR.ToString()));

                    txtAnyString3.BackColor = System.Drawing.Color.Red;
                    txtAnyString3.Focus();
                    return false;
                }

                if (txtRenameSample.Text.Length > 0 && txtRenameSample.Text.Contains("#("))
                {
                    //任意の文字列を入力して下さい。\n(#(文字列)は入力しないで下さい。)
                    MessageControl.OutPutMessage(msg.GetMessage("5", 7, EnumMsgTypeID.ERR.ToString()));
                    // The joined preview is also rejected when it contains "#(", which covers item
                    // names placed into it as well as the free strings.
                    txtRenameSample.BackColor = System.Drawing.Color.Red;
                    txtRenameSample.Focus();
                    return false;
                }

                //編集画面からの場合に使用チェックを行う
                if (m_IsEditFlag)
                {
                    //リネームタイプ
                    if (RenameTypeUseCheck())
                    {
                        //使用されているので、変更できません
                        cmbReNameType.BackColor = System.Drawing.Color.Red;
                        // In edit mode a changed type is refused while the rule is referenced.
                        // RenameTypeUseCheck shows its own message, so only the highlight and
                        // focus happen here.
                        cmbReNameType.Focus();
                        return false;
                    }
                }

                //編集画面からの場合に使用チェックを行う
                if (m_IsEditFlag)
                {
                    //リネームターゲット
                    if (RenameTargetUseCheck())
                    {
                        //使用されているので、変更できません
                        cmbReNameTarget.BackColor = System.Drawing.Color.Red;
                        // Same refusal for a changed target, decided by RenameTargetUseCheck after
                        // the type check has passed.
                        cmbReNameTarget.Focus();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during validation counts as a failure, so nothing is saved.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return false;
            }
            return true;
        }

        private void frmReNameDetailSetting_Load(object sender, EventArgs e)
        {
            try
            {
                //リソースデータから表示文字取得④
                this.Text = rm.GetString("STR5_FRM_1");
                // Replaces the designer's captions with resource strings, so the captions shown at
                // run time come from the resources.
                grbFileNameSetting.Text = rm.GetString("STR5_GRB_1");
                grbReNameSetting.Text = rm.GetString("STR5_GRB_2");
                grbFileSetting.Text = rm.GetString("STR5_GRB_3");
                lblReNameName.Text = rm.GetString("STR5_LBL_1");
                lblReNameType.Text = rm.GetString("STR5_LBL_2");
                lblReNameTarget.Text = rm.GetString("STR5_LBL_3");
                lblMargeList.Text = rm.GetString("STR5_LBL_4");
                lblDelimiter.Text = rm.GetString("STR5_LBL_5");
                lblDate.Text = rm.GetString("STR5_LBL_6");
                lblAnyString1.Text = rm.GetString("STR5_LBL_7");
                lblAnyString2.Text = rm.GetString("STR5_LBL_8");
                lblAnyString3.Text = rm.GetString("STR5_LBL_9");
                lblStrTitile.Text = rm.GetString("STR5_LBL_10");
                lblStrMsg.Text = rm.GetString("STR5_LBL_11");
                lblLstTitle.Text = rm.GetString("STR5_LBL_12");
                lblLstMsg.Text = rm.GetString("STR5_LBL_13");
                lblReNameSample.Text = rm.GetString("STR5_LBL_14");
                lblFileMsg.Text = rm.GetString("STR5_LBL_15");

                rdbFileNumber.Text = rm.GetString("STR5_RDB_1");
                rdbFileDate.Text = rm.GetString("STR5_RDB_2");

                btnUp.Text = rm.GetString("STR5_BTN_1");
                btnDown.Text = rm.GetString("STR5_BTN_2");
                btnSave.Text = rm.GetString("STR5_BTN_3");
                btnX.Text = rm.GetString("STR5_BTN_4");
                //④ここまで
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
        /// <summary>
        /// txtAnyStringにファイル名に付けられない文字が入力されてないかチェック
        /// </summary>
        /// <param name="str">チェックする文字</param>
        /// <returns>true:OK false:NG</returns>
        private bool checkAnyString(string str)
        {
            try
            {
                // Empty text is accepted here. Whether a checked free string may be empty is left
                // to the caller.
                if (str.Length <= 0)
                {
                    //空白だったらOKにする
                    return true;
                }
                // Rejects any character in Path.GetInvalidFileNameChars and the two-character
                // sequence "#(". For example, "a/b" and "x#(1" fail, while "x#1" and "x(1" pass.
                if (str.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || str.Contains("#("))
                {
                   return false; //ファイル名に付けられない文字がある場合はNG
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                // An exception counts as invalid input.
                return false;
            }
            return true;
        }

        /// <summary>
        /// リネームタイプ使用チェック
        /// </summary>
        /// <returns></returns>
        private bool RenameTypeUseCheck()
        {
            //現在のリネームタイプを取得
            EnumRenameType selectRanmeType;

            // Maps the selected type: index 0 is Scan and 1 is Other. Any other index is treated
            // as not in use.
            switch (cmbReNameType.SelectedIndex)
            {
                case 0:
                    selectRanmeType = EnumRenameType.Scan;
                    break;
                case 1:
                    selectRanmeType = EnumRenameType.Other;
                    break;
                default:
                    return false;
            }

            // Only a change from the stored type is checked. The search uses the stored type and
            // target, which is where the rule is referenced now.
            if (m_ReNameList.ReNameType != (int)selectRanmeType)
            {
                // Scan rules are searched in the use buttons from PanelControlDataAccess. Other
                // rules are searched in the other-folder list from SortDataAccess.
                PanelControlDataAccess tempPC = InternalDataControlSingleton.GetInstance().PanelControlDataAccess;
                SortDataAccess tempSD = InternalDataControlSingleton.GetInstance().SortDataAccess;


                //SCAN処理
                if (m_ReNameList.ReNameType == (int)EnumRenameType.Scan)
                {
                    //使用ボタンリスト取得
                    List<UseButton> ubList = tempPC.SelectUseButton();

                    //１ボタンずつ使用チェック
                    foreach (UseButton ub in ubList)
                    {

                        //ファイルリネーム
                        if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.File && ub.IsReNameFile)
                        {
                            // For a file target, each button that renames files is matched on
                            // ReNameIDFile.
                            if (m_ReNameList.Id == ub.ReNameIDFile)
                            {
                                //エラーメッセージ（使用中）
                                APMessage amFile = msg.GetMessage("5", 8, EnumMsgTypeID.ERR.ToString());
                                // The first match formats the message with the button name, shows
                                // it and returns true, which blocks the save.
                                amFile.Message = string.Format(amFile.Message, ub.ScanBtnName);
                                MessageControl.OutPutMessage(amFile);
                                return true;
                            }
                        }
                        //フォルダリネーム
                        else if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.Folder && ub.IsReNameFolder)
                        {
                            //スキャン仕分け設定取得
                            ScanSortSetting ssSetting = tempSD.GetScanSortSetting();

                            //仕分け設定
                            if (ssSetting.ScanSortDisplay == (int)EnumScanSortDisplay.Group)
                            {
                                //フォルダーリネーム
                                if (m_ReNameList.Id == ub.ReNameIDFolder)
                                {
                                    //エラーメッセージ（使用中）
                                    APMessage amFolder = msg.GetMessage("5", 8, EnumMsgTypeID.ERR.ToString());
                                    // In Group display mode, a folder-renaming button is matched
                                    // on its single ReNameIDFolder. The scan sort setting is read
                                    // again for each such button.
                                    amFolder.Message = string.Format(amFolder.Message, ub.ScanBtnName);
                                    MessageControl.OutPutMessage(amFolder);
                                    return true;
                                }
                            }
                            else if (ssSetting.ScanSortDisplay == (int)EnumScanSortDisplay.Member)
                            {
                                //フォルダーリネーム
                                foreach (string s in ub.RenameIDFolderList)
                                {
                                    // In Member display mode, the rule is matched against every id
                                    // in the button's RenameIDFolderList.
                                    if (m_ReNameList.Id == s)
                                    {
                                        //エラーメッセージ（使用中）
                                        APMessage amFolder = msg.GetMessage("5", 8, EnumMsgTypeID.ERR.ToString());
                                        amFolder.Message = string.Format(amFolder.Message, ub.ScanBtnName);
                                        MessageControl.OutPutMessage(amFolder);
                                        return true;
                                    }
                                }
                            }
                        }
                    }

                }
                //OTHER処理
                else if (m_ReNameList.ReNameType == (int)EnumRenameType.Other)
                {
                    //その他のフォルダのリスト取得
                    List<OtherFileinfo> ofList = tempSD.SelectOtherFileListinfo();

                    //１つずつ使用チェック
                    foreach (OtherFileinfo of in ofList)
                    {
                        //ファイルリネーム
                        if ( m_ReNameList.ReNameTarget == (int)EnumRenameTarget.File && of.IsReNameIDFile)
                        {
                            // Other rules are matched on ReNameIDFile for a file target or
                            // ReNameIDFolder for a folder target. The message is formatted with
                            // the entry's CheckFolder.
                            if (m_ReNameList.Id == of.ReNameIDFile)
                            {
                                //エラーメッセージ（使用中）
                                APMessage amFile = msg.GetMessage("5", 9, EnumMsgTypeID.ERR.ToString());
                                amFile.Message = string.Format(amFile.Message, of.CheckFolder);
                                MessageControl.OutPutMessage(amFile);
                                return true;
                            }
                        }
                        //フォルダリネーム
                        else if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.Folder && of.IsReNameFolder)
                        {
                            if (m_ReNameList.Id == of.ReNameIDFolder)
                            {
                                //エラーメッセージ（使用中）
                                APMessage amFile = msg.GetMessage("5", 9, EnumMsgTypeID.ERR.ToString());
                                amFile.Message = string.Format(amFile.Message, of.CheckFolder);
                                MessageControl.OutPutMessage(amFile);
                                return true;
                            }
                        }
                    }
                }
            }
            // Returns false when the type is unchanged or no reference was found, so validation
            // continues.
            return false;
        }

        /// <summary>
        /// リネームターゲット使用チェック
        /// </summary>
        /// <returns></returns>
        private bool RenameTargetUseCheck()
        {
            //リネームターゲット(ファイル、フォルダ)が変更されていたら
            if (m_ReNameList.ReNameTarget != cmbReNameTarget.SelectedIndex)
            {
                // Same search as RenameTypeUseCheck, but it runs when the target differs from the
                // stored one. Because it keys on the stored type and target, it finds the
                // references made under the current target.
                PanelControlDataAccess tempPC = InternalDataControlSingleton.GetInstance().PanelControlDataAccess;
                SortDataAccess tempSD = InternalDataControlSingleton.GetInstance().SortDataAccess;


                //SCAN処理
                if (m_ReNameList.ReNameType == (int)EnumRenameType.Scan)
                {
                    //使用ボタンリスト取得
                    List<UseButton> ubList = tempPC.SelectUseButton();

                    //１ボタンずつ使用チェック
                    foreach (UseButton ub in ubList)
                    {

                        //ファイルリネーム
                        if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.File && ub.IsReNameFile)
                        {
                            if (m_ReNameList.Id == ub.ReNameIDFile)
                            {
                                //エラーメッセージ（使用中）
                                APMessage amFile = msg.GetMessage("5", 8, EnumMsgTypeID.ERR.ToString());
                                amFile.Message = string.Format(amFile.Message, ub.ScanBtnName);
                                MessageControl.OutPutMessage(amFile);
                                return true;
                            }
                        }
                        //フォルダリネーム
                        else if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.Folder && ub.IsReNameFolder)
                        {
                            //スキャン仕分け設定取得
                            ScanSortSetting ssSetting = tempSD.GetScanSortSetting();

                            //仕分け設定
                            if (ssSetting.ScanSortDisplay == (int)EnumScanSortDisplay.Group)
                            {
                                //フォルダーリネーム
                                if (m_ReNameList.Id == ub.ReNameIDFolder)
                                {
                                    //エラーメッセージ（使用中）
                                    APMessage amFolder = msg.GetMessage("5", 8, EnumMsgTypeID.ERR.ToString());
                                    amFolder.Message = string.Format(amFolder.Message, ub.ScanBtnName);
                                    MessageControl.OutPutMessage(amFolder);
                                    return true;
                                }
                            }
                            else if (ssSetting.ScanSortDisplay == (int)EnumScanSortDisplay.Member)
                            {
                                //フォルダーリネーム
                                foreach (string s in ub.RenameIDFolderList)
                                {
                                    if (m_ReNameList.Id == s)
                                    {
                                        //エラーメッセージ（使用中）
                                        APMessage amFolder = msg.GetMessage("5", 8, EnumMsgTypeID.ERR.ToString());
                                        amFolder.Message = string.Format(amFolder.Message, ub.ScanBtnName);
                                        MessageControl.OutPutMessage(amFolder);
                                        return true;
                                    }
                                }
                            }
                        }
                    }

                }
                //OTHER処理
                else if (m_ReNameList.ReNameType == (int)EnumRenameType.Other)
                {
                    //その他のフォルダのリスト取得
                    List<OtherFileinfo> ofList = tempSD.SelectOtherFileListinfo();

                    //１つずつ使用チェック
                    foreach (OtherFileinfo of in ofList)
                    {
                        //ファイルリネーム
                        if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.File && of.IsReNameIDFile)
                        {
                            if (m_ReNameList.Id == of.ReNameIDFile)
                            {
                                //エラーメッセージ（使用中）
                                APMessage amFile = msg.GetMessage("5", 9, EnumMsgTypeID.ERR.ToString());
                                amFile.Message = string.Format(amFile.Message, of.CheckFolder);
                                MessageControl.OutPutMessage(amFile);
                                return true;
                            }
                        }
                        //フォルダリネーム
                        else if (m_ReNameList.ReNameTarget == (int)EnumRenameTarget.Folder && of.IsReNameFolder)
                        {
                            if (m_ReNameList.Id == of.ReNameIDFolder)
                            {
                                //エラーメッセージ（使用中）
                                APMessage amFile = msg.GetMessage("5", 9, EnumMsgTypeID.ERR.ToString());
                                amFile.Message = string.Format(amFile.Message, of.CheckFolder);
                                MessageControl.OutPutMessage(amFile);
                                return true;
                            }
                        }
                    }
                }
            }
            // Returns false when the target is unchanged or the rule is not referenced, so the
            // save is allowed.
            return false;
        }
    }

}
