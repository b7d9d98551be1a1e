/*
 * Edits the settings for "other" target folders as a four-step wizard: Folder, Rename, Sort and
 * Notice. The constructor fills this form's own data-access objects from the shared singleton and
 * hands their lists to the list control and the four register controls. Edits then reach the form
 * as events from those controls. Each handler updates the selected folders, redraws the list with
 * the same rows selected, re-checks the step gates and sets m_isUpdateSettings. The gates are
 * chained, so a later step opens only when every earlier gate passes. Save writes all four groups
 * to a temporary folder and restarts the service only if every write succeeds, and closing the
 * form asks about unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.FaxSender;
using SortManagerSetting.UserControls.Detail;
using SortManagerSetting.UserControls.List;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;
using SortManagerSetting.Forms.Main;
using System.Resources;


namespace SortManagerSetting.Forms.Other
{
    public partial class frmOther : Form
    {
        /// <summary>
        /// The step currently shown. Folder, Rename, Sort and Notice go in that order.
        /// </summary>
        private EnumDisplayTypeOther type;
        /// <summary>
        /// Marks unsaved edits. Every edit handler sets it, and only a successful Save from
        /// btnSave_Click clears it. frmOther_FormClosing asks about saving only while it is true.
        /// </summary>
        private bool m_isUpdateSettings = false;

        /// <summary>
        /// This form's working copies of the settings. The gates, the CanDelete checks and Save
        /// read from these objects and never from the singleton's objects.
        /// </summary>
        private PanelControlDataAccess panelAccess = new PanelControlDataAccess();
        private SortDataAccess sortAccess = new SortDataAccess();
        private NoticeDataAccess noticeAccess = new NoticeDataAccess();
        private FaxSenderDataAccess faxSenderAccess = new FaxSenderDataAccess(); 

        /// <summary>
        /// Static initializers run once, before the class is first used, so every instance of the
        /// form shares these two references taken from the singleton.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Order matters here: the designer controls are created first, then the settings are
        /// loaded, then each control receives its lists, and the change flag is cleared last.
        /// </summary>
        public frmOther()
        {
            // Creates every control used below, so it has to come before any of the setters.
            this.InitializeComponent();

            // Takes the window icon from the project resources instead of the designer.
            this.Icon = global::SortManagerSetting.Properties.Resources.start;


            // Must run before the setters below, which read panelAccess, sortAccess and
            // noticeAccess. These are this form's own objects, filled from the singleton's
            // settings through DeepCopy.
            CopyDataAccess();

            // リストの情報
            this.userControlTargetFolderList1.SetOtherFileList(sortAccess.OtherSortSetting.OtherFileList);
            // The list control gets the rename, sort and notice lists as well as the folders. The
            // gate helpers it exposes (IsAnyRenameRuleSet, IsEverySortInfoSet, IsAnyNoticeInfoSet)
            // are called on this control.
            this.userControlTargetFolderList1.SetRenameList(sortAccess.ReNameSetting.ReNameSettingList);
            // Same SortList reference that is later handed to userControlSortRegister1.
            this.userControlTargetFolderList1.SetSortList(sortAccess.SortSetting.SortList);
            // Same NoticeList reference that is later handed to userControlNoticeRegister1.
            this.userControlTargetFolderList1.SetNoticeList(noticeAccess.NoticeSetting.NoticeList);

            // 詳細情報
            this.userControlTargetFolderRegister1.SetOtherFileList(sortAccess.OtherSortSetting.OtherFileList);
            // The detail pane also needs the MFP list from the panel settings, which come from
            // this form's PanelSetting copy.
            this.userControlTargetFolderRegister1.SetMFPInfoList(panelAccess.PanelSetting.MFPList);

            // リネーム設定の情報
            this.userControlRenameRuleRegister1.SetRenameList(sortAccess.ReNameSetting.ReNameSettingList);
            // The relation list is passed alongside the rules. RenameRuleAddEvent and
            // UpdateRenameRuleEvent later deliver a relation whose folder-rename fields are copied
            // onto folders.
            this.userControlRenameRuleRegister1.SetRenameRelationList(sortAccess.ReNameSetting.RenameRelationList);
            // Seeds the rename check box from the stored flag. Save copies the box back into
            // IsRenameEnable, so the stored value and the box agree after a save.
            this.userControlRenameRuleRegister1.chkEnabled.Checked = sortAccess.OtherSortSetting.IsRenameEnable;

            // ソート設定の情報
            this.userControlSortRegister1.SetSortList(sortAccess.SortSetting.SortList);

            // 通知設定の情報
            this.userControlNoticeRegister1.SetNoticeInfoList(noticeAccess.NoticeSetting.NoticeList);
            // Groups are passed alongside the notice entries.
            this.userControlNoticeRegister1.SetNoticeGroupList(noticeAccess.NoticeSetting.NoticeGroupList);
            // Seeds the notice check box the same way, and Save writes it back into
            // IsNoticeEnable.
            this.userControlNoticeRegister1.chkEnabled.Checked = sortAccess.OtherSortSetting.IsNoticeEnable;

            // Cleared after all the seeding above, so a freshly opened form counts as unchanged
            // whatever the setters triggered.
            m_isUpdateSettings = false;
        }

        /// <summary>
        /// Besides the lists the form edits, this also fills the scan, box, FAX TSI, FAX transfer
        /// and panel settings. The CanDelete checks search those to decide whether a rule is still
        /// in use.
        /// </summary>
        private void CopyDataAccess()
        {
            // Each line takes one setting object from the singleton's data-access object, passes
            // it through DeepCopy and casts the result back to its type. A result of any other
            // type makes the cast throw InvalidCastException.
            this.panelAccess.PanelSetting = (PanelSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting);
            this.sortAccess.ScanSortSetting = (ScanSortSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);
            this.sortAccess.BoxSortSetting = (BoxSortSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);
            this.sortAccess.OtherSortSetting = (OtherSortSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);
            this.sortAccess.FAXTSISortSetting = (FAXTSISortSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);
            this.sortAccess.FAXTransferSortSetting = (FAXTransferSortSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting);
            // ReNameSetting and SortSetting provide the lists that the rename and sort controls
            // edit.
            this.sortAccess.ReNameSetting = (ReNameSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);
            this.sortAccess.SortSetting = (SortSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);
            // NoticeSetting lives on a separate data-access object, so Save writes it through
            // noticeAccess rather than sortAccess.
            this.noticeAccess.NoticeSetting = (NoticeSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);
            this.faxSenderAccess.FAXSenderSetting = (FAXSenderSetting)SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().DeepCopy(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.FAXSenderSetting);
        }

        /// <summary>
        /// 文言表示
        /// </summary>
        private void InitStrings()
        {
            //リソースから文字列を取得する
            this.Text = rm.GetString("STR43_FRM_1");//画面名1

            // Every text comes from rm by key. GetString returns null for a key that is missing.
            this.lblSortPC.Text = rm.GetString("STR43_LBL_1");//フォーム上ラベル

            // The register controls show their captions on labels this form sets directly. Each
            // control's own InitStrings below sets the rest of its texts.
            this.userControlRenameRuleRegister1.lblCaption.Text = rm.GetString("STR44_LBL_1");
            this.userControlSortRegister1.lblCaption.Text = rm.GetString("STR45_LBL_1");
            this.userControlNoticeRegister1.lblCaption.Text = rm.GetString("STR46_LBL_1");

            // Button texts are set here because the designer texts are placeholders.
            this.btnClose.Text = rm.GetString("STR43_BTN_1");//終了
            this.btnNext.Text = rm.GetString("STR43_BTN_5");//次へ＞
            this.btnBack.Text = rm.GetString("STR44_BTN_6");//＜戻る
            this.btnSave.Text = rm.GetString("STR46_BTN_6");//保存

            // The step radio buttons double as the wizard's step indicator.
            this.rdbTargetFolder.Text = rm.GetString("STR43_RDB_1");//TargetFolder
            this.rdbRenameSetting.Text = rm.GetString("STR43_RDB_2");//RenameSetting
            this.rdbSortSetting.Text = rm.GetString("STR43_RDB_3");//SortSetting
            this.rdbNoticeSetting.Text = rm.GetString("STR43_RDB_4");//NoticeSetting

            // Hands string setup to each child control, so the whole window is localized in one
            // call.
            this.userControlTargetFolderList1.InitStrings();
            this.userControlTargetFolderRegister1.InitStrings();
            this.userControlRenameRuleRegister1.InitStrings();
            this.userControlSortRegister1.InitStrings();
            this.userControlNoticeRegister1.InitStrings();
        }

        /// <summary>
        /// 画面表示を更新します。
        /// </summary>
        /// <param name="displayType">表示する設定機能フォルダ</param>
        private void RefreshForm(EnumDisplayTypeOther displayType)
        {
            // type is stored first; btnNext_Click and btnBack_Click step from it.
            type = displayType;

            // Recomputed on every step change because edits on any step can change the gates.
            ChangeRadioButtonEnabled();

            // Folder
            if (type == EnumDisplayTypeOther.Folder)
            {
                // Each branch tells the list control which step is showing and makes exactly one
                // register control visible. The list and the detail pane share the left and right
                // panes of splitContainer1.
                this.userControlTargetFolderList1.RefreshControl(EnumDisplayTypeOther.Folder);
                // Only on the Folder step is the folder detail register visible, which lets
                // folders be added or removed.
                this.userControlTargetFolderRegister1.Visible = true;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;

                // The first step has no Back and no Save; Next is the only way forward.
                this.btnNext.Visible = true;
                this.btnBack.Visible = false;
                // Save appears only on the Notice step.
                this.btnSave.Visible = false;

                this.rdbTargetFolder.Checked = true;
                // Next opens only when at least one folder exists.
                this.btnNext.Enabled = IsNextButtonEnabledOnTargetFolder();
            }
            // Rename
            else if (type == EnumDisplayTypeOther.Rename)
            {
                // From here on the list control shows the rename view of the same folders.
                this.userControlTargetFolderList1.RefreshControl(EnumDisplayTypeOther.Rename);
                this.userControlTargetFolderRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = true;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;

                this.btnNext.Visible = true;
                // Next is disabled first and then set from the gate on the next line.
                this.btnNext.Enabled = false;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;

                this.rdbRenameSetting.Checked = true;
                // Next depends on the rename check box and on whether any folder has a rule.
                this.btnNext.Enabled = IsNextButtonEnabledOnRename();
            }
            // Sort
            else if (type == EnumDisplayTypeOther.Sort)
            {
                // The sort view of the folder list.
                this.userControlTargetFolderList1.RefreshControl(EnumDisplayTypeOther.Sort);
                this.userControlTargetFolderRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = true;
                this.userControlNoticeRegister1.Visible = false;

                this.btnNext.Visible = true;
                // Disabled first, then set from the Sort gate below.
                this.btnNext.Enabled = false;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;

                this.rdbSortSetting.Checked = true;
                // Next here needs every folder to have a sort entry, not just one.
                this.btnNext.Enabled = IsNextButtonEnabledOnSort();
            }
            // Notice
            else if (type == EnumDisplayTypeOther.Notice)
            {
                // Notice is the final step, so Next is hidden and Save takes its place.
                this.userControlTargetFolderList1.RefreshControl(EnumDisplayTypeOther.Notice);
                this.userControlTargetFolderRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = true;

                // Hiding Next leaves btnNext_Click without a branch for Notice, which matches it.
                this.btnNext.Visible = false;
                this.btnBack.Visible = true;
                this.btnSave.Visible = true;
                // Save starts disabled and is enabled only by the gate below.
                this.btnSave.Enabled = false;

                this.rdbNoticeSetting.Checked = true;
                // Save needs all earlier gates plus the notice rule.
                this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();
            }
        }

        /// <summary>
        /// RadioButtonのEnabledを変更します。
        /// </summary>
        private void ChangeRadioButtonEnabled()
        {
            // RenameRuleの設定が可能か
            this.rdbRenameSetting.Enabled = IsNextButtonEnabledOnTargetFolder();

            // SortInfoの設定が可能か
            this.rdbSortSetting.Enabled = (IsNextButtonEnabledOnTargetFolder() && IsNextButtonEnabledOnRename());

            // NoticeInfoの設定が可能か
            this.rdbNoticeSetting.Enabled = (IsNextButtonEnabledOnTargetFolder() &&
                                            IsNextButtonEnabledOnRename() &&
                                            IsNextButtonEnabledOnSort());
        }

        /// <summary>
        /// 「次へ (ボタン)」がクリック可能かどうか返却します。
        /// </summary>
        private bool IsNextButtonEnabledOnTargetFolder()
        {
            // フォルダの設定数0
            if (this.userControlTargetFolderList1.GetOtherFileList() == null ||
                 this.userControlTargetFolderList1.GetOtherFileList().Count == 0)
            {
                // Example: a null list or a list with 0 folders returns false, which also keeps
                // every later gate closed.
                return false;
            }

            // One registered folder is enough for this gate.
            return true;
        }

        /// <summary>
        /// 「次へ (ボタン)」がクリック可能かどうか返却します。
        /// </summary>
        private bool IsNextButtonEnabledOnRename()
        {
            // フォルダの設定数0
            if (IsNextButtonEnabledOnTargetFolder() == false)
            {
                // Each gate repeats the earlier ones, so calling one gate checks the whole chain
                // before it.
                return false;
            }

            // リネーム設定を行わない場合
            if (this.userControlRenameRuleRegister1.chkEnabled.Checked == false)
            {
                // With renaming turned off, the Rename step always passes once there is at least
                // one folder.
                return true;
            }

            // 一つでも設定済みならば
            if (this.userControlTargetFolderList1.IsAnyRenameRuleSet())
            {
                // With renaming on, a single folder with a rule is enough. Example: 3 folders, 1
                // with a rule, gives true.
                return true;
            }

            // Example: renaming on, 2 folders, neither with a rule, gives false, so Sort and
            // Notice stay locked.
            return false;
        }

        /// <summary>
        /// 「次へ (ボタン)」がクリック可能かどうか返却します。
        /// </summary>
        private bool IsNextButtonEnabledOnSort()
        {
            // フォルダの設定数0
            if (IsNextButtonEnabledOnTargetFolder() == false ||
                IsNextButtonEnabledOnRename() == false)
            {
                // Either earlier gate failing closes Sort.
                return false;
            }

            // 全フォルダのソート情報設定済み
            if (this.userControlTargetFolderList1.IsEverySortInfoSet())
            {
                // Unlike rename and notice, sort needs full coverage. Example: 3 folders, 2 with a
                // sort entry, gives false.
                return true;
            }
            
            // Reached when at least one folder still has no sort entry.
            return false;
        }

        /// <summary>
        /// 「保存 (ボタン)」がクリック可能かどうか返却します。
        /// </summary>
        private bool IsSaveButtonEnabledOnNotice()
        {
            // フォルダの設定数0
            if (IsNextButtonEnabledOnTargetFolder() == false ||
                IsNextButtonEnabledOnRename() == false ||
                IsNextButtonEnabledOnSort() == false)
            {
                // All three earlier gates are checked again, so Save cannot open while an earlier
                // step is incomplete.
                return false;
            }

            // 通知情報設定を行わない場合
            if (this.userControlNoticeRegister1.chkEnabled.Checked == false)
            {
                // With notices turned off, Save opens as soon as the earlier gates pass.
                return true;
            }

            // 一つでも通知情報設定済みならば
            if (this.userControlTargetFolderList1.IsAnyNoticeInfoSet())
            {
                // With notices on, one folder with a notice entry is enough.
                return true;
            }

            // Notices are on but no folder has one.
            return false;
        }

        /// <summary>
        /// 登録処理を行います。
        /// </summary>
        private bool Save()
        {
            // The check boxes are copied into OtherSortSetting before the temporary save, so they
            // are written together with the folder list.
            this.sortAccess.OtherSortSetting.IsRenameEnable = this.userControlRenameRuleRegister1.chkEnabled.Checked;
            // Both flags are taken from the check boxes at save time, not from the values loaded
            // in the constructor.
            this.sortAccess.OtherSortSetting.IsNoticeEnable = this.userControlNoticeRegister1.chkEnabled.Checked;
            // Passes true when at least one folder is registered. Example: an empty list passes
            // false.
            this.sortAccess.UpdateOtherSortFuncion(this.sortAccess.OtherSortSetting.OtherFileList.Count != 0);

            //保存用Temporaryフォルダの作成
            InternalDataControlSingleton.GetInstance().CreateTemporaryFolder();

            // ファイルを一時保存
            bool isSaveSucceeded1 = sortAccess.OtherFileDataSaveForTemporaryFolder();
            // Each save runs even if an earlier one failed, because each is its own statement. The
            // service restarts only when all four report success.
            bool isSaveSucceeded2 = sortAccess.RenameDataSaveForTemporaryFolder();
            // Sort and rename data are written through sortAccess; notice data goes through
            // noticeAccess.
            bool isSaveSucceeded3 = sortAccess.SortDataSaveForTemporaryFolder();
            // Example: if the rename write returns false, the sort and notice writes still run,
            // the service is not restarted and Save returns false.
            bool isSaveSucceeded4 = noticeAccess.NoticeSettingDataSaveForTemporaryFolder();

            // The service is restarted only when all four writes succeeded.
            if (isSaveSucceeded1 && isSaveSucceeded2 && isSaveSucceeded3 && isSaveSucceeded4)
            {
                // サービスを再起動させる
                ServiceUtil.ServiceRestartEvent(this);
            }

            // Recomputes the same four-way AND. Callers use it to decide whether to clear the
            // change flag or to cancel closing.
            return (isSaveSucceeded1 && isSaveSucceeded2 && isSaveSucceeded3 && isSaveSucceeded4);
        }

        /// <summary>
        /// Runs after the constructor, once the window is about to be shown. It fixes the layout,
        /// shows the first step, selects a row and sets the texts.
        /// </summary>
        private void frmOther_Load(object sender, EventArgs e)
        {
            // Labels and picture boxes here have a transparent BackColor, which in Windows Forms
            // paints the parent's background. Re-parenting them onto pbxBackground makes the
            // header image show through. pbxBackground sits at (0,0), so their locations stay the
            // same.
            this.rdbTargetFolder.Parent = this.pbxBackground;
            // The same re-parenting applies to the title label and the images on the header.
            this.lblSortPC.Parent = this.pbxBackground;
            this.pbxSortPC.Parent = this.pbxBackground;
            this.rdbRenameSetting.Parent = this.pbxBackground;
            this.rdbSortSetting.Parent = this.pbxBackground;
            this.rdbNoticeSetting.Parent = this.pbxBackground;
            // The close button sits on the header too, so it is moved onto the background image as
            // well.
            this.btnClose.Parent = this.pbxBackground;
            this.pbxEMail.Parent = this.pbxBackground;
            // The notice images are re-parented like the other header items.
            this.pbxNoticePC.Parent = this.pbxBackground;

            // Keeps the folder list pane at least 150 pixels wide when the splitter is dragged.
            this.splitContainer1.Panel1MinSize = 150;

            // Lays out the Folder step before the first row is selected below, so the detail pane
            // is already visible.
            this.RefreshForm(EnumDisplayTypeOther.Folder);

            // 対象フォルダのリストが存在する場合は先頭の行を選択したとする。
            if (this.sortAccess.OtherSortSetting.OtherFileList.Count != 0)
            {
                // Example: with 4 folders, index 0 is selected, so the first folder's details are
                // shown at once.
                List<int> list = new List<int>();
                list.Add(0);
                // The list control takes a list of row indexes to select.
                this.userControlTargetFolderList1.RefreshTargetFolderList(list);
            }
            // リストが存在しない場合はnullを設定する。
            else
            {
                // Null means no row is selected, which is what an empty folder list needs.
                this.userControlTargetFolderList1.RefreshTargetFolderList(null);
            }

            // Runs last, so resource strings replace the designer's placeholder texts on every
            // control.
            this.InitStrings();
        }

        /// <summary>
        /// Runs for the close button and for any other close. It only prompts when
        /// m_isUpdateSettings is true; otherwise the form just closes.
        /// </summary>
        private void frmOther_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 登録ボタンを押さず終了しようとした場合は、確認メッセージを表示する
            if (m_isUpdateSettings == true)
            {
                //以下の場合に、終了時に保存するか確認する
                if ((this.sortAccess.OtherSortSetting.OtherFileList.Count == 0 || IsSaveButtonEnabledOnNotice() == true) && ((frmMain)this.Owner).IsLicenseAvaliable())
                {
                    // This prompt is used when there are no folders or every gate passes, and the
                    // owner's IsLicenseAvaliable returns true. Owner has to be a frmMain for the
                    // cast. Example: 2 folders, one without a sort entry, falls to the other
                    // prompt even with a license.
                    DialogResult dialogResult = MessageControl.OutPutMessage(msg.GetMessage("43", 2)); //終了時に保存確認メッセージ（設定完了）

                    // Yes saves; if saving fails, the close is cancelled so the edits are not
                    // lost. No closes without saving, and Cancel keeps the form open.
                    if (dialogResult == DialogResult.Yes)
                    {
                        // 登録処理
                        if (Save() == false)
                        {
                            // Message 43/4 reports the failed save before the close is stopped.
                            MessageControl.OutPutMessage(msg.GetMessage("43", 4));
                            // Cancelling keeps the form open with the unsaved edits still in
                            // place.
                            e.Cancel = true;
                        }
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        // Cancel on the complete-settings prompt keeps the form open.
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Used when the settings are incomplete or the license check returns false, so
                    // saving is not offered.
                    DialogResult dialogResult = MessageControl.OutPutMessage(msg.GetMessage("43", 3)); //終了時に保存確認メッセージ（設定未完了）
                    // For incomplete settings Yes means close and discard, so the branch is empty.
                    // No cancels the close.
                    if (dialogResult == DialogResult.Yes)
                    {
                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        // Here No is the answer that keeps the form open; nothing is saved on
                        // either answer.
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Next always moves one step forward from the stored type. It has no Notice branch because
        /// Next is hidden there.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Relies on type having been set by the last RefreshForm call.
            if (type == EnumDisplayTypeOther.Folder)
            {
                // RefreshForm also updates the buttons and radios for the new step.
                RefreshForm(EnumDisplayTypeOther.Rename);
            }
            else if (type == EnumDisplayTypeOther.Rename)
            {
                RefreshForm(EnumDisplayTypeOther.Sort);
            }
            else if (type == EnumDisplayTypeOther.Sort)
            {
                RefreshForm(EnumDisplayTypeOther.Notice);
            }
        }

        /// <summary>
        /// Back moves one step back. It has no Folder branch because Back is hidden on the first
        /// step.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The mirror of btnNext_Click.
            if (type == EnumDisplayTypeOther.Rename)
            {
                RefreshForm(EnumDisplayTypeOther.Folder);
            }
            else if (type == EnumDisplayTypeOther.Sort)
            {
                RefreshForm(EnumDisplayTypeOther.Rename);
            }
            else if (type == EnumDisplayTypeOther.Notice)
            {
                RefreshForm(EnumDisplayTypeOther.Sort);
            }
        }

        /// <summary>
        /// Save is visible only on the Notice step and enabled only while
        /// IsSaveButtonEnabledOnNotice passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Without license attestation the click does nothing; no message is shown.
            if (((frmMain)this.Owner).IsLicenseAttested() == false)
            {
                // Uses IsLicenseAttested, not the IsLicenseAvaliable check used when closing.
                return;
            }

            // Message 46/3 asks for confirmation first; any answer other than Yes leaves
            // everything unchanged.
            DialogResult dialogResult = MessageControl.OutPutMessage(msg.GetMessage("46", 3));

            if (dialogResult == DialogResult.Yes)
            {
                // A successful save clears the change flag, so closing afterwards does not prompt.
                if (Save())
                {
                    // The flag stays set when Save fails, so closing will still ask about unsaved
                    // changes.
                    m_isUpdateSettings = false;
                }
                else
                {
                    // Message 46/4 reports the failure; the edits and the flag are kept.
                    MessageControl.OutPutMessage(msg.GetMessage("46", 4));
                }
                // The return ends the handler after the Yes branch; nothing else runs after it.
                return;
            }
        }

        /// <summary>
        /// Closing goes through frmOther_FormClosing, so the unsaved-changes prompt still applies.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which may cancel it.
            Close();
        }

        /// <summary>
        /// Clicking a step radio jumps straight to that step. A radio disabled by
        /// ChangeRadioButtonEnabled cannot be clicked, so this is how the gates guard direct jumps.
        /// </summary>
        private void rdbTargetFolder_Click(object sender, EventArgs e)
        {
            // RefreshForm also sets Checked, which fires the CheckedChanged highlighting below.
            RefreshForm(EnumDisplayTypeOther.Folder);
        }

        /// <summary>
        /// Reachable only while the Folder gate passes.
        /// </summary>
        private void rdbRenameSetting_Click(object sender, EventArgs e)
        {
            RefreshForm(EnumDisplayTypeOther.Rename);
        }

        /// <summary>
        /// Reachable only while the Folder and Rename gates pass.
        /// </summary>
        private void rdbSortSetting_Click(object sender, EventArgs e)
        {
            RefreshForm(EnumDisplayTypeOther.Sort);
        }

        /// <summary>
        /// Reachable only while all three earlier gates pass.
        /// </summary>
        private void rdbNoticeSetting_Click(object sender, EventArgs e)
        {
            RefreshForm(EnumDisplayTypeOther.Notice);
        }

        /// <summary>
        /// The four CheckedChanged handlers work the same way: the checked step's button gets the
        /// setting colour, and an unchecked one goes back to the default look.
        /// </summary>
        private void rdbTargetFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbTargetFolder.Checked)
            {
                // The highlight colour comes from ConstDefinitions and is shared by all four step
                // buttons.
                this.rdbTargetFolder.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                // Going back to Color.Empty with visual-style colours restores the system look.
                // Only the current step's button keeps the highlight colour.
                this.rdbTargetFolder.BackColor = Color.Empty;
                // Setting UseVisualStyleBackColor after clearing BackColor lets the theme draw the
                // background again.
                this.rdbTargetFolder.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Same pattern for the Rename step.
        /// </summary>
        private void rdbRenameSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbRenameSetting.Checked)
            {
                this.rdbRenameSetting.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbRenameSetting.BackColor = Color.Empty;
                this.rdbRenameSetting.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Same pattern for the Sort step.
        /// </summary>
        private void rdbSortSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSortSetting.Checked)
            {
                this.rdbSortSetting.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbSortSetting.BackColor = Color.Empty;
                this.rdbSortSetting.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Same pattern for the Notice step.
        /// </summary>
        private void rdbNoticeSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoticeSetting.Checked)
            {
                this.rdbNoticeSetting.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbNoticeSetting.BackColor = Color.Empty;
                this.rdbNoticeSetting.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Raised by the list control when the folder selection changes. It keeps the detail pane
        /// in step with the list.
        /// </summary>
        private void userControlTargetFolderList1_FolderSelectEvent(object sender, EventArgs e)
        {
            // Only the first selected row drives the detail pane. The event needs at least one
            // selected row, as index 0 is read directly.
            this.userControlTargetFolderRegister1.SetSelectedIndex(this.userControlTargetFolderList1.GetSelectedRowCollection()[0].Index);
            // SetSelectedIndex has to come first, because RefreshDetail draws the folder at that
            // index.
            this.userControlTargetFolderRegister1.RefreshDetail();
        }

        /// <summary>
        /// Raised by the detail pane after folders are added, changed or removed. It carries the
        /// new list and the index to select.
        /// </summary>
        private void userControlTargetFolderRegister1_OtherFileListUpdateEvent(object sender, OtherFileListEventArgs e)
        {
            // The list control takes the new folder list before it is redrawn.
            this.userControlTargetFolderList1.SetOtherFileList(e.OtherFileList);

            // Built only for the branch that selects a row.
            List<int> indexs = new List<int>();
            // -1 means no folder to select, so the list is refreshed with nothing selected.
            if (e.Index == -1)
            {
                // マイナス値(エラー値)が来たら数値をnullにする
                this.userControlTargetFolderList1.RefreshTargetFolderList(null);
            }
            else
            {
                // Example: e.Index 2 selects the third row after the redraw.
                indexs.Add(e.Index);
                // Selection is applied before RefreshDetail so the detail shows the same folder.
                this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            }

            // Redraws the detail after the list so both show the same folder.
            this.userControlTargetFolderRegister1.RefreshDetail();
            // Adding or removing folders changes every gate, so the whole step view is rebuilt.
            RefreshForm(EnumDisplayTypeOther.Folder);

            // Set last, after the view is rebuilt.
            m_isUpdateSettings = true;
        }

        /// <summary>
        /// Applies the rule to every selected folder. Folders already using this rule ID keep their
        /// current folder-rename fields.
        /// </summary>
        private void userControlRenameRuleRegister1_RenameRuleAddEvent(object sender, RenameRuleAddEventArgs e)
        {
            // 選択したフォルダに反映
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Reads the folder for each selected row index from the list control.
                OtherFileinfo otherFileinfo = this.userControlTargetFolderList1.GetSelectedOtherFileinfo(row.Index);

                // Example: with three selected rows and one already on rule R1, adding R1 changes
                // only the other two.
                if (otherFileinfo.ReNameIDFile != e.RenameRule.ID)
                {
                    // The file rule ID and the folder-rename fields from the relation are set
                    // together, so a folder always carries the relation that belongs to its rule.
                    otherFileinfo.ReNameIDFile = e.RenameRule.ID;
                    otherFileinfo.IsReNameFolder = e.Relation.IsReNameFolder;
                    otherFileinfo.ReNameIDFolder = e.Relation.ReNameIDFolder;
                    otherFileinfo.ReNameIDFolderList = e.Relation.RenameIDFolderList2;

                    // The list control stores the changed folder.
                    this.userControlTargetFolderList1.UpdateOtherFileinfo(otherFileinfo);
                }
            }

            // Rows are read again after updating so the same rows stay selected when the list is
            // redrawn.
            List<int> indexs = new List<int>();
            
            // 選択したフォルダの位置を維持する。
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Indexes are read from the current selection after the updates.
                indexs.Add(row.Index);
            }

            // Redraws with the same rows selected.
            this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            // Adding a rule can satisfy the "at least one folder has a rule" gate, so Next and the
            // radios are re-evaluated.
            this.btnNext.Enabled = IsNextButtonEnabledOnRename();

            // The radios are re-evaluated too, because Sort and Notice depend on the Rename gate.
            ChangeRadioButtonEnabled();

            // Set after the folders and the view are updated.
            m_isUpdateSettings = true;
        }

        private void userControlRenameRuleRegister1_RenameRuleUndoEvent(object sender, EventArgs e)
        {
            // 選択したフォルダに反映
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Same per-row lookup as in the add handler.
                OtherFileinfo otherFileinfo = this.userControlTargetFolderList1.GetSelectedOtherFileinfo(row.Index);

                // Folders without a rule are left as they are. The others go back to the no-rule
                // state: empty IDs, IsReNameFolder true and an empty folder list.
                if (string.IsNullOrEmpty(otherFileinfo.ReNameIDFile) == false)
                {
                    // init
                    otherFileinfo.ReNameIDFile = "";
                    // These are the same no-rule values the undo uses for every folder with a
                    // rule.
                    otherFileinfo.IsReNameFolder = true;
                    otherFileinfo.ReNameIDFolder = "";
                    otherFileinfo.ReNameIDFolderList = new List<string>();

                    // Only folders that changed are sent back to the list control.
                    this.userControlTargetFolderList1.UpdateOtherFileinfo(otherFileinfo);
                }
            }

            // Same selection-keeping step as the add handler.
            List<int> indexs = new List<int>();

            // 選択したフォルダの位置を維持する。
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                indexs.Add(row.Index);
            }

            this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            // Undoing can leave no folder with a rule, which closes the Rename gate again while
            // renaming is enabled.
            this.btnNext.Enabled = IsNextButtonEnabledOnRename();

            // A closed Rename gate also disables the Sort and Notice radios.
            ChangeRadioButtonEnabled();

            // Even an undo on folders with no rule marks the form as changed.
            m_isUpdateSettings = true;
        }

        /// <summary>
        /// Raised when a rename rule is created or edited. The list control takes the new rule list
        /// first so rule names are current.
        /// </summary>
        private void userControlRenameRuleRegister1_UpdateRenameRuleEvent(object sender, UpdateRenameRuleEventArgs e)
        {
            // リネーム情報を更新
            this.userControlTargetFolderList1.SetRenameList(e.RenameRuleList);

            // リネーム情報と紐付いているフォルダ情報を更新
            if (e.OriginalRenameRule != null)
            {
                // Holds the last folder that matched the old rule ID, or null when none matched.
                OtherFileinfo originalOtherFileinfo = null;

                // Every folder linked to the edited rule's old ID takes the new folder-rename
                // settings.
                foreach (OtherFileinfo otherFile in this.userControlTargetFolderList1.GetOtherFileList())
                {
                    // Matching is by the rule's ID before the edit, so folders keep their link to
                    // the edited rule.
                    if (otherFile.ReNameIDFile == e.OriginalRenameRule.ID)
                    {
                        otherFile.IsReNameFolder = e.RenameRelation.IsReNameFolder;
                        otherFile.ReNameIDFolder = e.RenameRelation.ReNameIDFolder;
                        otherFile.ReNameIDFolderList = e.RenameRelation.RenameIDFolderList2;
                        // Each match is changed on the object from the list itself; only the last
                        // one is kept here.
                        originalOtherFileinfo = otherFile;
                    }
                }

                // Receives the last matching folder; the earlier matches were already changed on
                // the list's own objects.
                this.userControlTargetFolderList1.UpdateOtherFileinfo(originalOtherFileinfo);
            }

            List<int> indexs = new List<int>();

            // 選択したフォルダの位置を維持する。
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                indexs.Add(row.Index);
            }
            // Redraws with the current selection kept.
            this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);

            // Marked as changed whether or not any folder was linked.
            m_isUpdateSettings = true;
        }

        /// <summary>
        /// A rename rule cannot be deleted while any registered folder in this form's settings uses
        /// its ID. A null list allows deletion.
        /// </summary>
        private bool userControlRenameRuleRegister1_CanDeleteRenameRule(object sender, RenameRuleDeleteEventArgs e)
        {
            // SelectOtherFileListinfo is called twice: once for the null check and once for the
            // loop.
            if (sortAccess.SelectOtherFileListinfo() != null)
            {
                // Reads from this form's working settings, so folders added or removed since
                // opening count.
                foreach (OtherFileinfo info in sortAccess.SelectOtherFileListinfo())
                {
                    if (info.ReNameIDFile == e.RenameRule.ID)
                    {
                        // Example: folders using rule IDs R1 and R2 block deleting R2.
                        return false;
                    }
                }
            }

            // No folder uses the ID, so the register control may delete it.
            return true;
        }

        /// <summary>
        /// Raised when the rename check box is toggled; the check value itself is not used here.
        /// </summary>
        private void userControlRenameRuleRegister1_ChangedCheckValied(object sender, bool check)
        {
            // Toggling renaming on or off changes the Rename gate and every later one.
            this.btnNext.Enabled = IsNextButtonEnabledOnRename();

            // Sort and Notice radios follow the Rename gate.
            ChangeRadioButtonEnabled();

            // Toggling the box counts as an unsaved change.
            m_isUpdateSettings = true;
        }

        private void userControlSortRegister1_SortInfoAddEvent(object sender, SortInfoAddEventArgs e)
        {
            // 選択したフォルダに反映
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Same per-row lookup as in the rename handlers.
                OtherFileinfo otherFileinfo = this.userControlTargetFolderList1.GetSelectedOtherFileinfo(row.Index);

                // Only folders on a different sort entry are updated.
                if (otherFileinfo.SortInfoID != e.SortInfo.ID)
                {
                    otherFileinfo.SortInfoID = e.SortInfo.ID;

                    // The list control stores the new sort ID for the folder.
                    this.userControlTargetFolderList1.UpdateOtherFileinfo(otherFileinfo);
                }
            }

            List<int> indexs = new List<int>();

            // 選択したフォルダの位置を維持する。
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Keeps the same rows selected after the redraw.
                indexs.Add(row.Index);
            }

            // Redraws first, so the gate below reads the updated folders.
            this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            // Sort needs every folder covered, so one unsorted folder disables Next again.
            this.btnNext.Enabled = IsNextButtonEnabledOnSort();

            // The Sort gate also decides whether the Notice radio is enabled.
            ChangeRadioButtonEnabled();

            // Marked as changed after the view is refreshed.
            m_isUpdateSettings = true;
        }

        private void userControlSortRegister1_SortInfoUndoEvent(object sender, EventArgs e)
        {
            // 選択したフォルダに反映
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Same per-row lookup.
                OtherFileinfo otherFileinfo = this.userControlTargetFolderList1.GetSelectedOtherFileinfo(row.Index);

                // 空の場合は反映を行わない。
                if (string.IsNullOrEmpty(otherFileinfo.SortInfoID) == false)
                {
                    // init
                    otherFileinfo.SortInfoID = "";
                    // An empty SortInfoID is the no-sort state, which IsEverySortInfoSet
                    // presumably treats as missing.
                    this.userControlTargetFolderList1.UpdateOtherFileinfo(otherFileinfo);
                }
            }

            // Same selection-keeping step.
            List<int> indexs = new List<int>();

            // 選択したフォルダの位置を維持する。
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                indexs.Add(row.Index);
            }

            this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            // Removing a sort entry from any folder closes the Sort gate.
            this.btnNext.Enabled = IsNextButtonEnabledOnSort();

            // This can also disable the Notice radio.
            ChangeRadioButtonEnabled();

            // Marked as changed even if no folder had a sort entry.
            m_isUpdateSettings = true;
        }

        /// <summary>
        /// Raised when a sort entry is created or edited; the list control takes the updated sort
        /// list.
        /// </summary>
        private void userControlSortRegister1_UpdateSortInfoEvent(object sender, UpdateSortInfoEventArgs e)
        {
            // ソート情報を更新
            this.userControlTargetFolderList1.SetSortList(e.SortInfoList);
            
            // The selection is restored only when an existing sort entry was edited, and then only
            // for the first selected row.
            if (e.OriginalSortInfo != null)
            {
                // row選択を維持する。
                List<int> indexs = new List<int>();
                // Example: with rows 1 and 3 selected, only the row at SelectedRows[0] is kept
                // after the redraw.
                if (this.userControlTargetFolderList1.dgvTargetFolderList.SelectedRows.Count > 0)
                {
                    // SelectedRows[0] is read only after the count check above.
                    indexs.Add(this.userControlTargetFolderList1.dgvTargetFolderList.SelectedRows[0].Index);
                }
                // An empty list still redraws, with nothing selected.
                this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            }

            // Always marked as changed, even for a newly created entry.
            m_isUpdateSettings = true;
        }

        /// <summary>
        /// A sort entry is in use if any panel button, scan, folder, box, FAX TSI or FAX transfer
        /// entry refers to its ID. All are read from this form's copies. Lists that are null are
        /// skipped.
        /// </summary>
        private bool userControlSortRegister1_CanDeleteSortInfo(object sender, SortInfoDeleteEventArgs e)
        {
            // SelectUseButton is called twice, for the null check and for the loop. The panel
            // buttons are checked first and the FAX transfer entries last.
            if (panelAccess.SelectUseButton() != null)
            {
                foreach (UseButton button in panelAccess.SelectUseButton())
                {
                    // Returns at the first match found.
                    if (button.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // ScanSortSetting comes from CopyDataAccess, so this form's scan copy is searched.
            if (sortAccess.ScanSortSetting.ScanSortList != null)
            {
                foreach (ScanSortInfo info in sortAccess.ScanSortSetting.ScanSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // The folders edited in this form are checked like any other user of the ID.
            if (sortAccess.OtherSortSetting.OtherFileList != null)
            {
                foreach (OtherFileinfo otherInfo in sortAccess.OtherSortSetting.OtherFileList)
                {
                    if (otherInfo.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // Box entries are searched the same way.
            if (sortAccess.BoxSortSetting.BoxSortList != null)
            {
                foreach (BoxSortInfo boxInfo in sortAccess.BoxSortSetting.BoxSortList)
                {
                    if (boxInfo.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // FAX TSI entries are searched the same way.
            if (sortAccess.FAXTSISortSetting.FAXTSISortList != null)
            {
                foreach (FAXTSISortInfo faxTSIInfo in sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    if (faxTSIInfo.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // FAX transfer entries are the last group searched.
            if (sortAccess.FAXTransferSortSetting.FAXTransferSortList != null)
            {
                foreach (FAXTransferSortInfo faxTransferInfo in sortAccess.FAXTransferSortSetting.FAXTransferSortList)
                {
                    if (faxTransferInfo.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }

            // No group uses the ID, so deletion is allowed.
            return true;
        }

        /// <summary>
        /// Same pattern as the sort add handler, but it writes NoticeInfoID and re-checks only
        /// Save.
        /// </summary>
        private void userControlNoticeRegister1_NoticeInfoAddEvent(object sender, NoticeInfoAddEventArgs e)
        {
            // 選択したフォルダに反映
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Same per-row lookup.
                OtherFileinfo otherFileinfo = this.userControlTargetFolderList1.GetSelectedOtherFileinfo(row.Index);

                // Compares by NoticeInfoID; folders already on this notice are skipped.
                if (otherFileinfo.NoticeInfoID != e.NoticeInfo.NoticeInfoID)
                {
                    otherFileinfo.NoticeInfoID = e.NoticeInfo.NoticeInfoID;

                    // The list control stores the changed folder.
                    this.userControlTargetFolderList1.UpdateOtherFileinfo(otherFileinfo);
                }
            }

            List<int> indexs = new List<int>();

            // 選択したフォルダの位置を維持する。
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Keeps the same rows selected after the redraw.
                indexs.Add(row.Index);
            }

            // Redraws first, so the Save gate reads the updated folders.
            this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            // Notice is the last step, so only Save is re-evaluated, not Next or the radios.
            this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();

            // Marked as changed after the view is refreshed.
            m_isUpdateSettings = true;
        }

        /// <summary>
        /// Resets the selected folders to no notice and then re-checks Save.
        /// </summary>
        private void userControlNoticeRegister1_NoticeInfoUndoEvent(object sender, EventArgs e)
        {
            // 選択したフォルダに反映
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                // Same per-row lookup.
                OtherFileinfo otherFileinfo = this.userControlTargetFolderList1.GetSelectedOtherFileinfo(row.Index);

                // "NOTICE_NON" is the no-notice value here, unlike the empty string used for
                // rename and sort IDs. Folders already at it are left alone.
                if (otherFileinfo.NoticeInfoID != "NOTICE_NON")
                {
                    // init
                    otherFileinfo.NoticeInfoID = "NOTICE_NON";
                    // Only folders that changed are sent back.
                    this.userControlTargetFolderList1.UpdateOtherFileinfo(otherFileinfo);
                }
            }

            // Same selection-keeping step.
            List<int> indexs = new List<int>();

            // 選択したフォルダの位置を維持する。
            foreach (DataGridViewRow row in this.userControlTargetFolderList1.GetSelectedRowCollection())
            {
                indexs.Add(row.Index);
            }

            this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            // With notices enabled, undoing the last notice closes the Save gate.
            this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();

            // Marked as changed even when nothing was reset.
            m_isUpdateSettings = true;
        }

        /// <summary>
        /// Same as the sort update handler, but for notice entries.
        /// </summary>
        private void userControlNoticeRegister1_UpdateNoticeInfoEvent(object sender, UpdateNoticeInfoEventArgs e)
        {
            // The list control takes the updated notice list first.
            this.userControlTargetFolderList1.SetNoticeList(e.NoticeInfoList);

            // The selection is restored only when an existing notice entry was edited.
            if (e.OriginalNoticeInfo != null)
            {
                // row選択を維持する。
                List<int> indexs = new List<int>();
                // Only the first selected row is kept.
                if (this.userControlTargetFolderList1.dgvTargetFolderList.SelectedRows.Count > 0)
                {
                    indexs.Add(this.userControlTargetFolderList1.dgvTargetFolderList.SelectedRows[0].Index);
                }
                // Redraws with that row selected, or with none if nothing was selected.
                this.userControlTargetFolderList1.RefreshTargetFolderList(indexs);
            }

            // Always marked as changed.
            m_isUpdateSettings = true;
        }

        /// <summary>
        /// Same check for notices. Scan entries are searched through each entry's own NoticeList.
        /// </summary>
        private bool userControlNoticeRegister1_CanDeleteNoticeInfo(object sender, NoticeInfoDeleteEventArgs e)
        {
            // The same groups are checked in the same order as the sort check, but comparing
            // NoticeInfoID.
            if (panelAccess.SelectUseButton() != null)
            {
                foreach (UseButton button in panelAccess.SelectUseButton())
                {
                    // Returns at the first panel button that uses the notice.
                    if (button.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // A scan entry can hold several notices, so the whole list is searched.
            if (sortAccess.ScanSortSetting.ScanSortList != null)
            {
                foreach (ScanSortInfo info in sortAccess.ScanSortSetting.ScanSortList)
                {
                    // Each scan entry's NoticeList is iterated without a null check.
                    foreach (DRADEVIO.SortDataModels.Sort.NoticeInfo noticeInfo in info.NoticeList)
                    {
                        if (noticeInfo.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                        {
                            return false;
                        }
                    }
                }
            }

            // Folders edited in this form are checked as well.
            if (sortAccess.OtherSortSetting.OtherFileList != null)
            {
                foreach (OtherFileinfo otherInfo in sortAccess.OtherSortSetting.OtherFileList)
                {
                    if (otherInfo.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // Box entries are searched the same way.
            if (sortAccess.BoxSortSetting.BoxSortList != null)
            {
                foreach (BoxSortInfo boxInfo in sortAccess.BoxSortSetting.BoxSortList)
                {
                    if (boxInfo.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // FAX TSI entries are searched the same way.
            if (sortAccess.FAXTSISortSetting.FAXTSISortList != null)
            {
                foreach (FAXTSISortInfo faxTSIInfo in sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    if (faxTSIInfo.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // FAX transfer entries are the last group searched.
            if (sortAccess.FAXTransferSortSetting.FAXTransferSortList != null)
            {
                foreach (FAXTransferSortInfo faxTransferInfo in sortAccess.FAXTransferSortSetting.FAXTransferSortList)
                {
                    if (faxTransferInfo.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }

            // No group uses the notice, so it may be deleted.
            return true;
        }

        /// <summary>
        /// Raised when the notice check box is toggled; the check value itself is not used here.
        /// </summary>
        private void userControlNoticeRegister1_ChangedCheckValied(object sender, bool check)
        {
            // Toggling notices on or off can change the Save gate alone.
            this.btnSave.Enabled = IsSaveButtonEnabledOnNotice();

            // Toggling the box counts as an unsaved change.
            m_isUpdateSettings = true;
        }    		
    }
}
