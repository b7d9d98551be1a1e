/*
 * Dialog for creating or editing one folder rename rule, held in a ReNameList. Either constructor
 * builds or adopts the rule, deep-copies its element list for Cancel, then calls Initialize to
 * fill the controls and sets isInitialized. The check list's rows map by index onto
 * m_ReNameList.FileReNameList. Check, reorder and text events edit that list directly and rebuild
 * the sample name through RenameUtil.CreateRenameSampleString, passing GetInputDelimiter and
 * GetInputString as callbacks. On Register, CheckError must pass before DialogResult is OK; the
 * FormClosing handler then copies the control values into the rule, or restores the saved element
 * list on Cancel.
 */
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.ReName;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Properties;
using SortManagerSetting.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Common.Rename
{
    /// <summary>
    /// フォルダ名リネーム設定の個別設定入力Form
    /// </summary>
    public partial class frmFolderRulePart : Form
    {
        //リネーム設定
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// The caller's list of rules, used only by CheckError to find duplicate names among rules
        /// with the same target and type.
        /// </summary>
        private readonly List<ReNameList> m_ReNameSettingList; //全体の設定リスト
        /// <summary>
        /// The rule being edited. The edit constructor adopts the caller's object, so check and
        /// order changes reach the caller immediately. Other fields are written only when the form
        /// closes with OK.
        /// </summary>
        private readonly ReNameList m_ReNameList; //Form側で保持しているリネーム情報
        private readonly DRADEVIO.SortDataModels.EnumRenameType renameType; //現在の設定のリネームタイプ
        private readonly List<RenameElement> m_RenameElementList; //リネーム設定項目マスタ
        /// <summary>
        /// Deep copy taken before any edit. It is put back into FileReNameList on Cancel, because
        /// the live list is changed in place while the dialog is open.
        /// </summary>
        private readonly List<CombinationElement> m_OriginalCombinationElementList; //Cancel時に戻す用のCombinationElementList

        private const int SCREEN_ID = 35;
        /// <summary>
        /// Stays false during construction so the combo box SelectedIndexChanged handlers do not
        /// build a sample while Initialize is still filling and selecting items.
        /// </summary>
        private bool isInitialized = false;
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// 新規にRuleリネーム情報を作成した場合のコンストラクタ
        /// </summary>
        /// <param name="list">リネーム設定リスト</param>
        /// <param name="renameType">リネームタイプ</param>
        public frmFolderRulePart(List<ReNameList> list, DRADEVIO.SortDataModels.EnumRenameType renameType)
        {
            // Controls must exist before anything below, because Initialize writes into them.
            InitializeComponent();

            List<RenameElement> renameElementList = InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.ScanRenameElementList;

            // This element master is the source for CreateFileReNameList, for the row names in the
            // check list and for the FindString lookups in CheckError.
            m_RenameElementList = SortManagerSetting.Utility.RenameUtil.GetRenameElementList((int)renameType);

            m_ReNameList = new ReNameList();
            // The timestamp has one-second resolution, giving "REN_" plus 14 digits. CheckError
            // tells the rule apart from a saved entry of the same name by this ID.
            m_ReNameList.ID = "REN_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            m_ReNameList.ReNameType = (int)renameType;
            // This target value is the one CheckError filters on when it looks for duplicate
            // names.
            m_ReNameList.ReNameTarget = 1;
            // Starts empty. Initialize reads element 0 only when the list is not empty, and
            // FormClosing adds element 0 on OK.
            m_ReNameList.AnyStringList = new List<string>();
            m_ReNameList.FileReNameList = CreateFileReNameList();
            // Copied after FileReNameList is built, so Cancel restores the fresh, unchecked list.
            m_OriginalCombinationElementList = (List<CombinationElement>)InternalDataControlSingleton.GetInstance().DeepCopy(m_ReNameList.FileReNameList);

            m_ReNameSettingList = list;
            this.renameType = renameType;

            Initialize();
            isInitialized = true;
        }

        /// <summary>
        /// 既に作成済みのRuleリネーム情報情報を編集から開いた場合のコンストラクタ
        /// </summary>
        /// <param name="info">リネーム設定</param>
        /// <param name="list">リネーム設定リスト</param>
        /// <param name="renameType">リネームタイプ</param>
        public frmFolderRulePart(ReNameList info, List<ReNameList> list, DRADEVIO.SortDataModels.EnumRenameType renameType)
        {
            InitializeComponent();

            List<RenameElement> renameElementList = InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.ScanRenameElementList;

            m_RenameElementList = SortManagerSetting.Utility.RenameUtil.GetRenameElementList((int)renameType);

            m_ReNameList = info;
            // A saved rule without an element list is given a fresh unchecked one, so the
            // index-based handlers always have a list to work on.
            if (m_ReNameList.FileReNameList == null)
            {
                m_ReNameList.FileReNameList = CreateFileReNameList();
            }
            m_OriginalCombinationElementList = (List<CombinationElement>)InternalDataControlSingleton.GetInstance().DeepCopy(m_ReNameList.FileReNameList);
            m_ReNameSettingList = list;
            this.renameType = renameType;

            Initialize();
            isInitialized = true;
        }

        /// <summary>
        /// チェックなし、FolderEnable設定が１つでもある項目で作成した繰り返し要素リストを取得する
        /// </summary>
        /// <returns>作成した繰り返し要素リスト</returns>
        private List<CombinationElement> CreateFileReNameList()
        {
            // Elements whose IsFolderEnable is false are skipped. SortNo is numbered without gaps
            // from 1 in master order. Example: with five master elements where the 2nd and 4th are
            // not folder-enabled, the result is three entries carrying the 1st, 3rd and 5th
            // element numbers with SortNo 1, 2 and 3, all unchecked.
            var createData = new List<CombinationElement>();

            int tempSortNo = 1;

            foreach (RenameElement RenameElement in m_RenameElementList)
            {
                if (RenameElement.IsFolderEnable)
                {
                    CombinationElement combinationElement = new CombinationElement();
                    combinationElement.No = RenameElement.No;
                    combinationElement.SortNo = tempSortNo;
                    combinationElement.IsChecked = false;
                    createData.Add(combinationElement);
                    // Counts only added entries, which keeps SortNo consecutive. The Up/Down
                    // handlers depend on that when they shift SortNo by one.
                    tempSortNo++;
                }
            }

            return createData;
        }

        /// <summary>
        /// 初期化関数
        /// </summary>
        private void Initialize()
        {
            this.Icon = Resources.start;

            InitStrings();

            // Both lists must be filled before SelectedValue is assigned below. Otherwise the
            // saved format and delimiter could not be selected.
            SortManagerSetting.Utility.ControlUtil.InitComboBox(cmbDateFormat, SCREEN_ID, 1, 0, 18);
            SortManagerSetting.Utility.ControlUtil.InitComboBox(cmbDelimiter, SCREEN_ID, 19, 0, 5);

            InitDisplayByRenameType();

            // Runs before UpdateFolderItemList, so the rows shown reflect the list after this call
            // has processed it for the FOLDER target.
            RenameUtil.CheckFileRenameList(m_ReNameList.FileReNameList, this.renameType, DRADEVIO.SortDataModels.EnumRenameTarget.FOLDER);

            txtFolderRuleName.Text = m_ReNameList.ReName;

            cmbDateFormat.SelectedValue = m_ReNameList.DateFormat;
            cmbDelimiter.SelectedValue = m_ReNameList.FileNameDelimiter;

            if (m_ReNameList.AnyStringList.Count != 0)
            {
                txtAnyString1.Text = m_ReNameList.AnyStringList[0];
            }

            chkIsAvailable.Checked = m_ReNameList.BoxNoPaddingEnable;
            // The box accepts one character with a maximum of 9, so a stored length above 9 could
            // not be typed back in this box.
            txtMaxNum.Text = m_ReNameList.BoxNoPaddingLength.ToString();

            // Fills the check list from the rule's own list, which also puts that list in the row
            // order that the handlers index into.
            UpdateFolderItemList(m_ReNameList.FileReNameList);

            // Runs last, so each dependent control's enabled state matches the checks just loaded.
            CheckEnable();
        }

        /// <summary>
        /// 初期化関数
        /// </summary>
        private void InitStrings()
        {
            this.Text = rm.GetString("STR35_FRM_1");
            grbRuleSettingDetail.Text = rm.GetString("STR35_GRB_1");
            grbItemDetailSetting.Text = rm.GetString("STR35_GRB_2");
            lblFolderRuleName.Text = rm.GetString("STR35_LBL_1");
            lblFolderNameSample.Text = rm.GetString("STR35_LBL_2");
            lblFolderItemList.Text = rm.GetString("STR35_LBL_3");
            lblDateFormat.Text = rm.GetString("STR35_LBL_4");
            lblDelimiter.Text = rm.GetString("STR35_LBL_5");
            lblAnyString1.Text = rm.GetString("STR35_LBL_6");
            lblBox0Padding.Text = rm.GetString("STR35_LBL_7");
            lblMaxNum.Text = rm.GetString("STR35_LBL_8");
            btnUp.Text = rm.GetString("STR35_BTN_1");
            btnDown.Text = rm.GetString("STR35_BTN_2");
            btnRegister.Text = rm.GetString("STR35_BTN_3");
            btnCancel.Text = rm.GetString("STR35_BTN_4");
            chkIsAvailable.Text = rm.GetString("STR35_CHK_1");
        }

        /// <summary>
        /// リネームタイプに応じて表示を切り替える
        /// </summary>
        private void InitDisplayByRenameType()
        {
            // The padding checkbox, its label and the length box are shown only for FAX and
            // FAX_COVER. A type not listed here keeps the designer default, which leaves them
            // visible.
            if (renameType == DRADEVIO.SortDataModels.EnumRenameType.SCAN)
            {
                lblBox0Padding.Visible = false;
                chkIsAvailable.Visible = false;
                lblMaxNum.Visible = false;
                txtMaxNum.Visible = false;
            }
            else if (renameType == DRADEVIO.SortDataModels.EnumRenameType.FAX)
            {
                lblBox0Padding.Visible = true;
                chkIsAvailable.Visible = true;
                lblMaxNum.Visible = true;
                txtMaxNum.Visible = true;
            }
            else if (renameType == DRADEVIO.SortDataModels.EnumRenameType.BOX)
            {
                lblBox0Padding.Visible = false;
                chkIsAvailable.Visible = false;
                lblMaxNum.Visible = false;
                txtMaxNum.Visible = false;
            }
            else if (renameType == DRADEVIO.SortDataModels.EnumRenameType.SCAN_COVER)
            {
                lblBox0Padding.Visible = false;
                chkIsAvailable.Visible = false;
                lblMaxNum.Visible = false;
                txtMaxNum.Visible = false;
            }
            else if (renameType == DRADEVIO.SortDataModels.EnumRenameType.FAX_COVER)
            {
                lblBox0Padding.Visible = true;
                chkIsAvailable.Visible = true;
                lblMaxNum.Visible = true;
                txtMaxNum.Visible = true;
            }
        }

        /// <summary>
        /// 対象リネームリストからIndexを指定して番号を取得する
        /// </summary>
        /// <param name="sortNo">ソート番号</param>
        /// <returns>番号</returns>
        private int GetNoFormSortNo(int sortNo)
        {
            // Linear scan that returns the element number of the first entry with the given
            // SortNo. It returns -1 when no entry has it.
            foreach (CombinationElement info in m_ReNameList.FileReNameList)
            {
                if (info.SortNo == sortNo)
                {
                    return info.No;
                }
            }

            return -1;
        }

        /// <summary>
        /// チェックリストを更新する
        /// </summary>
        private void UpdateFolderItemList(List<CombinationElement> combinationElementList)
        {
            // Clearing first keeps the rows and the list the same length.
            clbFolderItemList.Items.Clear();

            // Sorts the list passed in place. Because Initialize and the handlers pass
            // m_ReNameList.FileReNameList itself, row i and FileReNameList[i] stay the same
            // element after this call.
            combinationElementList.Sort(new RenameUtil.CombinationElementComparer());

            int i = 0;
            foreach (CombinationElement info in combinationElementList)
            {
                clbFolderItemList.Items.Add(RenameUtil.GetRenameElementNameByNo(info.No, m_RenameElementList));

                // Row i was added just above, so index i is valid here.
                clbFolderItemList.SetItemChecked(i, info.IsChecked);

                ++i;
            }
        }

        /// <summary>
        /// 区切り文字の番号を取得する
        /// </summary>
        /// <returns>区切り文字の番号</returns>
        public int GetInputDelimiter()
        {
            // Passed to the sample builder as a callback. It returns the selected position, not
            // SelectedValue, and returns -1 when the combo box has no items.
            if (cmbDelimiter != null && cmbDelimiter.Items.Count != 0)
            {
                return cmbDelimiter.SelectedIndex;
            }

            return -1;
        }

        /// <summary>
        /// 番号に対応した入力された文字列を取得する
        /// </summary>
        /// <param name="no">番号</param>
        /// <param name="renameList">リネーム設定情報</param>
        /// <returns>入力された文字列</returns>
        public string GetInputString(int no, ReNameList renameList)
        {
            // Passed to the sample builder as a callback. It maps an element number to the text
            // shown for it in the sample: the typed string, the chosen date format's text, a
            // box-number example, or otherwise the element's display name.
            if (no == RenameUtil.GetAnyString1Index(this.renameType))
            {
                return txtAnyString1.Text;
            }
            else if (no == RenameUtil.GetFileCreateDateIndex(this.renameType))
            {
                // SelectedValue is cast to int and used as a position in Items, so this needs each
                // item's value to equal its index.
                return cmbDateFormat.GetItemText(cmbDateFormat.Items[(int)cmbDateFormat.SelectedValue]);
            }
            else if (no == RenameUtil.GetBoxNumberIndex(this.renameType))
            {
                if (!chkIsAvailable.Checked)
                {
                    // Without padding the box-number sample is always "1".
                    return "1";
                }
                else
                {
                    // The padding width is spliced into the format string. "3" gives "{0:D3}" and
                    // the sample number "001". An empty or unreadable box gives plain "1".
                    int paddingLength;
                    return int.TryParse(txtMaxNum.Text, out paddingLength) ? string.Format("{0:D" + paddingLength + "}", 1) : "1";
                }
            }

            // Elements with no special input show their master name in the sample.
            return RenameUtil.GetRenameElementNameByNo(no, m_RenameElementList);
        }

        /// <summary>
        /// コントロールの主制御関数
        /// </summary>
        private void CheckEnable()
        {
            // The enabled state of each dependent control follows the IsChecked flag of its
            // element in the live list. A missing element counts as unchecked.
            var checkInfo = m_ReNameList.FileReNameList;

            // 日付のチェックボックスにかかるコンボボックスをEnable制御
            CombinationElement infoDate = RenameUtil.GetCombinationElementByNo(checkInfo, RenameUtil.GetFileCreateDateIndex(renameType));
            if (infoDate != null && infoDate.IsChecked)
            {
                cmbDateFormat.Enabled = true;
            }
            else
            {
                cmbDateFormat.Enabled = false;
            }

            // 任意文字列のチェックボックスにかかるテキストボックスをEnable制御
            CombinationElement infoStr1 = RenameUtil.GetCombinationElementByNo(checkInfo, RenameUtil.GetAnyString1Index(renameType));
            if (infoStr1 != null && infoStr1.IsChecked)
            {
                txtAnyString1.Enabled = true;
            }
            else
            {
                txtAnyString1.Enabled = false;
            }

            // The padding controls are checked here only for the fax types, because
            // InitDisplayByRenameType hides them for the others.
            if (this.renameType == DRADEVIO.SortDataModels.EnumRenameType.FAX || this.renameType == DRADEVIO.SortDataModels.EnumRenameType.FAX_COVER)
            {
                // 通番のチェックボックスにかかるコントロールをEnable制御
                CombinationElement infoBox = RenameUtil.GetCombinationElementByNo(checkInfo, RenameUtil.GetBoxNumberIndex(renameType));
                // There are two levels: the padding checkbox needs the box-number element to be
                // checked, and the length box also needs the padding checkbox to be checked.
                if (infoBox != null && infoBox.IsChecked)
                {
                    chkIsAvailable.Enabled = true;
                    if (chkIsAvailable.Checked)
                    {
                        txtMaxNum.Enabled = true;
                    }
                    else
                    {
                        txtMaxNum.Enabled = false;
                    }
                }
                else
                {
                    chkIsAvailable.Enabled = false;
                    txtMaxNum.Enabled = false;
                }
            }
        }

        /// <summary>
        /// リネーム設定情報を取得する
        /// </summary>
        /// <returns>リネーム設定情報</returns>
        public ReNameList GetInfo()
        {
            // Returns the same object the form edits, not a copy. After OK it holds the values
            // written in FormClosing.
            return m_ReNameList;
        }

        #region イベントハンドラ
        /// <summary>
        /// 上ボタン押下時
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // The row index is also the index in FileReNameList, which UpdateFolderItemList keeps
            // aligned.
            int selectedIndex = clbFolderItemList.SelectedIndex;

            // 先頭（０）か、未選択（‐１）の時は何もしない
            if (selectedIndex <= 0)
            {
                return;
            }

            // This trades the SortNo of the selected row and the row above. It works because the
            // numbers are consecutive. Example: rows 1 and 2 have SortNo 2 and 3, and selecting
            // row 2 gives them 3 and 2.
            m_ReNameList.FileReNameList[selectedIndex].SortNo--;
            m_ReNameList.FileReNameList[selectedIndex - 1].SortNo++;

            // サンプル文字列を更新
            txtFolderNameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, GetInputDelimiter, GetInputString);

            // Re-sorting rebuilds the rows in the new order. The selection then follows the moved
            // item up one row.
            UpdateFolderItemList(m_ReNameList.FileReNameList);

            clbFolderItemList.SelectedIndex = selectedIndex - 1;
        }

        /// <summary>
        /// 下ボタン押下時
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Mirror of btnUp_Click. No row selected (-1) and the last row are both ignored.
            int selectedIndex = clbFolderItemList.SelectedIndex;

            // 末尾、ｰ1以下の時は何もしない
            if ((selectedIndex == clbFolderItemList.Items.Count - 1) || (selectedIndex < 0))
            {
                return;
            }

            // Example: rows 0 and 1 have SortNo 1 and 2, and selecting row 0 gives them 2 and 1
            // before the re-sort.
            m_ReNameList.FileReNameList[selectedIndex].SortNo++;
            m_ReNameList.FileReNameList[selectedIndex + 1].SortNo--;

            // サンプル文字列を更新
            txtFolderNameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, GetInputDelimiter, GetInputString);

            UpdateFolderItemList(m_ReNameList.FileReNameList);

            clbFolderItemList.SelectedIndex = selectedIndex + 1;
        }

        /// <summary>
        /// 決定ボタン押下時
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The dialog stays open on any error. CheckError has already shown a message and
            // marked the control.
            if (CheckError())
            {
                return;
            }

            // Setting OK before Close is what makes FormClosing copy the control values into the
            // rule.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <returns>エラーがあればtrue、エラーがなければfalse</returns>
        private bool CheckError()
        {
            // Clears highlights left by an earlier failed attempt. Checks then run in order, and
            // only the first failure is reported and highlighted.
            txtFolderRuleName.BackColor = System.Drawing.Color.Empty;
            clbFolderItemList.BackColor = System.Drawing.Color.Empty;
            txtAnyString1.BackColor = System.Drawing.Color.Empty;
            txtMaxNum.BackColor = System.Drawing.Color.Empty;

            // 入力チェック1：リネーム名が空かどうか
            if (string.IsNullOrEmpty(txtFolderRuleName.Text.Trim()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("35", 1));
                txtFolderRuleName.Focus();
                txtFolderRuleName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            // 入力チェック2：リネーム名が重複していないか
            foreach (ReNameList info in m_ReNameSettingList)
            {
                // The match is exact and case-sensitive, uses the untrimmed text, and only
                // considers rules with the same target and type.
                if (info.ReNameTarget == 1 && info.ReNameType == (int)renameType && txtFolderRuleName.Text == info.ReName)
                {
                    // The rule's own saved entry has the same ID and is allowed; reaching it ends
                    // the scan.
                    if (m_ReNameList.ID == info.ID)
                    {
                        break;
                    }

                    MessageControl.OutPutMessage(msg.GetMessage("35", 2));
                    txtFolderRuleName.Focus();
                    txtFolderRuleName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }
            }

            // 入力チェック3：チェックが最低一つあるかどうか
            bool errFlag = false;
            // Passes as soon as any element is checked, read from the live list rather than the
            // control.
            foreach (CombinationElement info in m_ReNameList.FileReNameList)
            {
                if (info.IsChecked)
                {
                    errFlag = true;
                    break;
                }
            }

            if (!errFlag)
            {
                MessageControl.OutPutMessage(msg.GetMessage("35", 3));
                clbFolderItemList.Focus();
                clbFolderItemList.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            // FindString locates the row by the element's display name, matched as a
            // case-insensitive prefix.
            int index = clbFolderItemList.FindString(RenameUtil.GetRenameElementNameByNo(RenameUtil.GetAnyString1Index(renameType), m_RenameElementList));

            // 入力チェック4：任意文字列のチェックが入っているならば使用不可能な文字を使用していないかどうか
            if (clbFolderItemList.GetItemChecked(index))
            {
                // These are characters Windows does not allow in file names. The sequence "#(" is
                // also rejected below. An empty string passes.
                char[] errchars = { '\"', '<', '>', '|', ':', '*', '?', '\\', '/' };
                if (!string.IsNullOrEmpty(txtAnyString1.Text))
                {
                    if (txtAnyString1.Text.IndexOfAny(errchars) >= 0 || txtAnyString1.Text.IndexOf("#(") >= 0)
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("35", 4));
                        txtAnyString1.Focus();
                        txtAnyString1.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                }
            }

            // 入力チェック5：通番の項目が選択されているか
            if (this.renameType == DRADEVIO.SortDataModels.EnumRenameType.FAX || this.renameType == DRADEVIO.SortDataModels.EnumRenameType.FAX_COVER)
            {
                // 通番の項目をチェックが入っているか確認
                int num = clbFolderItemList.FindString(RenameUtil.GetRenameElementNameByNo(RenameUtil.GetBoxNumberIndex(renameType), m_RenameElementList));
                // The length box is validated only when the box-number row is checked and padding
                // is turned on.
                if (clbFolderItemList.GetItemChecked(num))
                {
                    if (chkIsAvailable.Checked)
                    {
                        // 空ではないか確認
                        if (string.IsNullOrEmpty(txtMaxNum.Text.Trim()))
                        {
                            MessageControl.OutPutMessage(msg.GetMessage("35", 6));
                            txtMaxNum.Focus();
                            txtMaxNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                            return true;
                        }

                        // 文字列から数値に変換してから、数値チェック
                        int checkNumber;
                        // With one character allowed, this leaves 1 to 9 as valid lengths. For
                        // example "0" fails the next check.
                        bool isNumber = int.TryParse(txtMaxNum.Text, out checkNumber);

                        // 0は使えない
                        if (!isNumber || checkNumber < 1)
                        {
                            MessageControl.OutPutMessage(msg.GetMessage("35", 7));
                            txtMaxNum.Focus();
                            txtMaxNum.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting Cancel makes FormClosing restore the element list saved at construction.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// CheckedListBoxのチェック有無が変更されたときに発生する
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void clbFolderItemList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the control updates its state, so the new state is read from
            // e.NewValue. e.Index equals the list index because the rows follow FileReNameList
            // order.
            m_ReNameList.FileReNameList[e.Index].IsChecked = e.NewValue == CheckState.Checked;

            // サンプル文字列を更新
            txtFolderNameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, GetInputDelimiter, GetInputString);

            // Re-evaluated after each check change, so a newly checked element enables its input
            // control at once.
            CheckEnable();
        }

        /// <summary>
        /// chkIsAvailableのチェック有無が変更されたときに発生する
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void chkIsAvailable_CheckedChanged(object sender, EventArgs e)
        {
            // サンプル文字列を更新
            txtFolderNameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, GetInputDelimiter, GetInputString);

            // The length box's enabled state depends on this checkbox, so CheckEnable runs again.
            CheckEnable();
        }

        /// <summary>
        /// 更新時に発生する
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void cmbDateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Initialize selects values in both combo boxes, which raises this event before
            // construction ends. This guard skips the sample until the form is fully filled.
            if (isInitialized)
            {
                // サンプル文字列を更新
                txtFolderNameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, GetInputDelimiter, GetInputString);
            }
        }

        /// <summary>
        /// 更新時に発生する
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void cmbDelimiter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                // サンプル文字列を更新
                txtFolderNameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, GetInputDelimiter, GetInputString);
            }
        }

        /// <summary>
        /// 更新時に発生する
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void txtAnyString1_TextChanged(object sender, EventArgs e)
        {
            // サンプル文字列を更新
            txtFolderNameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, GetInputDelimiter, GetInputString);
        }

        /// <summary>
        /// 更新時に発生する
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void txtMaxNum_TextChanged(object sender, EventArgs e)
        {
            // サンプル文字列を更新
            txtFolderNameSample.Text = RenameUtil.CreateRenameSampleString(m_ReNameList, GetInputDelimiter, GetInputString);
        }

        /// <summary>
        /// フォームが閉じられるときに発生する
        /// </summary>
        /// <param name="sender">フォーム内に配置したコントロール</param>
        /// <param name="e">発生したイベントの情報</param>
        private void frmFolderRulePart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Control values are written back only on OK. Check and order changes are already in
            // FileReNameList.
            if (this.DialogResult == DialogResult.OK)
            {
                m_ReNameList.ReName = txtFolderRuleName.Text;
                // Slot 0 holds the single custom string. It is created here for a new rule whose
                // list is still empty.
                if (m_ReNameList.AnyStringList.Count == 0)
                {
                    m_ReNameList.AnyStringList.Add(txtAnyString1.Text);
                }
                else
                {
                    m_ReNameList.AnyStringList[0] = txtAnyString1.Text;
                }

                // This stores SelectedValue, while GetInputDelimiter reports the delimiter's
                // position for the sample.
                m_ReNameList.DateFormat = (int)cmbDateFormat.SelectedValue;
                m_ReNameList.FileNameDelimiter = (int)cmbDelimiter.SelectedValue;
                m_ReNameList.BoxNoPaddingEnable = chkIsAvailable.Checked;
                int paddingLength;
                // An empty or non-numeric length box is saved as 9. For example, a fax rule with
                // padding off and the box left blank stores 9.
                m_ReNameList.BoxNoPaddingLength = int.TryParse(txtMaxNum.Text, out paddingLength) ? paddingLength : 9;
            }
            else if (this.DialogResult == DialogResult.Cancel)
            {
                // Puts back the deep copy made at construction, undoing check and order changes
                // made while the dialog was open.
                m_ReNameList.FileReNameList = m_OriginalCombinationElementList;
            }
        }
        #endregion

    }

}
