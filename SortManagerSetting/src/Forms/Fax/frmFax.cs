/*
 * Runs a four-step FAX transfer settings dialog. The steps are MFP registration, rename, sort and
 * notice, and they are shown one at a time in the right pane of the split container, while the
 * left pane shows either the MFP list or the shared address list. The constructor deep-copies the
 * settings from the singleton into form-local data-access objects, and edits change only these
 * working copies until Save writes them to a temporary folder. Save then restarts the service only
 * when every write succeeds and a restart was requested. Selecting an MFP reloads the per-MFP
 * parts, sort and notice settings from the singleton and passes the fresh lists to every user
 * control. The type field holds the current step: RefreshForm sets it, and the IsNext/IsSave
 * checks gate both the step buttons and which step radio buttons can be reached. Two flags,
 * m_isUpdateSettings and m_isUpdateMFPInfo, record pending changes and decide which prompt appears
 * when the form closes.
 */
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

using DRADEVIO.SortManagerApSetup.DataModels;
using SortManagerSetting.UserControls.List;
using DRADEVIO.CommonControl.Control;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Notice;

namespace SortManagerSetting.Forms.Fax
{
    /// <summary>
    /// FAX振分け設定画面
    /// </summary>
    public partial class frmFax : Form
    {
        #region フィールド

        /// <summary>
        /// パネル制御データアクセス
        /// </summary>
        private PanelControlDataAccess panelAccess = new PanelControlDataAccess();
        /// <summary>
        /// 振分けDBアクセス
        /// </summary>
        private DRADEVIO.SortDataControls.DataAccess.SortDataAccess sortAccess = new DRADEVIO.SortDataControls.DataAccess.SortDataAccess();
        /// <summary>
        /// 通知先 DBアクセス
        /// </summary>
        private NoticeDataAccess noticeAccess = new NoticeDataAccess();
        /// <summary>
        /// FAX送信元制御データアクセス
        /// </summary>
        private FaxSenderDataAccess faxSenderAccess = new FaxSenderDataAccess();
        /// <summary>
        /// MFP検索設定
        /// </summary>
        private MFPSearchSetting mfpSearchSetting = new MFPSearchSetting();
        /// <summary>
        /// Resources
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// DB Message
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// 表示区分
        /// </summary>
        private EnumDisplayTypeFAXTran type;
        /// <summary>
        /// 画面更新判定
        /// </summary>
        private bool m_isUpdateSettings;
        /// <summary>
        /// MFP情報の更新判定
        /// </summary>
        private bool m_isUpdateMFPInfo;

        #endregion フィールド


        #region コンストラクタ

        /// <summary>
        /// FAX振分け設定画面のコンストラクタ
        /// </summary>
        public frmFax()
        {
            // This must run first because every following line sets properties on controls that
            // InitializeComponent creates; the designer leaves their Type properties at the enum
            // default, and they are replaced with the Fax values here.
            this.InitializeComponent();
            // The MFP list and the MFP register control share one EnumCheckFolderType, and the
            // rename control gets the matching EnumRenameType, so all three work in their Fax
            // variant inside this form.
            this.userControlMFPList1.Type = EnumCheckFolderType.Fax;
            this.userControlMFPRegister1.Type = EnumCheckFolderType.Fax;
            this.userControlRenameRuleRegister1.Type = EnumRenameType.Fax;
            // Only the form icon comes from resources here; the captions are loaded later by
            // InitStrings during Load.
            this.Icon = Properties.Resources.start;

            // CopyDataAccess has to come before the Set calls below because those calls read
            // panelAccess, sortAccess and mfpSearchSetting; without it the controls would get the
            // freshly constructed data-access objects instead of the deep copies.
            this.CopyDataAccess();
            // The list control and the register control each receive the result of their own
            // GetMFPList call on the same working panel setting.
            this.userControlMFPList1.SetMFPInfoList(this.panelAccess.GetMFPList());
            this.userControlMFPRegister1.SetMFPInfoList(this.panelAccess.GetMFPList());
            // The register control gets two different search settings: the panel setting's
            // SearchSetting and the separate MFPSearchSetting copy that Save later writes through
            // the singleton.
            this.userControlMFPRegister1.SetSearchSetting(this.panelAccess.PanelSetting.SearchSetting);
            // mfpSearchSetting is the deep copy made in CopyDataAccess, which replaces the
            // instance created by the field initializer; Save later passes this same instance to
            // SearchSettingSave.
            this.userControlMFPRegister1.SetMFPSearchSetting(this.mfpSearchSetting);
            // The address list gets the FAX transfer sort list at construction and again on each
            // MFP selection, because each selection replaces sortAccess.FAXTransferSortSetting
            // with a new copy.
            this.userControlAddressList1.SetFaxTranSortInfoList(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList);
        }

        #endregion コンストラクタ


        #region メソッド

        /// <summary>
        /// Stringの設定を行う。
        /// </summary>
        private void InitStrings()
        {
            // 画面
            this.Text = rm.GetString("STR62_FRM_1");

            // ラベル
            this.lblSortingExpertPC.Text = rm.GetString("STR62_LBL_1");
            // The detail controls' caption labels are set directly through their lblCaption
            // fields, before the controls' own InitStrings calls below, so any caption those calls
            // assign would win.
            this.userControlRenameRuleRegister1.lblCaption.Text = rm.GetString("STR63_LBL_2");
            this.userControlSortRegister1.lblCaption.Text = rm.GetString("STR64_LBL_2");
            this.userControlNoticeRegister1.lblCaption.Text = rm.GetString("STR65_LBL_2");

            // ボタン
            this.btnClose.Text = rm.GetString("STR62_BTN_1");
            // btnNext and btnSave share the same location and size in Panel2; RefreshForm shows
            // Next on the first three steps and Save only on the Notice step, so only one is ever
            // visible.
            this.btnNext.Text = rm.GetString("STR62_BTN_9");
            this.btnBack.Text = rm.GetString("STR63_BTN_6");
            this.btnSave.Text = rm.GetString("STR65_BTN_6");

            // RadioButton
            this.rdbMPF.Text = rm.GetString("STR62_RDB_1");
            // The four step radio buttons get their captions here, after Load has moved them onto
            // pictureBox1.
            this.rdbRename.Text = rm.GetString("STR62_RDB_2");
            this.rdbSort.Text = rm.GetString("STR62_RDB_3");
            this.rdbNotice.Text = rm.GetString("STR62_RDB_4");

            //UserControl
            this.userControlMFPList1.InitStrings();
            // Each user control loads its own strings after the form's strings have been set.
            this.userControlAddressList1.InitStrings();
            this.userControlMFPRegister1.InitStrings();
            this.userControlRenameRuleRegister1.InitStrings();
            this.userControlSortRegister1.InitStrings();
            this.userControlNoticeRegister1.InitStrings();
            // The send-error-notice check box is made visible only here; Save copies its state
            // into the selected MFP's FAXTransferSetting.IsSendErrorNotice, and MFP selection sets
            // it back from that value.
            this.userControlNoticeRegister1.chkSendErrorNotice.Visible = true;
        }

        /// <summary>
        /// DBアクセスのデータをコピーして、作業用のデータアクセスに保管する。
        /// </summary>
        private void CopyDataAccess()
        {
            // パネル
            this.panelAccess.PanelSetting =
                (PanelSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting);

            // 振分け
            this.sortAccess.ReNameSetting =
                (ReNameSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);

            // Each copy is cast back with a direct cast, so a DeepCopy result of the wrong type
            // throws InvalidCastException at this point; the MFP search copy at the end of this
            // method uses as instead and would become null.
            this.sortAccess.ScanSortSetting =
                (ScanSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);

            // OtherSortSetting is only read in this form, by the delete checks for sort and notice
            // entries, but it still belongs to the working copy.
            this.sortAccess.OtherSortSetting =
                (OtherSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);

            // The box sort list is pruned by DeleteFreeSortInfo and extended by the MFP copy
            // handler, which adds one deep-copied entry per box of the original MFP.
            this.sortAccess.BoxSortSetting =
                (BoxSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);

            // The TSI sort list is pruned twice during Save: first by device existence, then by
            // whether the MFP still passes MFPInfoUtil.IsFaxTSI.
            this.sortAccess.FAXTSISortSetting =
                (FAXTSISortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);

            // During Save this list object is replaced by whatever the address list returns from
            // GetFaxTranSortInfoList, so the address list's list is what gets written.
            this.sortAccess.FAXTransferSortSetting =
                (FAXTransferSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting);

            // The SortSetting list is what the address list and the sort register control receive
            // on each MFP selection.
            this.sortAccess.SortSetting =
                (SortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);

            // 通知先
            this.noticeAccess.NoticeSetting =
                (NoticeSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);

            // FAX送信元
            this.faxSenderAccess.FAXSenderSetting =
                (DRADEVIO.SortDataModels.FaxSender.FAXSenderSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().FaxSenderDataAccess.FAXSenderSetting);

            // MFP検索設定
            this.mfpSearchSetting =
                InternalDataControlSingleton.GetInstance().DeepCopy(InternalDataControlSingleton.GetInstance().MFPSearchSetting)
                as MFPSearchSetting;
        }

        /// <summary>
        /// DBアクセスのデータをコピーして、作業用のデータアクセスに保管する。
        /// </summary>
        private void CopyDataAccessForMFPSelectionChanged()
        {
            // 保存済みのMFPごとの設定を取得
            Dictionary<string, FAXTransferSetting> faxTransferSettingDic = new Dictionary<string, FAXTransferSetting>();
            // All three maps are keyed by DeviceID, so Add throws ArgumentException if the
            // singleton's MFP list holds two entries with the same DeviceID.
            Dictionary<string, FAXTSISetting> faxTSISettingDic = new Dictionary<string, FAXTSISetting>();
            // Each map stores references to the singleton's own objects; the deep copy happens
            // only when a value is written onto a working MFP below.
            Dictionary<string, List<BOXInfo>> boxInfoListDic =
                new Dictionary<string, List<BOXInfo>>();

            // The source is the singleton's saved panel setting, not the working copy, so saved
            // per-MFP values overwrite any unsaved ones in this dialog.
            foreach (MFPInfo info in InternalDataControlSingleton.GetInstance().PanelControlDataAccess.PanelSetting.MFPList)
            {
                // The FAX transfer, TSI and box list values are stored even when null; the lookups
                // below decide how a null value is handled.
                faxTransferSettingDic.Add(info.DeviceID, info.FAXTransferSetting);
                faxTSISettingDic.Add(info.DeviceID, info.FAXTSISetting);
                boxInfoListDic.Add(info.DeviceID, info.BOXList);
            }
            //パネル制御を取得
            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList)
            {
                // A working MFP gets a FAX transfer setting only if its ID exists in the saved
                // list and the saved value is not null; otherwise it ends with null, which blocks
                // the Rename, Sort and Notice steps.
                if ((faxTransferSettingDic.ContainsKey(info.DeviceID)) && (faxTransferSettingDic[info.DeviceID] != null))
                {
                    // The deep copy keeps later edits in this dialog from changing the singleton's
                    // FAXTransferSetting object.
                    info.FAXTransferSetting =
                        InternalDataControlSingleton.GetInstance().DeepCopy(faxTransferSettingDic[info.DeviceID]) as FAXTransferSetting;
                }
                else
                {
                    // For example, an MFP that was added in this dialog and is not in the
                    // singleton yet has its FAX transfer setting reset to null here.
                    info.FAXTransferSetting = null;
                }
                // Unlike the FAX transfer check, this checks only for the key, not for a null
                // value; a missing ID gets a fresh FAXTSISetting instead of null.
                if (faxTSISettingDic.ContainsKey(info.DeviceID))
                {
                    info.FAXTSISetting =
                        InternalDataControlSingleton.GetInstance().DeepCopy(faxTSISettingDic[info.DeviceID]) as FAXTSISetting;
                }
                else
                {
                    // A missing device ID gives a new, default FAXTSISetting, never null.
                    info.FAXTSISetting = new FAXTSISetting();
                }
                // The box list follows the same key-only rule as TSI.
                if (boxInfoListDic.ContainsKey(info.DeviceID))
                {
                    // The stored box list is deep-copied so that box removals in the clear handler
                    // do not reach the saved list.
                    info.BOXList =
                        InternalDataControlSingleton.GetInstance().DeepCopy(boxInfoListDic[info.DeviceID]) as List<BOXInfo>;
                }
                else
                {
                    // A device ID that the singleton does not know gets an empty box list, so
                    // later loops over BOXList do not meet null.
                    info.BOXList = new List<BOXInfo>();
                }
            }

            //振分けを取得
            this.sortAccess.ReNameSetting =
                (ReNameSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting);

            // The whole sort setting group is reloaded, which replaces every working sort list
            // object, including the FAX transfer list the address list was given earlier; the
            // selection handler then passes the new lists to the controls again.
            this.sortAccess.ScanSortSetting =
                (ScanSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting);

            this.sortAccess.OtherSortSetting =
                (OtherSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.OtherSortSetting);

            this.sortAccess.BoxSortSetting =
                (BoxSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.BoxSortSetting);

            this.sortAccess.FAXTSISortSetting =
                (FAXTSISortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTSISortSetting);

            // Once this line runs, any list reference the address list still holds is no longer
            // sortAccess's list, which is why MfpSelectEvent calls SetFaxTranSortInfoList right
            // after this method.
            this.sortAccess.FAXTransferSortSetting =
                (FAXTransferSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.FAXTransferSortSetting);

            // Unlike CopyDataAccess, this leaves the working MFP list itself, faxSenderAccess and
            // mfpSearchSetting alone; only the per-MFP FAX, TSI and box parts, the sort settings
            // and the notice settings are reloaded, and entries for device IDs missing from the
            // working MFP list are then pruned.
            this.sortAccess.SortSetting =
                (SortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting);

            //通知先
            this.noticeAccess.NoticeSetting =
                (NoticeSetting)InternalDataControlSingleton.GetInstance().DeepCopy(
                InternalDataControlSingleton.GetInstance().NoticeDataAccess.NoticeSetting);

            // 存在しないMFPの振分け情報を削除する
            DeleteFreeSortInfo();
        }

        /// <summary>
        /// 表示モードに応じて、ボタンの表示モードを設定し、ユーザコントロールの表示を切り替える。
        /// </summary>
        /// <param name="displayType">表示モード</param>
        private void RefreshForm(EnumDisplayTypeFAXTran displayType)
        {
            //ボタンの活性化を行う
            this.ChangeRadioButtonEnabled();

            //MFP
            if (displayType == EnumDisplayTypeFAXTran.MFP)
            {
                // The MFP step is the only step that shows the MFP list in the left pane; the
                // other steps replace it with the address list.
                this.userControlMFPList1.Visible = true;
                this.userControlAddressList1.Visible = false;
                this.userControlMFPRegister1.Visible = true;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;
                // MFP is the first step, so Back is hidden and Next is the only navigation button.
                this.btnNext.Visible = true;
                this.btnBack.Visible = false;
                this.btnSave.Visible = false;
                // Setting Checked programmatically raises CheckedChanged, which only recolours the
                // button; it does not raise Click, so the checks in the rdb Click handlers do not
                // run again.
                this.rdbMPF.Checked = true;

                // Next is enabled only when an MFP is selected, is not a TSI MFP, and has a name,
                // an IP address and a model key other than -1.
                this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
            }
            //リネーム
            else if (displayType == EnumDisplayTypeFAXTran.Rename)
            {
                this.userControlMFPList1.Visible = false;
                this.userControlAddressList1.Visible = true;
                // The address list is refreshed with the current step type each time it is shown,
                // because one address list serves the Rename, Sort and Notice steps.
                this.userControlAddressList1.RefreshControl(EnumDisplayTypeFAXTran.Rename);
                this.userControlMFPRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = true;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = false;
                this.btnNext.Visible = true;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;
                // Checking rdbRename here also unchecks the other step radio buttons of the group,
                // since all four share pictureBox1 as parent after Load.
                this.rdbRename.Checked = true;

                // Next on the Rename step depends only on the rename check box and the address
                // list's rename rules, not on the MFP step.
                this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            }
            //振分け
            else if (displayType == EnumDisplayTypeFAXTran.Sort)
            {
                this.userControlMFPList1.Visible = false;
                this.userControlAddressList1.Visible = true;
                // The Sort step gets the same address list as Rename, refreshed with the Sort
                // type.
                this.userControlAddressList1.RefreshControl(EnumDisplayTypeFAXTran.Sort);
                this.userControlMFPRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = true;
                this.userControlNoticeRegister1.Visible = false;
                this.btnNext.Visible = true;
                this.btnBack.Visible = true;
                this.btnSave.Visible = false;
                this.rdbSort.Checked = true;

                // Moving on from Sort requires that the address list reports a default sort entry;
                // unlike Rename and Notice, no check box can bypass this.
                this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            }
            //通知
            else if (displayType == EnumDisplayTypeFAXTran.Notice)
            {
                this.userControlMFPList1.Visible = false;
                this.userControlAddressList1.Visible = true;
                this.userControlAddressList1.RefreshControl(EnumDisplayTypeFAXTran.Notice);
                this.userControlMFPRegister1.Visible = false;
                this.userControlRenameRuleRegister1.Visible = false;
                this.userControlSortRegister1.Visible = false;
                this.userControlNoticeRegister1.Visible = true;
                // Notice is the last step, so Next is hidden and Save takes its place at the same
                // spot.
                this.btnNext.Visible = false;
                this.btnBack.Visible = true;
                this.btnSave.Visible = true;
                // The value set here is overwritten two lines below, so the final Enabled state is
                // whatever IsSaveButtonEnabledOnNotice returns.
                this.btnSave.Enabled = false;
                this.rdbNotice.Checked = true;

                // Save is enabled when notice is switched off, or when the address list has at
                // least one notice entry set.
                this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            }

            // type is stored after the panes are switched; btnNext_Click and btnBack_Click read it
            // to pick the neighbouring step.
            this.type = displayType;
        }

        /// <summary>
        /// 次へボタンの有効化判定が済んだラジオボタンを設定する
        /// </summary>
        private void ChangeRadioButtonEnabled()
        {
            // Each step button is enabled only when every earlier step passes its check. For
            // example: MFP valid, rename unchecked and no default sort gives Rename and Sort
            // enabled and Notice disabled.
            this.rdbRename.Enabled = this.IsNextButtonEnabledOnMFP();
            // Sort needs the MFP check and the rename check to pass.
            this.rdbSort.Enabled = this.IsNextButtonEnabledOnMFP()
                && this.IsNextButtonEnabledOnRename();
            // Notice needs all three earlier checks; the notice check itself gates only the Save
            // button.
            this.rdbNotice.Enabled = this.IsNextButtonEnabledOnMFP()
                && this.IsNextButtonEnabledOnRename() && this.IsNextButtonEnabledOnSort();
        }

        /// <summary>
        /// MFP情報編集欄の次へボタンの有効/無効を判定する。
        /// </summary>
        /// <returns>有効に設定する場合はtrue、無効に設定する場合はfalse。</returns>
        private bool IsNextButtonEnabledOnMFP()
        {
            // The selection comes from the MFP list control; with no rows or no selected row the
            // result is null.
            MFPInfo info = this.userControlMFPList1.GetSelectedMFPInfo();

            if (info == null)
            {
                // With no selected MFP there is nothing to configure, so Next and every later step
                // button are disabled.
                return false;
            }
            // TSIは考慮外
            if (MFPInfoUtil.IsFaxTSI(info))
            {
                // A TSI-configured MFP never passes this check, so the Rename, Sort and Notice
                // steps stay unreachable for it.
                return false;
            }

            // MFP名、IPアドレスが入力されていて、機種が選択されていれば
            return (info != null)
                && (!string.IsNullOrEmpty(info.MFPName) && (!string.IsNullOrEmpty(info.IPAddress))
                && (info.MFPSpecKey != -1));
        }

        /// <summary>
        /// リネーム情報編集欄の次へボタンの有効/無効を判定する。
        /// </summary>
        /// <returns>有効に設定する場合はtrue、無効に設定する場合はfalse。</returns>
        private bool IsNextButtonEnabledOnRename()
        {
            // 有効にチェックがついていない場合は、無条件に全ての次へボタンを有効にする。
            if (this.userControlRenameRuleRegister1.chkEnabled.Checked == false)
            {
                // With rename switched off, the rename step counts as complete even when no rule
                // is set on any entry.
                return true;
            }
            // With rename switched on, at least one address-list entry must carry a rename rule.
            return this.userControlAddressList1.IsAnyRenameRuleSet();
        }

        /// <summary>
        /// 振分け情報編集欄の次へボタンの有効/無効を判定する。
        /// </summary>
        /// <returns>有効に設定する場合はtrue、無効に設定する場合はfalse。</returns>
        private bool IsNextButtonEnabledOnSort()
        {
            // This reads only the address list's own state; the check boxes of the detail controls
            // have no effect here.
            return this.userControlAddressList1.IsDefaultSortInfoSet();
        }

        /// <summary>
        /// 通知情報編集欄の保存ボタンの有効/無効を判定する。
        /// </summary>
        /// <returns>有効に設定する場合はtrue、無効に設定する場合はfalse。</returns>
        private bool IsSaveButtonEnabledOnNotice()
        {
            // 有効にチェックがついていない場合は、無条件に保存ボタンを有効にする。
            if (this.userControlNoticeRegister1.chkEnabled.Checked == false)
            {
                // With notice switched off, Save is allowed regardless of the address list.
                return true;
            }
            // With notice switched on, at least one address-list entry must have notice
            // information set.
            return this.userControlAddressList1.IsAnyNoticeInfoSet();
        }

        /// <summary>
        /// 選択中のMFPにFAX転送設定がないかどうか判定する
        /// </summary>
        /// <returns>FAX転送設定がない場合はtrue</returns>
        private bool IsPlainMFPOnly()
        {
            // An MFP must be selected here; CanSave calls this only after its own null check, and
            // reading FAXTransferSetting on a null selection would throw NullReferenceException.
            if (this.userControlMFPList1.GetSelectedMFPInfo().FAXTransferSetting != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// [更新][削除][ユーザ種別の切替]の各ボタンが押下できるかどうかチェックする。
        /// </summary>
        /// <returns>チェック結果</returns>
        private APMessage CanSave()
        {
            // CanSave returns null to allow the action and an APMessage to refuse it; the checks
            // run in order and the first one that fails decides the message.
            MFPInfo info = this.userControlMFPList1.GetSelectedMFPInfo();

            if (info == null)
            {
                // An empty list allows the action, since there is no half-configured MFP to
                // protect.
                return null; // 一覧上にレコードがない場合は更新・削除は可能
            }
            // A model key of -1 means the MFP has not been completed, and this check comes before
            // any step check.
            if (info.MFPSpecKey == -1)
            {
                // 実機情報が未設定(追加途中)の場合は更新・削除不可
                return msg.GetMessage("102", 27);
            }
            // An MFP without a FAX transfer setting has no rename, sort or notice data to
            // complete, so the action is allowed.
            if (this.IsPlainMFPOnly())
            {
                return null; // FAX転送設定がない場合は更新・削除はOK
            }
            // For example, a selected MFP with rename switched on but no rename rule in the
            // address list stops here.
            if (!this.IsNextButtonEnabledOnRename())
            {
                // MFP情報、リネームの保存が済んでいない場合は更新・削除不可
                return msg.GetMessage("102", 28);
            }
            // Execution only gets here when the rename check passed, so the sort check alone
            // decides this branch.
            if (this.IsNextButtonEnabledOnRename() && !this.IsNextButtonEnabledOnSort())
            {
                // リネームの保存以外、振分けの保存が済んでいない場合は更新・削除不可
                return msg.GetMessage("102", 29);
            }
            // Both earlier checks passed by this point, so only an incomplete notice step can
            // refuse the action here.
            if (this.IsNextButtonEnabledOnRename() && this.IsNextButtonEnabledOnSort() &&
                !this.IsSaveButtonEnabledOnNotice())
            {
                // MFP情報、リネーム、振分けの保存以外、通知の保存が済んでいない場合は更新・削除不可
                return msg.GetMessage("102", 30);
            }

            // Reached only when every step passes, so update, delete and user-type switching are
            // allowed.
            return null;
        }

        /// <summary>
        /// 存在しないMFPの振分け情報を削除する
        /// </summary>
        private void DeleteFreeSortInfo()
        {
            // The IDs come from the working MFP list, so an MFP removed in this dialog already
            // counts as missing even if it is not saved yet.
            List<string> mfpIDList = new List<string>();
            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList)
            {
                // Contains is a linear search, so each prune below costs the list length times the
                // number of MFPs.
                mfpIDList.Add(info.DeviceID);
            }

            // スキャン
            for (int i = 0; i < this.sortAccess.ScanSortSetting.ScanSortList.Count; i++)
            {
                // After RemoveAt the next element shifts into slot i, so i-- makes the loop check
                // that slot again. For example, in [A,X,Y,B] with X and Y missing: at i=1 X is
                // removed, i drops to 0 and rises to 1, and Y is then checked and removed.
                if (mfpIDList.Contains(this.sortAccess.ScanSortSetting.ScanSortList[i].DeviceID) == false)
                {
                    // Scan sort entries are pruned only by device existence; scan settings are not
                    // edited directly in this form.
                    this.sortAccess.ScanSortSetting.ScanSortList.RemoveAt(i);
                    i--;
                }
            }
            // BOX
            for (int i = 0; i < this.sortAccess.BoxSortSetting.BoxSortList.Count; i++)
            {
                // Box sort entries whose device is gone are dropped, whatever their BoxNo.
                if (mfpIDList.Contains(this.sortAccess.BoxSortSetting.BoxSortList[i].DeviceID) == false)
                {
                    this.sortAccess.BoxSortSetting.BoxSortList.RemoveAt(i);
                    i--;
                }
            }
            // FAX TSI
            for (int i = 0; i < this.sortAccess.FAXTSISortSetting.FAXTSISortList.Count; i++)
            {
                // This first TSI prune only checks device existence; the stricter TSI check comes
                // in DeleteIncompleteTSIandFAXSortInfo.
                if (mfpIDList.Contains(this.sortAccess.FAXTSISortSetting.FAXTSISortList[i].DeviceID) == false)
                {
                    this.sortAccess.FAXTSISortSetting.FAXTSISortList.RemoveAt(i);
                    i--;
                }
            }
            // FAX転送
            for (int i = 0; i < this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Count; i++)
            {
                // FAX transfer entries are pruned by device alone here, so entries for every
                // sender of a removed MFP go together.
                if (mfpIDList.Contains(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList[i].DeviceID)
                    == false)
                {
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// MFPを削除したら、矛盾する状態のFAXTransferSortSettingとFAXTSISortSettingを削除する
        /// </summary>
        private void DeleteIncompleteTSIandFAXSortInfo()
        {
            // This is stricter than DeleteFreeSortInfo: a TSI entry survives only if its MFP
            // exists and passes IsFaxTSI right now.
            List<string> mfpIDListWithTSI = new List<string>(); //TSIが設定されているMFP
            // A FAX transfer entry survives only if its MFP passes IsFaxTransfer; an MFP can
            // appear in both ID lists.
            List<string> mfpIDListWithFAXSender = new List<string>(); //FAX転送が設定されているMFP

            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList)
            {
                if (MFPInfoUtil.IsFaxTSI(info))
                {
                    // The decision is made entirely by MFPInfoUtil on the working MFP, so clearing
                    // an MFP's settings removes its TSI entries on the next Save.
                    mfpIDListWithTSI.Add(info.DeviceID);
                }
                if (MFPInfoUtil.IsFaxTransfer(info))
                {
                    // An MFP whose FAX transfer setting was cleared fails this test, so all its
                    // transfer sort entries are dropped.
                    mfpIDListWithFAXSender.Add(info.DeviceID);
                }
            }

            // FAX TSI
            for (int i = 0; i < this.sortAccess.FAXTSISortSetting.FAXTSISortList.Count; i++)
            {
                //リストの各要素のDeviceIDと照合する
                if (mfpIDListWithTSI.Contains(this.sortAccess.FAXTSISortSetting.FAXTSISortList[i].DeviceID) == false)
                {
                    // The same RemoveAt-then-decrement pattern keeps the loop from skipping the
                    // element that moves into slot i.
                    this.sortAccess.FAXTSISortSetting.FAXTSISortList.RemoveAt(i);
                    i--;
                }
            }
            // FAX転送
            for (int i = 0; i < this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Count; i++)
            {
                //リストの各要素のDeviceIDと照合する
                if (mfpIDListWithFAXSender.Contains(
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList[i].DeviceID) == false)
                {
                    // An entry is removed when its device is not in the transfer list, whichever
                    // sender it belongs to.
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.RemoveAt(i);
                    i--;
                }
            }
        }
        /// <summary>
        /// 保存を行う。
        /// </summary>
        /// <returns>保存に成功した場合はtrue、失敗した場合はfalse。</returns>
        private bool Save(bool isRestart)
        {
            //リネーム可否、通知可否、送信元通知可否を設定する
            if (this.userControlMFPList1.GetSelectedMFPInfo() != null
                && this.userControlMFPList1.GetSelectedMFPInfo().FAXTransferSetting != null)
            {
                // The three check box states are written into the selected MFP's FAX transfer
                // setting only when both exist; each line calls GetSelectedMFPInfo again and
                // writes to whatever it returns.
                this.userControlMFPList1.GetSelectedMFPInfo().FAXTransferSetting.IsRenameEnable = this.userControlRenameRuleRegister1.chkEnabled.Checked;
                this.userControlMFPList1.GetSelectedMFPInfo().FAXTransferSetting.IsNoticeEnable = this.userControlNoticeRegister1.chkEnabled.Checked;
                // The send-error-notice flag is stored even when notice is switched off; it is
                // copied from its check box as it stands.
                this.userControlMFPList1.GetSelectedMFPInfo().FAXTransferSetting.IsSendErrorNotice = this.userControlNoticeRegister1.chkSendErrorNotice.Checked;
            }
            //振分けに格納
            this.sortAccess.FAXTransferSortSetting.FAXTransferSortList =
                this.userControlAddressList1.GetFaxTranSortInfoList();

            // 存在しないMFP、矛盾する状態の振分け情報を削除する
            DeleteFreeSortInfo();
            // This runs after the address list's FAX transfer list has replaced the working list
            // and after DeleteFreeSortInfo, so it prunes the list that will be written.
            DeleteIncompleteTSIandFAXSortInfo();

            // 一時フォルダを作成
            InternalDataControlSingleton.GetInstance().CreateTemporaryFolder();

            // パネル制御データを一時フォルダに保存
            bool panelDataResult = this.panelAccess.PanelDataSaveForTemporaryFolder();

            // 振分け(リネーム）を一時フォルダに保存
            bool renameDataResult = this.sortAccess.RenameDataSaveForTemporaryFolder();

            // 振分けデータを一時フォルダに保存
            bool sortDataResult = this.sortAccess.SortDataSaveForTemporaryFolder();

            // 振分け(振分け）を一時フォルダに保存
            bool sortSettingDataResult = this.sortAccess.SortSettingDataSaveForTemporaryFolder();

            // 振分け(定型箱振分け）を一時フォルダに保存
            bool boxSortSettingDataResult = this.sortAccess.BoxSortSettingDataSaveForTemporaryFolder();

            // 振分け(FAX TSI設定値）を一時フォルダに保存
            bool faxTSISortSettingDataResult = this.sortAccess.FAXTSISortSettingDataSaveForTemporaryFolder();

            // 振分け(FAX転送設定)を一時フォルダに保存
            bool faxTransferSortSettingDataResult = this.sortAccess.FAXTransferSortSettingDataSaveForTemporaryFolder();

            // 通知先を一時フォルダに保存
            bool noticeDataResult = this.noticeAccess.NoticeSettingDataSaveForTemporaryFolder();

            // MFP検索設定を保存
            bool mfpSearchSettingResult =
                InternalDataControlSingleton.GetInstance().SearchSettingSave(this.mfpSearchSetting);

            // DBに反映できたら更新する。
            if (mfpSearchSettingResult)
            {
                // The singleton's MFPSearchSetting is replaced only when SearchSettingSave reports
                // success; after this the singleton and this form point to the same
                // MFPSearchSetting instance.
                InternalDataControlSingleton.GetInstance().MFPSearchSetting = this.mfpSearchSetting;
            }

            // 最後にリスタートをかける
            if (panelDataResult && renameDataResult && sortDataResult && sortSettingDataResult &&
                boxSortSettingDataResult && faxTSISortSettingDataResult &&
                faxTransferSortSettingDataResult && noticeDataResult &&
                mfpSearchSettingResult && isRestart)
            {
                // Every save step above runs even if an earlier one failed, because each result is
                // kept in its own variable; the service is restarted only when all nine results
                // are true and isRestart was requested.
                ServiceUtil.ServiceRestartEvent(this);
            }

            // パネル制御、振分け関連、MFP検索設定がすべて正常ならtrue
            return panelDataResult && renameDataResult && sortDataResult &&
                sortSettingDataResult && boxSortSettingDataResult && faxTSISortSettingDataResult &&
                faxTransferSortSettingDataResult && noticeDataResult &&
                mfpSearchSettingResult;
        }

        #region 振分け時のデータ保持用

        /// <summary>
        /// 指定したデバイスIDから該当するScanSortInfoを返す。
        /// 指定したデバイスIDのScanSortInfoが存在しない場合は新規に作成し返す。
        /// </summary>
        /// <param name="deviceID">検索対象のデバイスID</param>
        /// <returns>ScanSortInfo</returns>
        private ScanSortInfo SelectScanSortInfo(string deviceID)
        {
            // Returns the first entry with a matching device ID; the list is searched linearly.
            foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList)
            {
                if (info.DeviceID == deviceID)
                {
                    return info;
                }
            }
            // 指定したデバイスIDのScanSortInfoが存在しない場合は新規に作成し返す。
            ScanSortInfo newInfo = new ScanSortInfo();
            newInfo.DeviceID = deviceID;
            // A lookup that finds nothing adds a new empty entry to the working list, so the
            // lookup itself changes the data that Save writes.
            this.sortAccess.ScanSortSetting.ScanSortList.Add(newInfo);
            return newInfo;
        }

        /// <summary>
        /// 指定したデバイスID、FAX送信元IDから該当するFAXTransferSortInfoを返す。
        /// 指定したデバイスID、FAX送信元IDのFAXTransferSortInfoが存在しない場合は新規に作成し返す。
        /// </summary>
        /// <param name="deviceID">検索対象のデバイスID</param>
        /// <param name="faxSenderID">検索対象のFAX送信元ID</param>
        /// <returns>FAXTransferSortInfo</returns>
        private FAXTransferSortInfo SelectFAXTransferSortInfo(string deviceID, string faxSenderID)
        {
            foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
            {
                // The key is the pair of device ID and FAX sender ID; one device can hold one
                // entry per sender.
                if (info.DeviceID == deviceID && info.FAXSenderID == faxSenderID) 
                {
                    return info;
                }
            }
            // 指定したデバイスID、FAX送信元IDのFAXTransferSortInfoが存在しない場合は新規に作成し返す。
            FAXTransferSortInfo newInfo = new FAXTransferSortInfo();
            newInfo.DeviceID = deviceID;
            newInfo.FAXSenderID = faxSenderID;
            // For example, IsSortSet with an unknown device and sender pair adds a blank entry
            // here and then reports false, because the new SortInfoID is empty.
            this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(newInfo);
            return newInfo;
        }

        /// <summary>
        /// 指定したデバイスID、BOXNoから該当するBoxSortInfoを返す。
        /// 指定したデバイスID、BOXNoのBoxSortInfoが存在しない場合は新規に作成し返す。
        /// </summary>
        /// <param name="deviceID">検索対象のデバイスID</param>
        /// <param name="boxNo">検索対象のBOXNo</param>
        /// <returns>BoxSortInfo</returns>
        private BoxSortInfo SelectBoxSortInfo(string deviceID, int boxNo)
        {
            foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
            {
                // The key is the device ID together with the integer box number.
                if (info.DeviceID == deviceID && info.BoxNo == boxNo)
                {
                    return info;
                }
            }
            // 指定したデバイスID、BOXNoのBoxSortInfoが存在しない場合は新規に作成し返す。
            BoxSortInfo newInfo = new BoxSortInfo();
            newInfo.DeviceID = deviceID;
            newInfo.BoxNo = boxNo;
            // The new entry is added before it is returned, so the copy handler's DeepCopy of it
            // leaves this blank entry on the original device.
            this.sortAccess.BoxSortSetting.BoxSortList.Add(newInfo);
            return newInfo;
        }

        /// <summary>
        /// 指定したデバイスID、送信元IDから該当するFAXTSISortInfoを返す。
        /// 指定したデバイスID、送信元IDのFAXTSISortInfoが存在しない場合は新規に作成し返す。
        /// </summary>
        /// <param name="deviceID">検索対象のデバイスID</param>
        /// <param name="faxSenderID">検索対象の送信元ID</param>
        /// <returns>FAXTSISortInfo</returns>
        private FAXTSISortInfo SelectFAXTSISortInfo(string deviceID, string faxSenderID)
        {
            foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
            {
                // The TSI lookup uses the same device and sender key as the FAX transfer lookup,
                // so the copy handler can query both with one box's FAXSenderID.
                if (info.DeviceID == deviceID && info.FAXSenderID == faxSenderID)
                {
                    return info;
                }
            }
            // 指定したデバイスID、送信元IDのFAXTSISortInfoが存在しない場合は新規に作成し返す。
            FAXTSISortInfo newInfo = new FAXTSISortInfo();
            newInfo.DeviceID = deviceID;
            newInfo.FAXSenderID = faxSenderID;
            // As with the other lookups, a miss adds a blank FAXTSISortInfo to the working TSI
            // list.
            this.sortAccess.FAXTSISortSetting.FAXTSISortList.Add(newInfo);
            return newInfo;
        }
        #endregion

        #endregion メソッド

        #region イベント

        #region ◆　FAX振分け設定画面　イベント　◆

        /// <summary>
        /// FAX振分け設定画面起動時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFax_Load(object sender, EventArgs e)
        { 
            //イメージを透過させてあげる
            this.rdbMPF.Parent = this.pictureBox1;
            // A Transparent BackColor in WinForms paints the parent's background, so these
            // controls are moved into pictureBox1 to show the banner behind them. Their Location
            // then becomes relative to pictureBox1 at (1,-1): the label at (213,61) appears at
            // (214,60) on the form.
            this.lblSortingExpertPC.Parent = this.pictureBox1;
            this.pictureBox2.Parent = this.pictureBox1;
            this.rdbRename.Parent = this.pictureBox1;
            this.rdbSort.Parent = this.pictureBox1;
            this.rdbNotice.Parent = this.pictureBox1;
            this.btnClose.Parent = this.pictureBox1;
            this.pictureBox3.Parent = this.pictureBox1;
            // The two icon picture boxes also move onto the banner, and their designer locations
            // are kept relative to pictureBox1.
            this.pictureBox4.Parent = this.pictureBox1;

            //スプリットリサイズ（左）
            this.splitContainer1.Panel1MinSize = 150;

            // The dialog always opens on the MFP step; Next and the step buttons are computed from
            // whatever row the MFP list has selected at this moment.
            this.RefreshForm(EnumDisplayTypeFAXTran.MFP);
            // InitStrings runs after the panes are arranged, so the captions are set once on the
            // final controls.
            this.InitStrings();
        }

        /// <summary>
        /// 【次へ】ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.type == EnumDisplayTypeFAXTran.MFP)
            {
                // On the MFP step Next can only be enabled when an MFP is selected, so info is
                // expected to be non-null here.
                MFPInfo info = this.userControlMFPList1.GetSelectedMFPInfo();
                // Same guard as in the rdbRename, rdbSort and rdbNotice Click handlers: without a
                // FAX transfer setting the dialog stays on the MFP step.
                if (info.FAXTransferSetting == null)
                {
                    //FAX転送設定がない場合
                    MessageControl.OutPutMessage(msg.GetMessage("62", 12));
                    return;
                }

                // When MFPInfoUtil reports forced memory use by box sorting, FAXTransferType 1 is
                // refused and the step does not change.
                if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(info) && info.FAXTransferSetting.FAXTransferType == 1)
                {
                    //定型箱でメモリ強制使用中に転送区分1が選択されている場合
                    MessageControl.OutPutMessage(msg.GetMessage("62", 11));
                    return;
                }

                // Only the MFP step has guards; the later steps advance without checks because
                // Next is enabled there only when that step's check passes.
                this.RefreshForm(EnumDisplayTypeFAXTran.Rename);
            }
            else if (this.type == EnumDisplayTypeFAXTran.Rename)
            {
                // Rename goes to Sort.
                this.RefreshForm(EnumDisplayTypeFAXTran.Sort);
            }
            else if (this.type == EnumDisplayTypeFAXTran.Sort)
            {
                // Sort goes to Notice; on Notice, Next is hidden, so there is no branch for it.
                this.RefreshForm(EnumDisplayTypeFAXTran.Notice);
            }
        }

        /// <summary>
        /// 【前へ】ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back steps one pane back; on the MFP step Back is hidden, so MFP has no branch.
            if (this.type == EnumDisplayTypeFAXTran.Rename)
            {
                this.RefreshForm(EnumDisplayTypeFAXTran.MFP);
            }
            else if (this.type == EnumDisplayTypeFAXTran.Sort)
            {
                this.RefreshForm(EnumDisplayTypeFAXTran.Rename);
            }
            else if (this.type == EnumDisplayTypeFAXTran.Notice)
            {
                this.RefreshForm(EnumDisplayTypeFAXTran.Sort);
            }
        }

        /// <summary>
        /// 【保存】ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 有効ライセンスかどうかチェック
            if (!(this.Owner as frmMain).IsLicenseAttested())
            {
                // Owner must be the frmMain that showed this dialog; with any other owner the as
                // cast gives null and the call throws NullReferenceException.
                return;
            }

            // 保存確認メッセージ
            DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("65", 3));
            // Only a Yes answer saves; any other answer leaves the flags and working data as they
            // are.
            if (result == DialogResult.Yes)
            {
                // Saving from the Notice step requests a service restart.
                if (this.Save(true))
                {
                    // The pending-change flags and the list's update marker are cleared only after
                    // a successful save, so a failed save still triggers the close prompt.
                    this.m_isUpdateSettings = false;
                    this.m_isUpdateMFPInfo = false;
                    userControlMFPList1.SetUpdateSortSettings(false);
                }
                else
                {
                    // On failure nothing is rolled back; the working copies keep the edits for
                    // another attempt.
                    MessageControl.OutPutMessage(msg.GetMessage("65", 4));
                }
            }
        }

        /// <summary>
        /// 【機械登録】ボタンクリック時の処理を行う。
        /// </summary>
        private void rdbMPF_Click(object sender, EventArgs e)
        {
            // Returning to the MFP step needs no checks, since that step is always reachable.
            this.RefreshForm(EnumDisplayTypeFAXTran.MFP);
        }
        /// <summary>
        /// 【機械登録】ボタンチェック時の処理を行う。
        /// </summary>
        private void rdbMPF_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbMPF.Checked == true)
            {
                // A checked step button gets the settings highlight colour.
                this.rdbMPF.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                // Setting BackColor to Empty together with UseVisualStyleBackColor restores the
                // default button look when another step becomes checked.
                this.rdbMPF.BackColor = System.Drawing.Color.Empty;
                this.rdbMPF.UseVisualStyleBackColor = true;
            }
        }
        /// <summary>
        /// 【リネーム】ボタンクリック時の処理を行う。
        /// </summary>
        private void rdbRename_Click(object sender, EventArgs e)
        {
            // This button is enabled only when the MFP check passes, which requires a selected
            // MFP, so info is not null here.
            MFPInfo info = this.userControlMFPList1.GetSelectedMFPInfo();

            // The click has already checked Rename; on refusal MFP is checked again, but
            // RefreshForm is not called, so the pane and type stay as they were.
            if (info.FAXTransferSetting == null)
            {
                //FAX転送設定がない場合
                MessageControl.OutPutMessage(msg.GetMessage("62", 12));
                // Checking rdbMPF unchecks rdbRename through the radio group and raises only their
                // CheckedChanged handlers.
                this.rdbMPF.Checked = true;
                return;
            }

            // The same forced-memory and transfer-type rule as btnNext_Click applies when jumping
            // straight to a step.
            if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(info) && info.FAXTransferSetting.FAXTransferType == 1)
            {
                //定型箱でメモリ強制使用中に転送区分1が選択されている場合
                MessageControl.OutPutMessage(msg.GetMessage("62", 11));
                this.rdbMPF.Checked = true;
                return;
            }

            // The pane switch happens only after both guards pass.
            this.RefreshForm(EnumDisplayTypeFAXTran.Rename);
        }
        /// <summary>
        /// 【リネーム】ボタンチェック時の処理を行う。
        /// </summary>
        private void rdbRename_CheckedChanged(object sender, EventArgs e)
        {
            // Each step button shows its selected state through its back colour rather than the
            // default check look, because the buttons use Appearance.Button.
            if (this.rdbRename.Checked == true)
            {
                this.rdbRename.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbRename.BackColor = System.Drawing.Color.Empty;
                this.rdbRename.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// 【振分け】ボタンクリック時の処理を行う。
        /// </summary>
        private void rdbSort_Click(object sender, EventArgs e)
        {
            // Jumping to Sort repeats the MFP-level guards; the rename condition is already
            // enforced by this button's Enabled state.
            MFPInfo info = this.userControlMFPList1.GetSelectedMFPInfo();

            // The same check as the Rename button: no FAX transfer setting means MFP is checked
            // again and the panes stay unchanged.
            if (info.FAXTransferSetting == null)
            {
                //FAX転送設定がない場合
                MessageControl.OutPutMessage(msg.GetMessage("62", 12));
                this.rdbMPF.Checked = true;
                return;
            }

            if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(info) && info.FAXTransferSetting.FAXTransferType == 1)
            {
                //定型箱でメモリ強制使用中に転送区分1が選択されている場合
                MessageControl.OutPutMessage(msg.GetMessage("62", 11));
                // Refusing here also returns the radio group to MFP without calling RefreshForm.
                this.rdbMPF.Checked = true;
                return;
            }

            // Sort is reached only when the rename step also passes, since otherwise
            // ChangeRadioButtonEnabled disables this button.
            this.RefreshForm(EnumDisplayTypeFAXTran.Sort);
        }
        /// <summary>
        /// 【振分け】ボタンチェック時の処理を行う。
        /// </summary>
        private void rdbSort_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbSort.Checked == true)
            {
                // Same colour handling as the other step buttons.
                this.rdbSort.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbSort.BackColor = System.Drawing.Color.Empty;
                this.rdbSort.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// 【通知】ボタンクリック時の処理を行う。
        /// </summary>
        private void rdbNotice_Click(object sender, EventArgs e)
        {
            // Notice is reachable only when the MFP, rename and sort checks all pass, and this
            // handler adds the same two MFP guards.
            MFPInfo info = this.userControlMFPList1.GetSelectedMFPInfo();

            if (info.FAXTransferSetting == null)
            {
                //FAX転送設定がない場合
                MessageControl.OutPutMessage(msg.GetMessage("62", 12));
                // On refusal the MFP button is checked again and no pane change happens.
                this.rdbMPF.Checked = true;
                return;
            }

            if (MFPInfoUtil.IsUsedForceMemoryByBoxSort(info) && info.FAXTransferSetting.FAXTransferType == 1)
            {
                //定型箱でメモリ強制使用中に転送区分1が選択されている場合
                MessageControl.OutPutMessage(msg.GetMessage("62", 11));
                // The forced-memory rule blocks the Notice step just as it blocks Next.
                this.rdbMPF.Checked = true;
                return;
            }

            // The Notice step shows Save, whose Enabled state RefreshForm computes from the notice
            // check.
            this.RefreshForm(EnumDisplayTypeFAXTran.Notice);
        }
        /// <summary>
        /// 【通知】ボタンチェック時の処理を行う。
        /// </summary>
        private void rdbNotice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbNotice.Checked == true)
            {
                // Same colour handling as the other step buttons.
                this.rdbNotice.BackColor = ConstDefinitions.BACKCOLOR_SETTING_BUTTON;
            }
            else
            {
                this.rdbNotice.BackColor = System.Drawing.Color.Empty;
                this.rdbNotice.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// 【閉じる】ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // ダイアログを閉じるイベント発火
            this.Close();
        }

        /// <summary>
        /// FAX振分け設定画面を閉じる時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFax_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when there are pending changes; otherwise the form closes at
            // once.
            if (this.m_isUpdateSettings || this.m_isUpdateMFPInfo)
            {
                // 保存をすべきかどうかの確認
                if (this.CanSave() == null && (this.Owner as frmMain).IsLicenseAvaliable())
                {
                    // This branch is used when CanSave allows saving and the owner reports an
                    // available licence; the dialog can answer Yes, No or Cancel.
                    DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("62", 9));
                    if (result == DialogResult.Yes)
                    {
                        // Closing with Yes saves with a service restart; a failed save shows an
                        // error and keeps the form open.
                        if (!this.Save(true))
                        {
                            // 保存失敗
                            MessageControl.OutPutMessage(msg.GetMessage("62", 8));
                            // Setting Cancel stops the close, so the user can fix the problem and
                            // retry.
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        // 保存をしない
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // 処理を中止する
                        e.Cancel = true;
                        // Cancel keeps the form open with all working data intact.
                        return;
                    }
                }
                else
                {
                    // Used when CanSave refuses or no licence is available; saving is not offered,
                    // and only No keeps the form open.
                    DialogResult result = MessageControl.OutPutMessage(msg.GetMessage("62", 10));
                    if (result == DialogResult.No)
                    {
                        // 処理を中止する
                        e.Cancel = true;
                        // Any answer other than No lets the form close and discards the working
                        // copies.
                        return;
                    }
                }
            }
        }

        #endregion ◆　FAX振分け設定画面　イベント　◆
        /// <summary>
        /// MFPリストのMFP選択時の処理を行う。
        /// </summary>
        /// <param name="sender">UserControlMFPList</param>
        /// <param name="e"></param>
        private void userControlMFPList1_MfpSelectEvent(object sender, MfpEventArgs e)
        {
            //データアクセスのコピー
            this.CopyDataAccessForMFPSelectionChanged(); 

            //DataGridにデータを送り紐付けを行う
            this.userControlAddressList1.SetRenameList(this.sortAccess.ReNameSetting.ReNameSettingList);
            // The address list and the rename register both receive the same list reference from
            // the freshly reloaded rename setting.
            this.userControlRenameRuleRegister1.SetRenameList(this.sortAccess.ReNameSetting.ReNameSettingList);
            this.userControlRenameRuleRegister1.SetRenameRelationList(
                this.sortAccess.ReNameSetting.RenameRelationList);

            // The sort list goes to the address list and to the sort register control, both taken
            // from the new SortSetting copy.
            this.userControlAddressList1.SetSortList(this.sortAccess.SortSetting.SortList);
            this.userControlSortRegister1.SetSortList(this.sortAccess.SortSetting.SortList);

            // The notice list goes to both controls, and the notice group list goes only to the
            // notice register control.
            this.userControlAddressList1.SetNoticeList(this.noticeAccess.NoticeSetting.NoticeList);
            this.userControlNoticeRegister1.SetNoticeInfoList(this.noticeAccess.NoticeSetting.NoticeList);
            // Group data comes from the reloaded notice setting, so unsaved group edits are
            // replaced too.
            this.userControlNoticeRegister1.SetNoticeGroupList(this.noticeAccess.NoticeSetting.NoticeGroupList);

            // The sender list comes from the copy made in the constructor;
            // CopyDataAccessForMFPSelectionChanged does not reload it.
            this.userControlAddressList1.SetFAXSenderInfoList(this.faxSenderAccess.FAXSenderSetting.FAXSenderList);

            //FAX送信元情報（振分け情報）の受け渡し
            this.userControlAddressList1.SetFaxTranSortInfoList(this.sortAccess.FAXTransferSortSetting.FAXTransferSortList);

            //MFP情報の受け渡し
            this.userControlAddressList1.SetMFPInfo(e.Info);
            // Both controls get the selected MFP directly from the event arguments, which can be
            // null.
            this.userControlMFPRegister1.SetMFPInfo(e.Info);

            // When e.Info is null the three check boxes keep their previous states.
            if (e.Info != null)
            {
                // Without a FAX transfer setting, rename defaults to on, while notice and error
                // notice default to off.
                this.userControlRenameRuleRegister1.chkEnabled.Checked =
                    (e.Info.FAXTransferSetting != null ? e.Info.FAXTransferSetting.IsRenameEnable : true);
                this.userControlNoticeRegister1.chkEnabled.Checked =
                    (e.Info.FAXTransferSetting != null ? e.Info.FAXTransferSetting.IsNoticeEnable : false);
                // Error notice follows the stored flag, or false when no FAX transfer setting
                // exists.
                this.userControlNoticeRegister1.chkSendErrorNotice.Checked =
                    (e.Info.FAXTransferSetting != null ? e.Info.FAXTransferSetting.IsSendErrorNotice : false);
            }

            //ボタンの活性化を行う
            this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
            // The step buttons are recomputed after the check boxes are set, because the rename
            // check reads chkEnabled.
            this.ChangeRadioButtonEnabled();

            // Selection clears m_isUpdateSettings but not m_isUpdateMFPInfo, so MFP list changes
            // stay pending across selection changes while step edits count as discarded.
            userControlMFPList1.SetUpdateSortSettings(false);
            this.m_isUpdateSettings = false;
        }
        
        /// <summary>
        /// 【保存】【新規追加】ボタンクリック時の処理を行う。リスタート処理あり。
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        /// <returns>保存に成功した場合はtrue、失敗した場合はfalse。</returns>
        private bool userControlMFPRegister1_SaveEvent(object sender, EventArgs e)
        {
            // Saves with a service restart and returns the combined result of Save.
            return Save(true);
        }
        
        /// <summary>
        /// 【保存】【新規追加】ボタンクリック時の処理を行う。リスタート処理なし。
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        /// <returns>保存に成功した場合はtrue、失敗した場合はfalse。</returns>
        private bool userControlMFPRegister1_SaveEventWithoutRestart(object sender, EventArgs e)
        {
            // Saves without a service restart; on success only the list's update marker is
            // cleared, while the form's two flags stay as they were.
            bool result = Save(false);
            if (result == true)
            {
                userControlMFPList1.SetUpdateSortSettings(false);
            }
            return result;
        }

        /// <summary>
        /// 【更新】【削除】【ユーザ種別の切替】の各ボタンが押下できるかどうかチェックする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>チェック結果を返す。</returns>
        private APMessage userControlMFPRegister1_CanSaveEvent(object sender, EventArgs e)
        {
            // The register control gets the same APMessage-or-null result that the close prompt
            // uses.
            return CanSave();
        }

        /// <summary>
        /// 指定したデバイスID、送信元IDのFAXTransferSortInfoに設定値があるかどうか判定する。
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        /// <returns>指定したデバイスID、送信元IDのFAXTransferSortInfoに設定値がある場合はtrue、ない場合はfalse</returns>
        private bool userControlMFPRegister1_IsSortSet(object sender, SortManagerSetting.UserControls.Detail.IsSortSetEventArgs e)
        {
            // 指定したデバイスID、送信元IDのFAXTransferSortInfoに値がセットされているかどうか判定する。
            return (!String.IsNullOrEmpty(
                SelectFAXTransferSortInfo(e.DeviceID, e.FAXSenderID).SortInfoID));
        }

        /// <summary>
        /// MFP情報一覧の更新時の処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlMFPRegister1_MFPInfoListUpdateEvent(object sender, UserControls.Detail.MFPinfoListEventArgs e)
        {
            //リスト内での現在選択しているMFPのインデックスを取得する。
            //選択しているMFPがコピーされ追加されると、設定情報から取得したインデックスがずれ
            //意図しない行が選択されてしまいます。(№63239)

            int index = 0;

            // The loops below record the last updated device ID found in the new list, together
            // with its row index and MFPInfo.
            string currentDeviceID = null;  //リスト内での現在選択しているMFPのDeviceID
            MFPInfo currentInfo = null;    //リスト内での現在選択しているMFP情報
            // Nested scan in list order, so the last matching pair wins. For example, with
            // InfoList [A,B,C] and UpdateList [C], index becomes 2; with an empty UpdateList,
            // index stays 0 and currentDeviceID stays null.
            foreach (MFPInfo info in e.InfoList)
            {
                foreach (string deviceID in e.UpdateList)
                {
                    if (info.DeviceID == deviceID)
                    {
                        // IndexOf finds the position of this same MFPInfo object in e.InfoList.
                        index = e.InfoList.IndexOf(info);
                        currentDeviceID = deviceID;
                        currentInfo = info;
                    }
                }
            }

            // The focus ID is the deleted MFP's ID when the update was a deletion, otherwise the
            // MFP currently selected in the list.
            string focusDeviceID = null; //削除する前に現在フォーカスのあったデバイスID
            if (e.DeletedMFPInfo != null)
            {
                // For a deletion the deleted ID is compared with the updated ID below, which
                // decides between the plain reselect and the copy-add path.
                focusDeviceID = e.DeletedMFPInfo.DeviceID;
            }
            else
            {
                // The selection is read before the list is replaced, so it reflects the row that
                // was focused before the update.
                MFPInfo focusInfo = this.userControlMFPList1.GetSelectedMFPInfo();
                if (focusInfo != null)
                {
                    focusDeviceID = focusInfo.DeviceID;
                }
            }

            // The list's selection-changed handling is switched off while rows are replaced and
            // reselected, and each branch below switches it on again.
            this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(false);

            //パネル情報の更新をする
            this.panelAccess.PanelSetting.MFPList = e.InfoList;
            // The working panel setting now uses the event's list object, and the MFP list control
            // shows the same list.
            this.userControlMFPList1.SetMFPInfoList(e.InfoList);

            // With no MFPs left, nothing can be selected, so the register control is cleared and
            // the step buttons are not recomputed.
            if (e.InfoList.Count == 0)
            {
                // Handling is switched on again in the empty-list branch too, so later user clicks
                // raise selection events as before.
                this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
                this.userControlMFPRegister1.SetMFPInfo(null);
            }
            // 更新状態の行にフォーカスを持ってくる
            else if (focusDeviceID == currentDeviceID)
            { // コピー追加以外の操作の場合
                // Taken when the focused or deleted ID equals the last updated ID, including both
                // being null. The row is selected while events are off, so both controls get
                // currentInfo explicitly, which is null when no updated ID matched.
                this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
                this.userControlMFPRegister1.SetMFPInfo(currentInfo);
                this.userControlAddressList1.SetMFPInfo(currentInfo);

                // Switching handling back on after the explicit SetMFPInfo calls avoids reloading
                // the working copies for the same MFP.
                this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);
            }
            else
            {  
                // コピー追加
                this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);

                //行を選択中であれば、MFPリスト（UserControlMFPList)のMfpSelectEventを発火させて
                //現在選択中の行の処理を一旦全部消す
                if (this.userControlMFPList1.lstMFP.Rows[index].Selected)
                {                   
                    //選択中の行を選択すると動かないのでRaiseSelectedEventで無理やり発火させる
                    this.userControlMFPList1.RaiseSelectedEvent();
                }
                else
                {
                    // Handling is already on here, so selecting a new row raises the list's
                    // selection handling, which reloads the working copies for that MFP.
                    this.userControlMFPList1.lstMFP.Rows[index].Selected = true;
                }

                // These states are set after the selection event has set them from e.Info, so the
                // values from currentInfo are the ones that stay.
                if (currentInfo != null)
                {
                    //リネームを行うかどうか
                    this.userControlRenameRuleRegister1.chkEnabled.Checked =
                        (currentInfo.FAXTransferSetting != null ? currentInfo.FAXTransferSetting.IsRenameEnable : true);

                    //通知を行うかどうか
                    this.userControlNoticeRegister1.chkEnabled.Checked =
                        (currentInfo.FAXTransferSetting != null ? currentInfo.FAXTransferSetting.IsNoticeEnable : false);

                    //FAX通知しない(送信元通知も行わない)かどうか
                    this.userControlNoticeRegister1.chkSendErrorNotice.Checked =
                        (currentInfo.FAXTransferSetting != null ? currentInfo.FAXTransferSetting.IsSendErrorNotice : false);
                }
            }

            // The step buttons are recomputed only when MFPs remain; for an empty list they keep
            // their last state.
            if (e.InfoList.Count > 0)
            {
                //ボタンの活性化を行う
                this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
                this.ChangeRadioButtonEnabled();
            }

            //存在しないMFPの振分け情報を削除する。
            DeleteFreeSortInfo();

            // Every list update marks MFP info as changed, while the list's sort marker is set
            // only when the event reports a changed FAX transfer setting.
            m_isUpdateMFPInfo = true;
            if (e.IsUpdateFAXTransferSetting)
            {
                userControlMFPList1.SetUpdateSortSettings(true);
            }
        }

        /// <summary>
        /// コピーボタンクリック時の処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlMFPRegister1_MFPInfoListCopyEvent(object sender, UserControls.Detail.MFPinfoListCopyEventArgs e)
        {
            // The copied MFP takes its colour type from the original before its sort data is
            // cloned.
            e.UpdateMFPInfo.ColorType = e.OriginalMFPInfo.ColorType;

            //スキャン振分け情報をコピーする。
            foreach (ScanSortInfo originalSortInfo in this.sortAccess.ScanSortSetting.ScanSortList)
            {
                // The source is the MFP currently selected in the list, not e.OriginalMFPInfo, and
                // the break means only the first matching scan entry is copied.
                if (originalSortInfo.DeviceID == this.userControlMFPList1.GetSelectedMFPInfo().DeviceID)
                {
                    ScanSortInfo copySortInfo = new ScanSortInfo();
                    copySortInfo.DeviceID = e.UpdateMFPInfo.DeviceID;
                    copySortInfo.SortInfoID = originalSortInfo.SortInfoID;
                    copySortInfo.NoticeList = originalSortInfo.NoticeList;
                    this.sortAccess.ScanSortSetting.ScanSortList.Add(copySortInfo);
                    break;
                }
            }

            //FAX転送情報をコピーする。
            foreach (FAXTransferSortInfo originalSortInfo in
                this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
            {
                // As with scan entries, only the first FAX transfer entry of the selected device
                // is copied before the break; the box loop below adds more per box.
                if (originalSortInfo.DeviceID == this.userControlMFPList1.GetSelectedMFPInfo().DeviceID)
                {
                    FAXTransferSortInfo copySortInfo = new FAXTransferSortInfo();
                    copySortInfo.DeviceID = e.UpdateMFPInfo.DeviceID;
                    copySortInfo.FAXSenderID = originalSortInfo.FAXSenderID;
                    copySortInfo.ReNameIDFile = originalSortInfo.ReNameIDFile;
                    copySortInfo.IsReNameFolder = originalSortInfo.IsReNameFolder;
                    copySortInfo.ReNameIDFolder = originalSortInfo.ReNameIDFolder;
                    // The folder rename list is assigned from the original entry, not deep-copied
                    // here.
                    copySortInfo.ReNameIDFolderList = originalSortInfo.ReNameIDFolderList;
                    copySortInfo.SortInfoID = originalSortInfo.SortInfoID;
                    copySortInfo.NoticeInfoID = originalSortInfo.NoticeInfoID;
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(copySortInfo);
                    break;
                }
            }

            //ボックス情報、FAX TSI設定情報をコピーする。
            foreach (BOXInfo boxInfo in e.OriginalMFPInfo.BOXList)
            {
                //FAX転送箱情報からFAX送信元情報さがしてコピーする。
                FAXTransferSortInfo faxTranSortInfo = InternalDataControlSingleton.GetInstance().DeepCopy
                    (this.SelectFAXTransferSortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.FAXSenderID)) as FAXTransferSortInfo;
                // SelectFAXTransferSortInfo adds a blank entry to the original device when none
                // matches, so after the DeepCopy both devices hold an entry for this sender.
                faxTranSortInfo.DeviceID = e.UpdateMFPInfo.DeviceID;
                // Each box adds another transfer entry for the new device, even when one with the
                // same sender already exists from the first copy above.
                this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Add(faxTranSortInfo);

                //定型箱情報からBOX情報をさがしてコピーする。
                BoxSortInfo boxSortInfo = InternalDataControlSingleton.GetInstance().DeepCopy
                    (this.SelectBoxSortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.BOXNo)) as BoxSortInfo;
                // The box entry is found by device ID and box number, so every box of the original
                // gets its own copy.
                boxSortInfo.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.BoxSortSetting.BoxSortList.Add(boxSortInfo);

                //TSI情報からFAX TSI設定情報をさがしてコピーする。
                FAXTSISortInfo faxTSISortInfo = InternalDataControlSingleton.GetInstance().DeepCopy
                    (this.SelectFAXTSISortInfo(e.OriginalMFPInfo.DeviceID, boxInfo.FAXSenderID)) as FAXTSISortInfo;
                // The TSI entry uses the same sender ID as the transfer copy for this box.
                faxTSISortInfo.DeviceID = e.UpdateMFPInfo.DeviceID;
                this.sortAccess.FAXTSISortSetting.FAXTSISortList.Add(faxTSISortInfo);
            }

            // The working MFP list is replaced by the event's list before saving, so the copied
            // MFP is part of what Save writes.
            this.panelAccess.PanelSetting.MFPList = e.InfoList;
            // DBに反映する
            if (this.Save(true))
            {
                // The flags are cleared only when the save with restart succeeds.
                this.m_isUpdateSettings = false;
                this.m_isUpdateMFPInfo = false;
                userControlMFPList1.SetUpdateSortSettings(false);
            }

            //表示して内容を反映する
            int selectIndex;
            // The selected row index is kept, with 0 when nothing is selected; the row is restored
            // by index, not by device ID.
            if (this.userControlMFPList1.lstMFP.SelectedRows.Count > 0)
            {
                selectIndex = this.userControlMFPList1.lstMFP.SelectedRows[0].Index;
            }
            else
            {
                selectIndex = 0;
            }
            // The list control is reloaded with the event's list, the same object now held by the
            // working panel setting.
            this.userControlMFPList1.SetMFPInfoList(e.InfoList);
            // Handling is not switched off here, so this selection goes through the list's normal
            // selection handling.
            this.userControlMFPList1.lstMFP.Rows[selectIndex].Selected = true;
        }
        
        /// <summary>
        /// クリアボタンクリック時の処理（MFP情報をBOX設定も含めて取り消す）を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlMFPRegister1_MFPInfoUndoEvent(object sender, UserControls.Detail.MFPinfoUndoEventArgs e)
        {
            // Without MFP info there is nothing to clear, so the handler returns before touching
            // the list.
            if (e.Info == null)
            {
                return;
            }
            // A selected row is required; its index is saved so the same row can be selected again
            // after the refresh.
            int selectIndex = this.userControlMFPList1.lstMFP.SelectedRows[0].Index;
            // Per the existing comment on RaiseSelectedEvent, this fires MfpSelectEvent, which
            // reloads the working copies from the singleton before the clearing below.
            this.userControlMFPList1.RaiseSelectedEvent();

            foreach (MFPInfo info in this.panelAccess.PanelSetting.MFPList)
            {
                if (info.DeviceID == e.Info.DeviceID)
                {
                    // Clearing sets the FAX transfer setting to null only on the first working MFP
                    // with this device ID, then the loop stops.
                    info.FAXTransferSetting = null;

                    for (int i = 0; i < info.BOXList.Count; i++)
                    {
                        // Boxes whose BOXUsed is 1 or 2 are removed and all other boxes stay. For
                        // example, values [0,1,2,0] leave two boxes.
                        if (info.BOXList[i].BOXUsed == 2 || info.BOXList[i].BOXUsed == 1)
                        {
                            info.BOXList.RemoveAt(i);
                            i--;
                        }
                    }
                    break;
                }
            }
            // クリアボタンをクリックしたコントロールのBOXの設定を削除する
            for (int i = 0; i < this.sortAccess.FAXTSISortSetting.FAXTSISortList.Count; i++)
            {
                // Every TSI sort entry for this device is removed, whatever its sender.
                if (this.sortAccess.FAXTSISortSetting.FAXTSISortList[i].DeviceID == e.Info.DeviceID)
                {
                    this.sortAccess.FAXTSISortSetting.FAXTSISortList.RemoveAt(i);
                    i--;
                }
            }
            for (int i = 0; i < this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.Count; i++)
            {
                if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList[i].DeviceID == e.Info.DeviceID)
                {
                    // Every FAX transfer sort entry for this device is removed as well.
                    this.sortAccess.FAXTransferSortSetting.FAXTransferSortList.RemoveAt(i);
                    i--;
                }
            }
            // Handling is switched off during the refresh and reselect, so MfpSelectEvent is not
            // raised again; otherwise the clearing above would be overwritten.
            this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(false);
            this.userControlMFPList1.RefreshMFPList();
            this.userControlMFPList1.lstMFP.Rows[selectIndex].Selected = true;
            // The selected row's information is stored in the list control before handling is
            // switched back on.
            this.userControlMFPList1.SaveSelectedRowInfo();
            this.userControlMFPList1.SetMFPSelectionChangedEventHandlerEnabled(true);

            // The address list redraws its sender rows from its own data after the clearing.
            this.userControlAddressList1.RefreshFaxIDList();

            //ボタンの活性化を行う
            this.btnNext.Enabled = this.IsNextButtonEnabledOnMFP();
            // With FAXTransferSetting now null, the later step buttons are recomputed for the
            // cleared MFP.
            this.ChangeRadioButtonEnabled();

            // The clear counts as an MFP info change, so closing the form prompts to save it.
            m_isUpdateMFPInfo = true;

            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 定型箱設定情報が保存済みであるか取得する。
        /// </summary>
        /// <returns>保存済みの場合はtrue、未保存の場合はfalse</returns>
        private bool userControlMFPRegister1_IsSavedBoxSetting()
        {
           // Box settings count as saved only when neither flag is set.
           return !this.m_isUpdateSettings && !this.m_isUpdateMFPInfo;
        }

        /// <summary>
        /// 【設定内容をセットなど】ボタンクリック時の処理を行う。
        /// 【確定】ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlRenameRuleRegister1_RenameRuleAddEvent(object sender, UserControls.Detail.RenameRuleAddEventArgs e)
        {
            // The chosen rename rule and its folder relation are applied to every FAX transfer
            // entry selected in the address list.
            foreach (FAXTransferSortInfo info in this.userControlAddressList1.GetSelectedFAXTranSortInfos())
            {
                info.ReNameIDFile = e.RenameRule.ID;
                info.IsReNameFolder = e.Relation.IsReNameFolder;
                info.ReNameIDFolder = e.Relation.ReNameIDFolder;
                // The folder list comes from RenameIDFolderList2 of the relation.
                info.ReNameIDFolderList = e.Relation.RenameIDFolderList2;
            }
            // After the change the address list is redrawn and the rename gate is evaluated again.
            this.userControlAddressList1.RefreshFaxIDList();
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            this.ChangeRadioButtonEnabled();
            // Any rename change marks step settings as pending and sets the list's update marker.
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 【設定内容をクリア】ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlRenameRuleRegister1_RenameRuleUndoEvent(object sender, EventArgs e)
        {
            foreach (FAXTransferSortInfo info in this.userControlAddressList1.GetSelectedFAXTranSortInfos())
            {
                // Clearing resets the file rename ID to an empty string, turns folder rename back
                // on, and empties the folder ID and the folder list.
                info.ReNameIDFile = "";
                info.IsReNameFolder = true;
                info.ReNameIDFolder = "";
                info.ReNameIDFolderList = new List<string>();
            }
            this.userControlAddressList1.RefreshFaxIDList();
            // An entry without a rename rule can disable Next again when rename is switched on.
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 更新ボタンクリック時の処理を行う。 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlRenameRuleRegister1_UpdateRenameRuleEvent(object sender, UserControls.Detail.UpdateRenameRuleEventArgs e)
        {
            // The address list gets the edited rule list so its rows show the new rule data.
            this.userControlAddressList1.SetRenameList(e.RenameRuleList);

            //元のリネームルールを使用している振分け情報のフォルダリネーム設定を更新する。
            if (e.OriginalRenameRule != null)
            {
                List<FAXTransferSortInfo> updateList = new List<FAXTransferSortInfo>();
                foreach (FAXTransferSortInfo info in this.userControlAddressList1.GetFaxTranSortInfoList())
                {
                    // Entries whose file rename ID equals the edited rule's ID take over the new
                    // folder relation; entries using other rules are left alone.
                    if (info.ReNameIDFile == e.OriginalRenameRule.ID)
                    {
                        info.IsReNameFolder = e.RenameRelation.IsReNameFolder;
                        info.ReNameIDFolder = e.RenameRelation.ReNameIDFolder;
                        info.ReNameIDFolderList = e.RenameRelation.RenameIDFolderList2;
                        updateList.Add(info);
                    }
                }
                // The list is redrawn only when an original rule existed, since only then could
                // entries change.
                this.userControlAddressList1.RefreshFaxIDList();
            }

            // Updating a rule always marks settings as pending, even when no entry used it.
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 削除ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>ルール削除可能な場合はtrue、不可の場合はfalse。</returns>
        private bool userControlRenameRuleRegister1_CanDeleteRenameRule(object sender, UserControls.Detail.RenameRuleDeleteEventArgs e)
        {
            // リネームルールが割り当てられているかどうかチェック
            if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList != null)
            {
                // Only FAX transfer entries are scanned; any entry whose file rename ID matches
                // the rule blocks deletion.
                foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
                {
                    if (info.ReNameIDFile == e.RenameRule.ID)
                    {
                        return false;
                    }
                }
            }
            // No entry references the rule, so deletion is allowed.
            return true;
        }
        /// <summary>
        /// 「リネームを行う」CHECKボックスCheckCahnge時に、次へが有効になるかどうかのチェック
        /// </summary>
        /// <param name="sender">イベント呼び出し元</param>
        /// <param name="check">チェックボックスFlag</param>
        private void userControlRenameRuleRegister1_ChangedCheckValied(object sender, Boolean check)
        {
            // Toggling rename can change the rename gate, so Next and the later step buttons are
            // recomputed.
            this.btnNext.Enabled = this.IsNextButtonEnabledOnRename();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 【設定内容をセットなど】ボタンクリック時の処理を行う。
        /// 【確定】ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlSortRegister1_SortInfoAddEvent(object sender, UserControls.Detail.SortInfoAddEventArgs e)
        {
            foreach (FAXTransferSortInfo info in this.userControlAddressList1.GetSelectedFAXTranSortInfos())
            {
                // Every selected address-list entry gets the chosen sort ID.
                info.SortInfoID = e.SortInfo.ID;
            }
            this.userControlAddressList1.RefreshFaxIDList();
            // Assigning a sort can complete the default sort condition and enable Next.
            this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 【設定内容をクリア】ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlSortRegister1_SortInfoUndoEvent(object sender, EventArgs e)
        {
            foreach (FAXTransferSortInfo info in this.userControlAddressList1.GetSelectedFAXTranSortInfos())
            {
                // An empty sort ID counts as not set, for example in IsSortSet's IsNullOrEmpty
                // check.
                info.SortInfoID = "";
            }
            this.userControlAddressList1.RefreshFaxIDList();
            this.btnNext.Enabled = this.IsNextButtonEnabledOnSort();
            this.ChangeRadioButtonEnabled();
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 更新ボタンクリック時の処理を行う。 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlSortRegister1_UpdateSortInfoEvent(object sender, UserControls.Detail.UpdateSortInfoEventArgs e)
        {
            // The address list gets the updated sort list so its rows show the new names.
            this.userControlAddressList1.SetSortList(e.SortInfoList);

            //元の振分け情報がある場合は一覧を再表示する。
            if (e.OriginalSortInfo != null)
            {
                // The list is redrawn only when an original entry existed.
                this.userControlAddressList1.RefreshFaxIDList();
            }
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 削除ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool userControlSortRegister1_CanDeleteSortInfo(object sender, UserControls.Detail.SortInfoDeleteEventArgs e)
        {
            // ユーザボタンに割当たっているかどうか
            if (panelAccess.SelectUseButton() != null)
            {
                // User buttons are checked first; any match on SortInfoID blocks deletion.
                foreach (UseButton info in this.panelAccess.SelectUseButton())
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }
            // スキャン振分けに割当たっているかどうか
            if (this.sortAccess.ScanSortSetting.ScanSortList != null)
            {
                // Scan sort entries are checked next.
                foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }
            // その他の振分けに割当たっているかどうか
            if(this.sortAccess.OtherSortSetting.OtherFileList != null)
            {
                // Other-file sort entries come from the working copy and are only read here.
                foreach (OtherFileinfo info in this.sortAccess.OtherSortSetting.OtherFileList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }
            // 定型箱振分けに割当たっているかどうか
            if (this.sortAccess.BoxSortSetting.BoxSortList != null)
            {
                // Box sort entries are checked by SortInfoID.
                foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }
            // FAXTSI設定振分けに割当たっているかどうか
            if (this.sortAccess.FAXTSISortSetting.FAXTSISortList != null)
            {
                // TSI sort entries are checked by SortInfoID.
                foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }
            // FAX転送振分けに割当たっているかどうか
            if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList != null)
            {
                // FAX transfer entries are checked last; the first reference found anywhere
                // returns false.
                foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
                {
                    if (info.SortInfoID == e.SortInfo.ID)
                    {
                        return false;
                    }
                }
            }
            // Reached only when none of the six sources references the sort entry.
            return true;
        }
        /// <summary>
        /// 【設定内容をセットなど】ボタンクリック時の処理を行う。
        /// 【確定】ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlNoticeRegister1_NoticeInfoAddEvent(object sender, UserControls.Detail.NoticeInfoAddEventArgs e)
        {
            foreach (FAXTransferSortInfo info in this.userControlAddressList1.GetSelectedFAXTranSortInfos())
            {
                // Every selected entry gets the chosen notice ID.
                info.NoticeInfoID = e.NoticeInfo.NoticeInfoID;
            }
            this.userControlAddressList1.RefreshFaxIDList();
            // Notice is the last step, so only Save is recomputed; no later step button depends on
            // it.
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 【設定内容をクリア】ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlNoticeRegister1_NoticeInfoUndoEvent(object sender, EventArgs e)
        {
            foreach (FAXTransferSortInfo info in this.userControlAddressList1.GetSelectedFAXTranSortInfos())
            {
                // A cleared notice uses the literal NOTICE_NON instead of an empty string, unlike
                // rename and sort, which use an empty string.
                info.NoticeInfoID = "NOTICE_NON";
            }
            this.userControlAddressList1.RefreshFaxIDList();
            // Clearing notices can disable Save when notice is switched on.
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 更新ボタンクリック時の処理を行う。 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userControlNoticeRegister1_UpdateNoticeInfoEvent(object sender, UserControls.Detail.UpdateNoticeInfoEventArgs e)
        {
            // The address list gets the updated notice list.
            this.userControlAddressList1.SetNoticeList(e.NoticeInfoList);

            //元の通知先情報がある場合は一覧を再表示する。
            if (e.OriginalNoticeInfo != null)
            {
                // The list is redrawn only when an original notice entry existed.
                this.userControlAddressList1.RefreshFaxIDList();
            }
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 削除ボタンクリック時の処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool userControlNoticeRegister1_CanDeleteNoticeInfo(object sender, UserControls.Detail.NoticeInfoDeleteEventArgs e)
        {
            // ユーザボタンで割り当たっているかどうか
            if (panelAccess.SelectUseButton() != null)
            {
                // User buttons are checked by NoticeInfoID.
                foreach (UseButton info in this.panelAccess.SelectUseButton())
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }
            // スキャン振分けで割り当たっているかどうか
            if (this.sortAccess.ScanSortSetting.ScanSortList != null)
            {
                // Each scan entry can hold several notices, so its NoticeList is scanned as well.
                foreach (ScanSortInfo info in this.sortAccess.ScanSortSetting.ScanSortList)
                {
                    foreach (DRADEVIO.SortDataModels.Sort.NoticeInfo notceInfo in info.NoticeList)
                    {
                        if (notceInfo.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                        {
                            return false;
                        }
                    }
                }
            }
            // その他振分けで割り当たっているかどうか
            if (this.sortAccess.OtherSortSetting.OtherFileList != null)
            {
                // Other-file entries hold a single notice ID.
                foreach (OtherFileinfo info in this.sortAccess.OtherSortSetting.OtherFileList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }
            // 定型箱振分けで割り当たっているかどうか
            if (this.sortAccess.BoxSortSetting.BoxSortList != null)
            {
                // Box sort entries are checked by notice ID.
                foreach (BoxSortInfo info in this.sortAccess.BoxSortSetting.BoxSortList)
                {
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }
            // FAXTSI設定振分けで割り当たっているかどうか
            if (this.sortAccess.FAXTSISortSetting.FAXTSISortList != null)
            {
                foreach (FAXTSISortInfo info in this.sortAccess.FAXTSISortSetting.FAXTSISortList)
                {
                    // TSI entries are checked by notice ID.
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }
            // FAX転送振分けで割り当たっているかどうか
            if (this.sortAccess.FAXTransferSortSetting.FAXTransferSortList != null)
            {
                foreach (FAXTransferSortInfo info in this.sortAccess.FAXTransferSortSetting.FAXTransferSortList)
                {
                    // FAX transfer entries are checked last; any match blocks deletion.
                    if (info.NoticeInfoID == e.NoticeInfo.NoticeInfoID)
                    {
                        return false;
                    }
                }
            }
            // Reached only when no source references the notice.
            return true;
        }

        /// <summary>
        /// 「通知を行う」CHECKボックスCheckCahnge時に、保存が有効になるかどうかのチェック
        /// </summary>
        /// <param name="sender">イベント呼び出し元</param>
        /// <param name="check">チェックボックスFlag</param>
        private void userControlNoticeRegister1_ChangedCheckValied(object sender, Boolean check)
        {
            // Toggling notice on can disable Save until an address-list entry has a notice.
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }

        /// <summary>
        /// 「FAX通知しない(送信元通知も行わない)」CHECKボックスCheckCahnge時に、保存が有効になるかどうかのチェック
        /// </summary>
        /// <param name="sender">イベント呼び出し元</param>
        /// <param name="check">チェックボックスFlag</param>
        private void userControlNoticeRegister1_ChangeErrorNoticeValid(object sender, Boolean check)
        {
            // The error-notice toggle is not part of the Save check, but the check is run again
            // and the change is marked as pending.
            this.btnSave.Enabled = this.IsSaveButtonEnabledOnNotice();
            this.m_isUpdateSettings = true;
            userControlMFPList1.SetUpdateSortSettings(true);
        }
        #endregion イベント

        
    }
}
