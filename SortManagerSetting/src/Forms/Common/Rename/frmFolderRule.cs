/*
 * Dialog that lets the user choose which Folder-target rename rule of one rename type a relation
 * uses, and create, edit or delete such rules. The caller passes the full rule list and the
 * relation list. The grid shows only Folder-target rules whose type matches, and each row keeps
 * its rule ID in a hidden third column; every handler uses that ID to find the rule again through
 * GetReNameListById. New and Edit open frmFolderRulePart and merge its result into the list
 * through afterNewEdit, while Delete removes from it; these changes apply to the caller's list
 * object at once, even if the dialog is later cancelled. Set and Release only change setRenameId
 * and the name box, and the chosen ID reaches the relation only when the form closes with OK.
 */
namespace SortManagerSetting.Forms.Common.Rename
{
    using DRADEVIO.SortDataModels;
    using DRADEVIO.SortDataModels.Message;
    using DRADEVIO.SortDataModels.ReName;
    using SortManagerSetting.Control;
    using SortManagerSetting.Definition;
    using SortManagerSetting.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class frmFolderRule : Form
    {
        #region Fields

        /// <summary>
        /// Shared by every instance and taken once from the singleton; it supplies all captions and
        /// the display text for date format and delimiter values.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// The caller's full rule list, holding every target and type. The form reads and changes
        /// this same object, so additions, edits and deletions are visible to the caller whatever
        /// the dialog result.
        /// </summary>
        private List<ReNameList> m_ReNameSettingList;
        private ReNameList m_ReNameList = null;
        /// <summary>
        /// Relation whose ReNameIDFolder is shown at start and overwritten on an OK close. GetInfo
        /// returns this same object.
        /// </summary>
        private RenameRelation m_RenameRelation;
        /// <summary>
        /// Read only by IsReNameListUsed to find relations that still point at the selected folder
        /// rule.
        /// </summary>
        private List<RenameRelation> m_RenameRelationList;
        /// <summary>
        /// Filters which rules appear in the grid and are counted, and decides which padding
        /// controls are visible.
        /// </summary>
        private EnumRenameType renameType;
        /// <summary>
        /// Element catalogue for this rename type, used to turn each CombinationElement number into
        /// the name shown in the item list.
        /// </summary>
        private List<RenameElement> m_RenameElementList;

        /// <summary>
        /// Set to true whenever a rule is added, edited or deleted, and read by the caller through
        /// IsFolderRuleUpdate.
        /// </summary>
        private bool m_IsFolderRuleUpdate = false;
        /// <summary>
        /// ID of the folder rule chosen for the relation, or null when none is set. Set and Release
        /// change it, and FormClosing copies it into the relation on OK.
        /// </summary>
        private string setRenameId = null;

        private IContainer components = null;
        private Button btnCancel;
        private Button btnRegister;
        private GroupBox grbRegisteredRuleDetail;
        private TextBox txtFolderRuleName;
        private Label lblFolderRuleName;
        private Button btnSet;
        private Button btnRelease;
        private Label lblRegisteredRule;
        private Button btnDelete;
        private Button btnEdit;
        private Button btnNew;
        private Label lblBox0Padding;
        private TextBox txtAnyString1;
        private TextBox txtDelimiter;
        private TextBox txtDateFormat;
        private CheckedListBox clbFolderItemList;
        private Label lblFolderItemList;
        private TextBox txtMaxNum;
        private CheckBox chkIsAvailable;
        private Label lblAnyString1;
        private Label lblDelimiter;
        private Label lblDateFormat;
        private Label lblMaxNum;
        /// <summary>
        /// Column order matters: Cells[0] holds the rule name, Cells[1] the sample string and
        /// Cells[2] the hidden ID that all handlers read.
        /// </summary>
        public DataGridView dgvResisteredRule;
        private DataGridViewTextBoxColumn lscFolderRuleName;
        private DataGridViewTextBoxColumn lscFolderNameSample;
        private DataGridViewTextBoxColumn lscFolderRuleId;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Only references are stored, so list and relation must be non-null: Initialize
        /// dereferences the relation and iterates the list straight away.
        /// </summary>
        public frmFolderRule(ReNameList info, List<ReNameList> list, 
                            RenameRelation relation, List<RenameRelation> renameRelationList,
                            EnumRenameType renameType)
        {
            InitializeComponent();

            this.m_ReNameList = info;
            this.m_ReNameSettingList = list;
            this.m_RenameRelation = relation;
            this.m_RenameRelationList = renameRelationList;
            this.renameType = renameType;
            // The element catalogue must be loaded before Initialize, because filling the detail
            // list already maps element numbers to names.
            this.m_RenameElementList = RenameUtil.GetRenameElementList((int)this.renameType);

            this.Initialize();
        }

        #endregion Constructors

        #region Private Methods

        private void Initialize()
        {
            this.Icon = Properties.Resources.start;

            //文言設定
            InitStrings();

            InitDisplayByRenameType();

            // If the relation's folder ID matches no rule in the list, the name box stays empty
            // and setRenameId stays null, which makes Register fail until a rule is set.
            ReNameList folder = GetReNameListById(m_RenameRelation.ReNameIDFolder);
            if(folder != null)
            {
                txtFolderRuleName.Text = folder.ReName;
                setRenameId = folder.ID;
            }
            // Row 0 is focused only when at least one Folder rule of this type exists. Passing 0
            // to an empty grid would fail when Rows[0] is accessed.
            if(RenameUtil.GetReNameSettingListCount(m_ReNameSettingList,
                                        EnumRenameTarget.Folder,
                                        renameType) != 0)
            {
                UpdateRegisteredRule(0);
            }
            else
            {
                UpdateRegisteredRule(-1);
            }
        }

        /// <summary>
        /// The hidden ID column gets no caption, since it is never shown.
        /// </summary>
        private void InitStrings()
        {
            Text = rm.GetString("STR33_FRM_1");
            grbRegisteredRuleDetail.Text = rm.GetString("STR33_GRB_1");
            lblFolderRuleName.Text = rm.GetString("STR33_LBL_1");
            lblRegisteredRule.Text = rm.GetString("STR33_LBL_2");
            lblFolderItemList.Text = rm.GetString("STR33_LBL_3");
            lblDateFormat.Text = rm.GetString("STR33_LBL_4");
            lblDelimiter.Text = rm.GetString("STR33_LBL_5");
            lblAnyString1.Text = rm.GetString("STR33_LBL_6");
            lblBox0Padding.Text = rm.GetString("STR33_LBL_7");
            lblMaxNum.Text = rm.GetString("STR33_LBL_8");
            btnSet.Text = rm.GetString("STR33_BTN_1");
            btnRelease.Text = rm.GetString("STR33_BTN_2");
            btnNew.Text = rm.GetString("STR33_BTN_3");
            btnEdit.Text = rm.GetString("STR33_BTN_4");
            btnDelete.Text = rm.GetString("STR33_BTN_5");
            btnRegister.Text = rm.GetString("STR33_BTN_6");
            btnCancel.Text = rm.GetString("STR33_BTN_7");
            chkIsAvailable.Text = rm.GetString("STR33_CHK_1");
            lscFolderRuleName.HeaderText = rm.GetString("STR33_LSC_1");
            lscFolderNameSample.HeaderText = rm.GetString("STR33_LSC_2");
        }

        /// <summary>
        /// Only FileNameCombination2 and FileNameCombination4 show the box-number padding controls.
        /// The other listed types hide them, and any type not listed keeps the designer default,
        /// which is visible.
        /// </summary>
        private void InitDisplayByRenameType()
        {
            switch (renameType)
            {
                case EnumRenameType.FileNameCombination1:
                    lblBox0Padding.Visible = false;
                    chkIsAvailable.Visible = false;
                    lblMaxNum.Visible = false;
                    txtMaxNum.Visible = false;
                    break;
                case EnumRenameType.FileNameCombination2:
                    lblBox0Padding.Visible = true;
                    chkIsAvailable.Visible = true;
                    lblMaxNum.Visible = true;
                    txtMaxNum.Visible = true;
                    break;
                case EnumRenameType.FileNameCombination3:
                    lblBox0Padding.Visible = false;
                    chkIsAvailable.Visible = false;
                    lblMaxNum.Visible = false;
                    txtMaxNum.Visible = false;
                    break;
                case EnumRenameType.FileNameCombination5:
                    lblBox0Padding.Visible = false;
                    chkIsAvailable.Visible = false;
                    lblMaxNum.Visible = false;
                    txtMaxNum.Visible = false;
                    break;
                case EnumRenameType.FileNameCombination4:
                    lblBox0Padding.Visible = true;
                    chkIsAvailable.Visible = true;
                    lblMaxNum.Visible = true;
                    txtMaxNum.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// IDからリネーム情報取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private ReNameList GetReNameListById(string id)
        {
            // Linear search that returns the first rule whose ID is equal, or null when none
            // matches. Every grid-to-rule lookup goes through here.
            foreach (ReNameList dtl in this.m_ReNameSettingList)
            {
                if (dtl.ID == id)
                {
                    return dtl;
                }
            }
            return null;
        }
        
        /// <summary>
        /// 登録ルールを更新する。
        /// </summary>
        /// <param name="focusRowNum">フォーカスする行番号（-1の場合はフォーカスしない）</param>
        private void UpdateRegisteredRule(int focusRowNum)
        {
            // The grid is always cleared and rebuilt from the list, so it never keeps rows for
            // rules that were removed or renamed.
            if (this.m_ReNameSettingList != null
                && this.m_ReNameSettingList.Count != 0)
            {
                this.dgvResisteredRule.Rows.Clear();
                int rowNum = 0;
                foreach (ReNameList info in this.m_ReNameSettingList)
                {
                    // Only Folder-target rules of the current type are shown. rowNum counts
                    // shown rows only, so a grid row index is not a list index.
                    if (info.ReNameTarget == (int)EnumRenameTarget.Folder 
                        && info.ReNameType == (int)renameType)
                    {
                        this.dgvResisteredRule.Rows.Add();

                        this.dgvResisteredRule.Rows[rowNum].Cells[0].Value = info.ReName;
                        this.dgvResisteredRule.Rows[rowNum].Cells[1].Value = RenameUtil.CreateRenameSampleString(info, null, null);
                        this.dgvResisteredRule.Rows[rowNum].Cells[2].Value = info.ID;

                        rowNum++;
                    }
                }
                // Edit and Delete are enabled only while the grid has rows. Their handlers read
                // SelectedRows[0] without checking, so this keeps them from running on an empty
                // grid.
                if (this.dgvResisteredRule.RowCount != 0)
                {
                    this.dgvResisteredRule.Rows[0].Selected = true;
                    this.btnEdit.Enabled = true;
                    this.btnDelete.Enabled = true;
                }
                else
                {
                    this.btnEdit.Enabled = false;
                    this.btnDelete.Enabled = false;
                }
            }
            else
            {
                this.dgvResisteredRule.Rows.Clear();
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            // focusRowNum must be a valid grid row index. For example, with 3 matching rules a new
            // one is appended and New passes 4 - 1 = 3, the last row.
            if (focusRowNum != -1)
            {
                this.dgvResisteredRule.CurrentCell = this.dgvResisteredRule.Rows[focusRowNum].Cells[0];
            }
            // The detail panel always follows the rebuild, so it shows the now-selected row or is
            // cleared when the grid is empty.
            UpdateRegisteredRuleDetail();
        }

        /// <summary>
        /// 登録ルール詳細情報を更新する。
        /// </summary>
        private void UpdateRegisteredRuleDetail()
        {
            if (this.dgvResisteredRule.RowCount != 0)
            {
                // Reads the ID from the hidden column of the selected row. This relies on a
                // selected row existing whenever RowCount is non-zero, which UpdateRegisteredRule
                // and the SelectionChanged handler keep true.
                string id = (string)this.dgvResisteredRule.SelectedRows[0].Cells[2].Value;
                ReNameList info = GetReNameListById(id);
                if (info != null)
                {
                    // Resource keys are offsets of the stored index: DateFormat 0 gives
                    // "STR33_ELS_1", and FileNameDelimiter 0 gives "STR33_ELS_19".
                    txtDateFormat.Text = rm.GetString("STR33_ELS_" + (info.DateFormat + 1).ToString());
                    txtDelimiter.Text = rm.GetString("STR33_ELS_" + (info.FileNameDelimiter + 19).ToString());

                    // Only the first free string is shown, so the rule is expected to hold at
                    // least one entry in AnyStringList.
                    txtAnyString1.Text = info.AnyStringList[0];

                    chkIsAvailable.Checked = info.BoxNoPaddingEnable;
                    txtMaxNum.Text = info.BoxNoPaddingLength.ToString();

                    this.clbFolderItemList.Items.Clear();
                    List<CombinationElement> elems = info.FileReNameList;
                    // The sort works in place on the rule's own element list, so the stored order
                    // changes as well as the displayed one. The item index i then matches each
                    // element for SetItemChecked.
                    elems.Sort(new RenameUtil.CombinationElementComparer());
                    int i = 0;
                    foreach (CombinationElement elem in elems)
                    {
                        this.clbFolderItemList.Items.Add(RenameUtil.GetRenameElementNameByNo(elem.No, this.m_RenameElementList));
                        this.clbFolderItemList.SetItemChecked(i, elem.IsChecked);
                        i++;
                    }
                }
            }
            else
            {
                txtDateFormat.Text = "";
                txtDelimiter.Text = "";
                txtAnyString1.Text = "";
                chkIsAvailable.Checked = false;
                txtMaxNum.Text = "";
                this.clbFolderItemList.Items.Clear();
            }
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Returns the relation object given to the constructor. Its folder ID reflects the dialog
        /// only after an OK close.
        /// </summary>
        public RenameRelation GetInfo()
        {
            return this.m_RenameRelation;
        }

        public bool IsFolderRuleUpdate()
        {
            return this.m_IsFolderRuleUpdate;
        }

        #endregion Public Methods

        #region Event Handlers

        /// <summary>
        /// [Set]押下アクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Only copies the selection into the name box and setRenameId. Nothing reaches the
            // relation until Register closes the form with OK.
            if (this.dgvResisteredRule.SelectedRows.Count != 0)
            {
                this.txtFolderRuleName.Text = (string)this.dgvResisteredRule.SelectedRows[0].Cells[0].Value;
                this.setRenameId = (string)this.dgvResisteredRule.SelectedRows[0].Cells[2].Value;
            }
           
        }

        /// <summary>
        /// [Release]押下アクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRelease_Click(object sender, EventArgs e)
        {
            // After a release the name box is empty, so CheckError blocks Register until another
            // rule is set.
            this.txtFolderRuleName.Text = "";
            this.setRenameId = null;
        }

        /// <summary>
        /// [New]押下アクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // New rules are capped at 50 shown rows, that is, Folder-target rules of this type.
            // The limit is passed into the message text.
            if (dgvResisteredRule != null && dgvResisteredRule.Rows.Count >= 50)
            {
                APMessage message = msg.GetMessage("33", 4);
                message.Message = string.Format(message.Message, 50);
                MessageControl.OutPutMessage(message);
                return;
            }

            // The part dialog receives the whole list, not just this type's rules. On OK, its
            // result is merged by ID and the grid is rebuilt, focusing the appended last row.
            frmFolderRulePart dlg = new frmFolderRulePart(this.m_ReNameSettingList, this.renameType);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                afterNewEdit(dlg.GetInfo());
                UpdateRegisteredRule(RenameUtil.GetReNameSettingListCount(this.m_ReNameSettingList,
                                                        EnumRenameTarget.Folder,
                                                        renameType) - 1);
            }
            // Disposed whatever the dialog result, because a form shown with ShowDialog is not
            // disposed when it closes.
            dlg.Dispose();

        }

        /// <summary>
        /// [Edit]押下アクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edits the rule whose ID is in the selected row's hidden column. Edit is enabled only
            // when rows exist, so SelectedRows[0] is expected to be present.
            frmFolderRulePart dlg = new frmFolderRulePart(GetReNameListById((string)this.dgvResisteredRule.SelectedRows[0].Cells[2].Value),
                this.m_ReNameSettingList, renameType);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                afterNewEdit(dlg.GetInfo());
                // The argument is read before the grid is rebuilt. Because an edit keeps the
                // rule's position in the list, the same row index points at the same rule
                // afterwards.
                UpdateRegisteredRule(this.dgvResisteredRule.SelectedRows[0].Index);
                // If the edited rule is the one set for the relation, the name box is refreshed so
                // it shows the new name.
                if (!string.IsNullOrEmpty(setRenameId))
                {
                    if (setRenameId == dlg.GetInfo().ID)
                    {
                        this.txtFolderRuleName.Text = dlg.GetInfo().ReName;
                    }
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Merges by ID. An unknown ID is appended to the end of the list, and a known one is
        /// updated field by field on the existing object. The existing object's ID and ReNameType
        /// are not copied from the result.
        /// </summary>
        private void afterNewEdit(ReNameList resultInfo)
        {
            ReNameList info = GetReNameListById(resultInfo.ID);
            if (info == null)
            {
                this.m_ReNameSettingList.Add(resultInfo);
            }
            else
            {
                info.ReName = resultInfo.ReName;
                info.ReNameTarget = resultInfo.ReNameTarget;
                info.AnyStringList = resultInfo.AnyStringList;
                info.DateFormat = resultInfo.DateFormat;
                info.FileNameDelimiter = resultInfo.FileNameDelimiter;
                info.BoxNoPaddingEnable = resultInfo.BoxNoPaddingEnable;
                info.BoxNoPaddingLength = resultInfo.BoxNoPaddingLength;
                info.FileReNameList = resultInfo.FileReNameList;
            }
            this.m_IsFolderRuleUpdate = true;
        }

        /// <summary>
        /// [Delete]押下アクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A rule still referenced by a relation or by the current setting is refused with a
            // message before any confirmation is asked.
            if (IsReNameListUsed())
            {
                MessageControl.OutPutMessage(msg.GetMessage("33", 2));
                return;
            }
            // The rule is removed only on a Yes answer. Afterwards the grid refocuses row 0, or no
            // row when no Folder rule of this type is left.
            DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("33", 3));
            if (result == DialogResult.Yes)
            {
                this.m_ReNameSettingList.Remove(GetReNameListById((string)this.dgvResisteredRule.SelectedRows[0].Cells[2].Value));
                if (RenameUtil.GetReNameSettingListCount(this.m_ReNameSettingList,
                                                         EnumRenameTarget.Folder,
                                                         renameType) != 0)
                {
                    UpdateRegisteredRule(0);
                }
                else
                {
                    UpdateRegisteredRule(-1);
                }
                this.m_IsFolderRuleUpdate = true;
            }
        }

        /// <summary>
        /// A rule is in use when a relation whose ReNameFileID belongs to a FileName-target rule of
        /// this type names the selected rule, either as ReNameIDFolder or inside
        /// RenameIDFolderList, or when it is the rule currently set in this dialog.
        /// </summary>
        private bool IsReNameListUsed()
        {
            // Only FileName-target rules of the same type are considered. For each one, the
            // relations whose ReNameFileID equals its ID are checked against the selected folder
            // rule.
            foreach (ReNameList info in this.m_ReNameSettingList)
            {
                if (info.ReNameType == (int)renameType && info.ReNameTarget == (int)EnumRenameTarget.FileName)
                {
                    foreach (RenameRelation relation in this.m_RenameRelationList)
                    {
                        if(relation.ReNameFileID == info.ID)
                        {
                            // The selected folder rule is looked up again for each matching
                            // relation. It is expected to exist, since its ID came from the grid,
                            // which is built from the same list.
                            ReNameList folder = GetReNameListById((string)this.dgvResisteredRule.SelectedRows[0].Cells[2].Value);
                            if (relation.ReNameIDFolder == folder.ID)
                            {
                                return true;
                            }
                            else
                            {
                                foreach(string id in relation.RenameIDFolderList)
                                {
                                    if (id == folder.ID)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The rule currently set in this dialog is in use too, also when no file rule of this
            // type exists yet.
            if (!string.IsNullOrEmpty(this.setRenameId))
            {
                ReNameList folder = GetReNameListById((string)this.dgvResisteredRule.SelectedRows[0].Cells[2].Value);
                if (this.setRenameId == folder.ID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// [Register]押下アクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            //エラーチェック
            if (CheckError())
            {
                return;
            }

            // Setting DialogResult before Close lets FormClosing see OK and write setRenameId into
            // the relation.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// [Cancel]押下アクション
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With Cancel, FormClosing leaves the relation untouched. Rule list changes made
            // through New, Edit or Delete stay in the caller's list.
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// 登録したルールデータグリッドビューの選択行変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvResisteredRule_SelectionChanged(object sender, EventArgs e)
        {
            // If a rebuild or a click leaves the current row without a selected row, that row is
            // selected again. This keeps SelectedRows[0] valid for the detail panel and the button
            // handlers.
            if(this.dgvResisteredRule.SelectedRows.Count == 0 
                && this.dgvResisteredRule.CurrentRow != null)
            {
                this.dgvResisteredRule.CurrentRow.Selected = true;
            }
            if (this.dgvResisteredRule.SelectedRows.Count != 0)
            {
                UpdateRegisteredRuleDetail();
            }
        }

        /// <summary>
        /// 登録したルールデータグリッドビューのセルダブルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvResisteredRule_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header opens nothing. For
            // a real row it behaves like Edit.
            if (e.RowIndex > -1)
            {
                frmFolderRulePart dlg = new frmFolderRulePart(GetReNameListById((string)this.dgvResisteredRule.SelectedRows[0].Cells[2].Value), 
                    this.m_ReNameSettingList, 
                    renameType);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    afterNewEdit(dlg.GetInfo());
                    // As in Edit, the index is read before the rebuild, which keeps the edited
                    // rule focused.
                    UpdateRegisteredRule(this.dgvResisteredRule.SelectedRows[0].Index);
                    if (!string.IsNullOrEmpty(setRenameId))
                    {
                        if (setRenameId == dlg.GetInfo().ID)
                        {
                            this.txtFolderRuleName.Text = dlg.GetInfo().ReName;
                        }
                    }
                }
                dlg.Dispose();
            }
        }

        /// <summary>
        /// This is the only place the relation is changed, and only when the result is OK. A null
        /// setRenameId is written as is.
        /// </summary>
        private void frmFolderRule_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                this.m_RenameRelation.ReNameIDFolder = this.setRenameId;
            }
        }

        #endregion Event Handlers

        #region Check
        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckError()
        {
            // Clears any earlier error highlight first, so a passing check leaves the box in its
            // normal colour.
            txtFolderRuleName.BackColor = Color.Empty;
            // Returns true when there is an error. A name made only of spaces counts as empty, so
            // a rule must have been set before Register can close the form.
            if (string.IsNullOrEmpty(this.txtFolderRuleName.Text.Trim()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("33", 1));
                txtFolderRuleName.Focus();
                txtFolderRuleName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }
            return false;
        }
        #endregion

        #region Designer method
        /// <summary>
        /// Releases the designer component container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The detail controls are read-only displays: text boxes are ReadOnly, the check box has
        /// AutoCheck off and the item list has SelectionMode None. The grid allows a single
        /// full-row selection and its columns cannot be sorted, so grid row order always follows
        /// list order.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new Button();
            btnRegister = new Button();
            grbRegisteredRuleDetail = new GroupBox();
            lblMaxNum = new Label();
            txtMaxNum = new TextBox();
            chkIsAvailable = new CheckBox();
            lblAnyString1 = new Label();
            lblDelimiter = new Label();
            lblDateFormat = new Label();
            lblBox0Padding = new Label();
            txtAnyString1 = new TextBox();
            txtDelimiter = new TextBox();
            txtDateFormat = new TextBox();
            clbFolderItemList = new CheckedListBox();
            lblFolderItemList = new Label();
            dgvResisteredRule = new DataGridView();
            lscFolderRuleName = new DataGridViewTextBoxColumn();
            lscFolderNameSample = new DataGridViewTextBoxColumn();
            lscFolderRuleId = new DataGridViewTextBoxColumn();
            lblRegisteredRule = new Label();
            btnDelete = new Button();
            btnEdit = new Button();
            btnNew = new Button();
            txtFolderRuleName = new TextBox();
            lblFolderRuleName = new Label();
            btnSet = new Button();
            btnRelease = new Button();
            grbRegisteredRuleDetail.SuspendLayout();
            ((ISupportInitialize)(dgvResisteredRule)).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(384, 485);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(76, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnRegister
            // 
            btnRegister.Location = new System.Drawing.Point(303, 485);
            btnRegister.Name = "btnRegister";
            btnRegister.Size = new System.Drawing.Size(75, 23);
            btnRegister.TabIndex = 7;
            btnRegister.Text = "Register";
            btnRegister.UseVisualStyleBackColor = true;
            btnRegister.Click += new EventHandler(btnRegister_Click);
            // 
            // grbRegisteredRuleDetail
            // 
            grbRegisteredRuleDetail.Controls.Add(lblMaxNum);
            grbRegisteredRuleDetail.Controls.Add(txtMaxNum);
            grbRegisteredRuleDetail.Controls.Add(chkIsAvailable);
            grbRegisteredRuleDetail.Controls.Add(lblAnyString1);
            grbRegisteredRuleDetail.Controls.Add(lblDelimiter);
            grbRegisteredRuleDetail.Controls.Add(lblDateFormat);
            grbRegisteredRuleDetail.Controls.Add(lblBox0Padding);
            grbRegisteredRuleDetail.Controls.Add(txtAnyString1);
            grbRegisteredRuleDetail.Controls.Add(txtDelimiter);
            grbRegisteredRuleDetail.Controls.Add(txtDateFormat);
            grbRegisteredRuleDetail.Controls.Add(clbFolderItemList);
            grbRegisteredRuleDetail.Controls.Add(lblFolderItemList);
            grbRegisteredRuleDetail.Controls.Add(dgvResisteredRule);
            grbRegisteredRuleDetail.Controls.Add(lblRegisteredRule);
            grbRegisteredRuleDetail.Controls.Add(btnDelete);
            grbRegisteredRuleDetail.Controls.Add(btnEdit);
            grbRegisteredRuleDetail.Controls.Add(btnNew);
            grbRegisteredRuleDetail.Location = new System.Drawing.Point(12, 66);
            grbRegisteredRuleDetail.Name = "grbRegisteredRuleDetail";
            grbRegisteredRuleDetail.Size = new System.Drawing.Size(448, 413);
            grbRegisteredRuleDetail.TabIndex = 3;
            grbRegisteredRuleDetail.TabStop = false;
            grbRegisteredRuleDetail.Text = "RegisteredRuleDetail";
            // 
            // lblMaxNum
            // 
            lblMaxNum.AutoSize = true;
            lblMaxNum.Location = new System.Drawing.Point(327, 305);
            lblMaxNum.Name = "lblMaxNum";
            lblMaxNum.Size = new System.Drawing.Size(49, 12);
            lblMaxNum.TabIndex = 0;
            lblMaxNum.Text = "MaxNum";
            // 
            // txtMaxNum
            // 
            txtMaxNum.Location = new System.Drawing.Point(392, 302);
            txtMaxNum.Name = "txtMaxNum";
            txtMaxNum.ReadOnly = true;
            txtMaxNum.Size = new System.Drawing.Size(40, 19);
            txtMaxNum.TabIndex = 0;
            txtMaxNum.TabStop = false;
            txtMaxNum.TextAlign = HorizontalAlignment.Right;
            // 
            // chkIsAvailable
            // 
            chkIsAvailable.AutoCheck = false;
            chkIsAvailable.AutoSize = true;
            chkIsAvailable.Location = new System.Drawing.Point(273, 304);
            chkIsAvailable.Name = "chkIsAvailable";
            chkIsAvailable.Size = new System.Drawing.Size(80, 16);
            chkIsAvailable.TabIndex = 0;
            chkIsAvailable.TabStop = false;
            chkIsAvailable.Text = "IsAvailable";
            chkIsAvailable.UseVisualStyleBackColor = true;
            // 
            // lblAnyString1
            // 
            lblAnyString1.AutoSize = true;
            lblAnyString1.Location = new System.Drawing.Point(158, 280);
            lblAnyString1.Name = "lblAnyString1";
            lblAnyString1.Size = new System.Drawing.Size(61, 12);
            lblAnyString1.TabIndex = 0;
            lblAnyString1.Text = "AnyString1";
            // 
            // lblDelimiter
            // 
            lblDelimiter.AutoSize = true;
            lblDelimiter.Location = new System.Drawing.Point(158, 255);
            lblDelimiter.Name = "lblDelimiter";
            lblDelimiter.Size = new System.Drawing.Size(51, 12);
            lblDelimiter.TabIndex = 0;
            lblDelimiter.Text = "Delimiter";
            // 
            // lblDateFormat
            // 
            lblDateFormat.AutoSize = true;
            lblDateFormat.Location = new System.Drawing.Point(158, 230);
            lblDateFormat.Name = "lblDateFormat";
            lblDateFormat.Size = new System.Drawing.Size(65, 12);
            lblDateFormat.TabIndex = 0;
            lblDateFormat.Text = "DateFormat";
            // 
            // lblBox0Padding
            // 
            lblBox0Padding.AutoSize = true;
            lblBox0Padding.Location = new System.Drawing.Point(158, 307);
            lblBox0Padding.Name = "lblBox0Padding";
            lblBox0Padding.Size = new System.Drawing.Size(71, 12);
            lblBox0Padding.TabIndex = 0;
            lblBox0Padding.Text = "Box0Padding";
            // 
            // txtAnyString1
            // 
            txtAnyString1.Location = new System.Drawing.Point(273, 277);
            txtAnyString1.Name = "txtAnyString1";
            txtAnyString1.ReadOnly = true;
            txtAnyString1.Size = new System.Drawing.Size(169, 19);
            txtAnyString1.TabIndex = 0;
            txtAnyString1.TabStop = false;
            // 
            // txtDelimiter
            // 
            txtDelimiter.Location = new System.Drawing.Point(273, 252);
            txtDelimiter.Name = "txtDelimiter";
            txtDelimiter.ReadOnly = true;
            txtDelimiter.Size = new System.Drawing.Size(169, 19);
            txtDelimiter.TabIndex = 0;
            txtDelimiter.TabStop = false;
            // 
            // txtDateFormat
            // 
            txtDateFormat.Location = new System.Drawing.Point(273, 227);
            txtDateFormat.Name = "txtDateFormat";
            txtDateFormat.ReadOnly = true;
            txtDateFormat.Size = new System.Drawing.Size(169, 19);
            txtDateFormat.TabIndex = 0;
            txtDateFormat.TabStop = false;
            // 
            // clbFolderItemList
            // 
            clbFolderItemList.FormattingEnabled = true;
            clbFolderItemList.Location = new System.Drawing.Point(8, 227);
            clbFolderItemList.Name = "clbFolderItemList";
            clbFolderItemList.SelectionMode = SelectionMode.None;
            clbFolderItemList.Size = new System.Drawing.Size(144, 172);
            clbFolderItemList.TabIndex = 0;
            clbFolderItemList.TabStop = false;
            // 
            // lblFolderItemList
            // 
            lblFolderItemList.AutoSize = true;
            lblFolderItemList.Location = new System.Drawing.Point(6, 212);
            lblFolderItemList.Name = "lblFolderItemList";
            lblFolderItemList.Size = new System.Drawing.Size(78, 12);
            lblFolderItemList.TabIndex = 0;
            lblFolderItemList.Text = "FolderItemList";
            // 
            // dgvResisteredRule
            // 
            dgvResisteredRule.AllowUserToAddRows = false;
            dgvResisteredRule.AllowUserToDeleteRows = false;
            dgvResisteredRule.AllowUserToResizeRows = false;
            dgvResisteredRule.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            dgvResisteredRule.BackgroundColor = System.Drawing.SystemColors.Window;
            dgvResisteredRule.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvResisteredRule.Columns.AddRange(new DataGridViewColumn[] {
            lscFolderRuleName,
            lscFolderNameSample,
            lscFolderRuleId});
            dgvResisteredRule.Location = new System.Drawing.Point(6, 59);
            dgvResisteredRule.MultiSelect = false;
            dgvResisteredRule.Name = "dgvResisteredRule";
            dgvResisteredRule.ReadOnly = true;
            dgvResisteredRule.RowHeadersVisible = false;
            dgvResisteredRule.RowTemplate.Height = 21;
            dgvResisteredRule.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvResisteredRule.Size = new System.Drawing.Size(436, 150);
            dgvResisteredRule.StandardTab = true;
            dgvResisteredRule.TabIndex = 7;
            dgvResisteredRule.CellDoubleClick += new DataGridViewCellEventHandler(dgvResisteredRule_CellDoubleClick);
            dgvResisteredRule.SelectionChanged += new EventHandler(dgvResisteredRule_SelectionChanged);
            // 
            // lscFolderRuleName
            // 
            lscFolderRuleName.FillWeight = 145F;
            lscFolderRuleName.HeaderText = "FolderRuleName";
            lscFolderRuleName.Name = "lscFolderRuleName";
            lscFolderRuleName.ReadOnly = true;
            lscFolderRuleName.SortMode = DataGridViewColumnSortMode.NotSortable;
            lscFolderRuleName.Width = 150;
            // 
            // lscFolderNameSample
            // 
            lscFolderNameSample.HeaderText = "FolderNameSample";
            lscFolderNameSample.Name = "lscFolderNameSample";
            lscFolderNameSample.ReadOnly = true;
            lscFolderNameSample.SortMode = DataGridViewColumnSortMode.NotSortable;
            lscFolderNameSample.Width = 283;
            // 
            // lscFolderRuleId
            // 
            lscFolderRuleId.HeaderText = "FolderRuleId";
            lscFolderRuleId.Name = "lscFolderRuleId";
            lscFolderRuleId.ReadOnly = true;
            lscFolderRuleId.Visible = false;
            // 
            // lblRegisteredRule
            // 
            lblRegisteredRule.AutoSize = true;
            lblRegisteredRule.Location = new System.Drawing.Point(6, 44);
            lblRegisteredRule.Name = "lblRegisteredRule";
            lblRegisteredRule.Size = new System.Drawing.Size(83, 12);
            lblRegisteredRule.TabIndex = 0;
            lblRegisteredRule.Text = "RegisteredRule";
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(184, 18);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(83, 23);
            btnDelete.TabIndex = 6;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(95, 18);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(83, 23);
            btnEdit.TabIndex = 5;
            btnEdit.Text = "Edit";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            // 
            // btnNew
            // 
            btnNew.Location = new System.Drawing.Point(6, 18);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(83, 23);
            btnNew.TabIndex = 4;
            btnNew.Text = "New";
            btnNew.UseVisualStyleBackColor = true;
            btnNew.Click += new EventHandler(btnNew_Click);
            // 
            // txtFolderRuleName
            // 
            txtFolderRuleName.Location = new System.Drawing.Point(140, 12);
            txtFolderRuleName.Name = "txtFolderRuleName";
            txtFolderRuleName.ReadOnly = true;
            txtFolderRuleName.Size = new System.Drawing.Size(263, 19);
            txtFolderRuleName.TabIndex = 0;
            txtFolderRuleName.TabStop = false;
            // 
            // lblFolderRuleName
            // 
            lblFolderRuleName.AutoSize = true;
            lblFolderRuleName.Location = new System.Drawing.Point(12, 15);
            lblFolderRuleName.Name = "lblFolderRuleName";
            lblFolderRuleName.Size = new System.Drawing.Size(89, 12);
            lblFolderRuleName.TabIndex = 0;
            lblFolderRuleName.Text = "FolderRuleName";
            // 
            // btnSet
            // 
            btnSet.Location = new System.Drawing.Point(160, 37);
            btnSet.Name = "btnSet";
            btnSet.Size = new System.Drawing.Size(75, 23);
            btnSet.TabIndex = 1;
            btnSet.Text = "Set";
            btnSet.UseVisualStyleBackColor = true;
            btnSet.Click += new EventHandler(btnSet_Click);
            // 
            // btnRelease
            // 
            btnRelease.Location = new System.Drawing.Point(241, 37);
            btnRelease.Name = "btnRelease";
            btnRelease.Size = new System.Drawing.Size(75, 23);
            btnRelease.TabIndex = 2;
            btnRelease.Text = "Release";
            btnRelease.UseVisualStyleBackColor = true;
            btnRelease.Click += new EventHandler(btnRelease_Click);
            // 
            // frmFolderRule
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(472, 520);
            Controls.Add(btnRelease);
            Controls.Add(btnSet);
            Controls.Add(lblFolderRuleName);
            Controls.Add(txtFolderRuleName);
            Controls.Add(grbRegisteredRuleDetail);
            Controls.Add(btnRegister);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFolderRule";
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmFolderRule";
            FormClosing += new FormClosingEventHandler(frmFolderRule_FormClosing);
            grbRegisteredRuleDetail.ResumeLayout(false);
            grbRegisteredRuleDetail.PerformLayout();
            ((ISupportInitialize)(dgvResisteredRule)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
