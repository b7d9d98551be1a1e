/*
 * Edits the new-arrival notice settings: whether notices are on, which sort destinations send
 * notices and to which groups, and the SMTP mail settings. The constructor reads the current
 * settings from the shared data access object and deep-copies them into a separate working data
 * access object, and every add, edit and delete works only on that copy. The checkbox handlers and
 * InitControlSetting keep the group boxes enabled in a chain: notices on enables the list and the
 * mail checkbox, mail on enables the SMTP box, and account on enables the credentials box. Save
 * validates through CheckNoticeSetting, writes the form values into the copy, hands the copy to
 * the shared object and writes the XML file; Cancel just closes, so the shared object keeps its
 * earlier settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using SortManagerSetting.Common;

namespace SortManagerSetting.Notice
{
    public partial class frmNoticeSetting : Form
    {
        /// <summary>設定ファイル</summary>
        string m_SettingFileNotice = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.CONFIG_FOLDER + @"/NoticeSetting.xml";

        /// <summary>リソース情報</summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>メッセージデータアクセス</summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>最大件数 ※仕様上50件</summary>
        private const int MAX_COUNT = 50;

        /// <summary>新着設定データアクセスクラス</summary>
        private NoticeDataAccess m_NoticeDataAccess;
        /// <summary>新着設定情報クラス</summary>
        private NoticeSetting m_NoticeSettingOrg;

        /// <summary>新着設定データアクセスクラス(一時)</summary>
        private NoticeDataAccess m_NoticeDataTmpAccess;

        #region frmNoticeSetting
        /// <summary>
        /// 新着通知設定画面コンストラクタ
        /// </summary>
        public frmNoticeSetting()
        {
            // Must run first so every control exists before the init methods below set their
            // values and enabled states.
            InitializeComponent();

            // Shared data access object: it is only read here and in the group-name lookups, and
            // only written on a successful path through btnSave_Click.
            this.m_NoticeDataAccess = InternalDataControlSingleton.GetInstance().NoticeDataAccess;

            // The working copy that the list buttons and the detail dialog change, so edits made
            // before Cancel are thrown away with the form.
            m_NoticeDataTmpAccess = new NoticeDataAccess();
            this.m_NoticeSettingOrg = m_NoticeDataAccess.GetNoticeSettingInfo();
            // A deep copy rather than the same reference, so changing the working folder list or
            // SMTP info leaves m_NoticeSettingOrg and the shared object unchanged until Save
            // assigns the copy back.
            m_NoticeDataTmpAccess.NoticeSetting = (NoticeSetting)InternalDataControlSingleton.GetInstance().DeepCopy(m_NoticeSettingOrg);

            // Values are loaded before InitControlSetting runs, because InitControlSetting decides
            // enabled states from the checkbox values set here.
            InitControlValue();
            InitControlSetting();
        }
        #endregion

        #region InitControlValue
        /// <summary>
        /// 初期表示値の設定
        /// </summary>
        public void InitControlValue()
        {
            #region チェックボックス・テキストボックスの初期化
            // Any exception while reading the settings is logged and the remaining fields keep
            // their designer defaults; the resource block below still runs because it has its own
            // try.
            try
            {
                // Reads from the working copy, which at this point holds the same values as the
                // original.
                NoticeSetting setting = m_NoticeDataTmpAccess.GetNoticeSettingInfo();
                this.chkNoticeFunction.Checked = setting.IsNoticeEnable;
                this.chkMailFunction.Checked = setting.SMTPInfo.IsSMTPEnable;
                this.txtSmtpFrom.Text = setting.SMTPInfo.SMTPFrom;
                this.txtSmtpAddress.Text = setting.SMTPInfo.SMTPAddress;
                // Port and timeout are stored as numbers and shown as text; btnSave_Click parses
                // them back with int.Parse.
                this.txtSmtpPortNo.Text = setting.SMTPInfo.SMTPPort.ToString();
                this.txtSmtpTimeout.Text = setting.SMTPInfo.SMTPTimeout.ToString();
                this.chkSmtpAccount.Checked = setting.SMTPInfo.IsSMTPAuthEnable;
                this.txtSmtpAccountName.Text = setting.SMTPInfo.SMTPAccount;
                this.txtSmtpAccountPassword.Text = setting.SMTPInfo.SMTPPassword;
            }
            catch (System.Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            #endregion

            #region リソースからタイトル等を初期化

            // Replaces the designer's fixed captions with resource strings; a failure partway
            // leaves the captions already set and the designer text for the rest.
            try
            {
                this.Text = rm.GetString("STR6_FRM_1");
                this.grbActionSetting.Text = rm.GetString("STR6_GRB_1");
                this.grbSmtpSetting.Text = rm.GetString("STR6_GRB_2");
                this.grbSmtpAuth.Text = rm.GetString("STR6_GRB_3");
                this.lblSmtpAddress.Text = rm.GetString("STR6_LBL_1");
                this.lblSmtpFrom.Text = rm.GetString("STR6_LBL_2");
                this.lblSmtpPortNo.Text = rm.GetString("STR6_LBL_3");
                this.lblSmtpTimeout.Text = rm.GetString("STR6_LBL_4");
                this.lblSeconds.Text = rm.GetString("STR6_LBL_5");
                this.lblSmtpAccountName.Text = rm.GetString("STR6_LBL_6");
                this.lblSmtpAccountPassword.Text = rm.GetString("STR6_LBL_7");
                this.chkNoticeFunction.Text = rm.GetString("STR6_CHK_1");
                this.chkMailFunction.Text = rm.GetString("STR6_CHK_2");
                this.chkSmtpAccount.Text = rm.GetString("STR6_CHK_3");
                // Columns are reached by position: 0 is the notice name column and 1 is the group
                // name column, in the order the designer added them.
                this.lstNoticeList.Columns[0].HeaderText = rm.GetString("STR6_LSC_1");
                this.lstNoticeList.Columns[1].HeaderText = rm.GetString("STR6_LSC_2");
                this.btnNoticeAdd.Text = rm.GetString("STR6_BTN_1");
                this.btnNoticeUpdate.Text = rm.GetString("STR6_BTN_2");
                this.btnNoticeDelete.Text = rm.GetString("STR6_BTN_3");
                this.btnSave.Text = rm.GetString("STR6_BTN_4");
                this.btnCancel.Text = rm.GetString("STR6_BTN_5");
            }
            catch (System.Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            #endregion
        }
        #endregion

        #region InitControlSetting
        /// <summary>
        /// 表示値による制御
        /// </summary>
        public void InitControlSetting()
        {
            #region チェックの制御

            // Notices off disables the destination list and the mail checkbox together, so mail
            // can only be toggled while notices are on.
            if (this.chkNoticeFunction.Checked)
            {
                this.grbActionSetting.Enabled = true;
                this.chkMailFunction.Enabled = true;
            }
            else
            {
                this.grbActionSetting.Enabled = false;
                this.chkMailFunction.Enabled = false;
            }

            // The SMTP box needs both checkboxes, because a checked mail box still means nothing
            // while notices are off.
            if (this.chkMailFunction.Checked && this.chkNoticeFunction.Checked)
            {
                this.grbSmtpSetting.Enabled = true;
            }
            else
            {
                this.grbSmtpSetting.Enabled = false;
            }

            // The credentials box follows only the account checkbox; it sits inside the SMTP box,
            // so it is still unusable while that box is disabled.
            if (this.chkSmtpAccount.Checked)
            {
                this.grbSmtpAuth.Enabled = true;
            }
            else
            {
                this.grbSmtpAuth.Enabled = false;
            }

            #endregion

            #region DataGridView初期化

            try
            {
                // When the list is null, no rows are added and the edit and delete buttons end up
                // disabled below.
                List<NoticeFolderSetting> noticeFolder = m_NoticeDataTmpAccess.GetNoticeFolderList();
                string temp;

                if (noticeFolder != null)
                {
                    foreach (NoticeFolderSetting noticeFolderSetting in noticeFolder)
                    {
                        // Builds the group column text by joining the group names with commas and
                        // no spaces, e.g. IDs [a, b] whose names are "Sales" and "Admin" give
                        // "Sales,Admin"; an empty ID list gives an empty cell.
                        temp = "";
                        for (int i = 0; i < noticeFolderSetting.GroupIDList.Count; i++)
                        {
                            if (i != 0)
                            {
                                temp = temp + ",";
                            }
                            // Group names are looked up through the shared data access object, not
                            // the working copy.
                            temp = temp + m_NoticeDataAccess.SelectNoticeGroupInfo(noticeFolderSetting.GroupIDList[i]).GroupName;
                        }
                        // Cell values follow column order: notice name first, then the joined
                        // group names.
                        this.lstNoticeList.Rows.Add(noticeFolderSetting.NoticeInfoName, temp);
                    }
                }

                //初期表示値の設定
                if (this.lstNoticeList.Rows.Count > 0)
                {
                    // Edit and delete need a row to act on, so they are enabled only when the grid
                    // has at least one row.
                    this.btnNoticeUpdate.Enabled = true;
                    this.btnNoticeDelete.Enabled = true;
                }
                else
                {
                    this.btnNoticeUpdate.Enabled = false;
                    this.btnNoticeDelete.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            //同期化中の仕分けスキャン済み件数取得中はボタンを無効にする
            if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)SortManagerStatus.Sync)
            {
                // While the service reports the sync state, adding, deleting and saving are
                // blocked; editing is not disabled here.
                this.btnNoticeAdd.Enabled = false;
                this.btnNoticeDelete.Enabled = false;
                this.btnSave.Enabled = false;
            }

            #endregion
        }
        #endregion

        #region btnNoticeAdd_Click
        /// <summary>
        /// 新規登録ボタンクリック処理
        /// 
        /// 新規登録ボタンが押下された時の処理です。
        /// "新着通知仕分け先詳細設定画面"と共通の画面を表示し、OKボタンが入力された場合
        /// に一覧表示に新規追加を行います。
        /// </summary>
        private void btnNoticeAdd_Click(object sender, EventArgs e)
        {
            //50件の場合はメッセージを表示
            if (this.lstNoticeList.Rows.Count >= MAX_COUNT)
            {
                // The check uses >= so the 50th row is the last one allowed; with 50 rows a
                // message is shown and no dialog opens.
                MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.MAX50, EnumMsgTypeID.ERR.ToString()));
                return;
            }

            // Remembers the selected row before the dialog, because the grid is cleared and
            // rebuilt after a successful add and the selection would otherwise be lost.
            int currentIndex;

            //対象となるRowを取得
            if (lstNoticeList.CurrentRow != null)
            {
                currentIndex = this.lstNoticeList.CurrentRow.Index;
            }
            else
            {
                currentIndex = -1;
            }

            //リスト追加画面表示
            frmNoticeListSetting editDialog = new frmNoticeListSetting(m_NoticeDataTmpAccess);
            // The dialog gets the working copy; nothing is inserted unless the dialog returns OK.
            if (editDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DateTime dt = DateTime.Now;
                    string dtstr = dt.ToString("yyMMddHHmmss");
                    // The ID is "NTC_" followed by 12 digits: two-digit year, month, day, hour,
                    // minute and second of the moment OK was accepted.
                    string sNoticeInfoId = "NTC_" + dtstr;

                    //新着通知情報IDの設定
                    editDialog.GetNoticeFolderSetting().NoticeInfoID = sNoticeInfoId;
                    // The ID is written onto the object the dialog returns before that object is
                    // inserted into the working copy.
                    m_NoticeDataTmpAccess.InsertFolderSetting(editDialog.GetNoticeFolderSetting());

                    // The whole grid is rebuilt from the working copy instead of appending one
                    // row, so row order follows the list held by the data access object.
                    this.lstNoticeList.Rows.Clear();

                    List<NoticeFolderSetting> noticeFolder = m_NoticeDataTmpAccess.GetNoticeFolderList();
                    string temp;

                    foreach (NoticeFolderSetting noticeFolderSetting in noticeFolder)
                    {
                        temp = "";
                        for (int i = 0; i < noticeFolderSetting.GroupIDList.Count; i++)
                        {
                            if (i != 0)
                            {
                                temp = temp + ",";
                            }
                            temp = temp + m_NoticeDataAccess.SelectNoticeGroupInfo(noticeFolderSetting.GroupIDList[i]).GroupName;
                        }
                        this.lstNoticeList.Rows.Add(noticeFolderSetting.NoticeInfoName, temp);
                    }

                    // Reselects the row that was current before the add, by index; with no earlier
                    // selection, the rebuilt grid keeps its default selection.
                    if (currentIndex > -1)
                    {
                        //カーソル位置を設定
                        this.lstNoticeList.Rows[currentIndex].Selected = true;
                        // Moving CurrentCell to the first selected cell also moves the current
                        // row, which the edit and delete handlers read through
                        // CurrentCell.RowIndex.
                        this.lstNoticeList.CurrentCell = this.lstNoticeList.SelectedCells[0];
                    }

                }
                catch (System.Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
            }

            //初期表示値の設定
            if (this.lstNoticeList.Rows.Count > 0)
            {
                // Runs whether or not the dialog returned OK, so button states always match the
                // row count after the attempt.
                this.btnNoticeUpdate.Enabled = true;
                this.btnNoticeDelete.Enabled = true;
            }
            else
            {
                this.btnNoticeUpdate.Enabled = false;
                this.btnNoticeDelete.Enabled = false;
            }

            //開放します
            editDialog.Dispose();

        }
        #endregion

        #region btnNoticeUpdate_Click
        /// <summary>
        /// 編集ボタンクリック処理
        /// 
        /// 編集ボタンが押下された時の処理です。
        /// "新着通知仕分け先詳細設定画面"と共通の画面を更新モードで表示し、OKボタンが入力された場合
        /// に選択行の更新を行います。
        /// </summary>
        private void btnNoticeUpdate_Click(object sender, EventArgs e)
        {
            //一覧選択なしの場合、終了
            if (this.lstNoticeList.SelectedRows.Count == 0)
            {
                // With no selected row there is nothing to edit; double-clicks reach this handler
                // too.
                return;
            }

            //選択行の取得
            string nameNoticeFolder = lstNoticeList.Rows[lstNoticeList.CurrentCell.RowIndex].Cells["NoticeName"].Value.ToString();
            // The folder setting is found by its displayed name, so names act as the key between
            // grid rows and the working copy.
            NoticeFolderSetting noticeFolderSetting = m_NoticeDataTmpAccess.SelectNameNoticeFolderInfo(nameNoticeFolder);

            //編集画面で更新処理
            frmNoticeListSetting editDialog = new frmNoticeListSetting(m_NoticeDataTmpAccess, noticeFolderSetting);
            // The dialog opens in update mode on the found setting; the grid and the working copy
            // change only when it returns OK.
            if (editDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Only the current row's two cells are rewritten afterwards, rather than
                    // rebuilding the grid as the add handler does.
                    m_NoticeDataTmpAccess.UpdateNoticeFolderSetting(editDialog.GetNoticeFolderSetting());

                    //登録した通知情報名称の更新
                    this.lstNoticeList.Rows[lstNoticeList.CurrentCell.RowIndex].Cells["NoticeName"].Value = editDialog.GetNoticeFolderSetting().NoticeInfoName;

                    // Same comma-joined group name text as in InitControlSetting, built from the
                    // edited setting returned by the dialog.
                    string temp = "";
                    NoticeFolderSetting noticeFolderTmp = editDialog.GetNoticeFolderSetting();

                    for (int i = 0; i < noticeFolderTmp.GroupIDList.Count; i++)
                    {
                        if (i != 0)
                        {
                            temp = temp + ",";
                        }
                        temp = temp + m_NoticeDataAccess.SelectNoticeGroupInfo(noticeFolderTmp.GroupIDList[i]).GroupName;
                    }

                    //登録したグループ名称の更新
                    this.lstNoticeList.Rows[lstNoticeList.CurrentCell.RowIndex].Cells["GroupName"].Value = temp;

                }
                catch (System.Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
            }
            //開放します
            editDialog.Dispose();

        }
        #endregion

        #region btnNoticeDelete_Click
        /// <summary>
        /// 削除ボタンクリック処理
        /// 
        /// 削除ボタンが押下された時の処理です。
        /// 選択行の削除を行います。
        /// </summary>
        private void btnNoticeDelete_Click(object sender, EventArgs e)
        {
            // The result of the singleton's delete check; when it is false, neither the working
            // copy nor the grid changes.
            bool BelongFolder;

            try
            {
                //一覧選択なしの場合、終了
                if (this.lstNoticeList.SelectedRows.Count == 0)
                {
                    return;
                }


                //選択行の取得
                string nameNoticeFolder = lstNoticeList.Rows[lstNoticeList.CurrentCell.RowIndex].Cells["NoticeName"].Value.ToString();

                // The name of the current row is passed to the check, and the same name is used
                // for the delete.
                BelongFolder = InternalDataControlSingleton.GetInstance().CheckDeleteNoticeInfo(nameNoticeFolder);

                if (BelongFolder)
                {
                    //削除
                    m_NoticeDataTmpAccess.DeleteNoticeFolderSetting(nameNoticeFolder);
                    // The row is removed only after the working copy deletes the setting, so grid
                    // and copy stay in step.
                    this.lstNoticeList.Rows.RemoveAt(lstNoticeList.CurrentCell.RowIndex);
                }
            }
            catch (System.Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }


            //初期表示値の設定
            if (this.lstNoticeList.Rows.Count > 0)
            {
                // Deleting the last row leaves the grid empty, which disables edit and delete.
                this.btnNoticeUpdate.Enabled = true;
                this.btnNoticeDelete.Enabled = true;
            }
            else
            {
                this.btnNoticeUpdate.Enabled = false;
                this.btnNoticeDelete.Enabled = false;
            }
        }
        #endregion

        #region btnSave_Click
        /// <summary>
        /// 保存ボタンクリック処理
        /// 
        /// 保存ボタンが押下された時の処理です。
        /// 画面の設定内容をデータクラスに設定し、XMLファイルに保存します。
        /// 保存に成功した場合、画面を閉じ、失敗した場合、画面を閉じずメッセージを表示します。
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed check has already shown its message and marked the field, so the form stays
            // open.
            if (!CheckNoticeSetting())
            {
                return;
            }

            try
            {
                // A new SMTPInfo is filled from the form and replaces the working copy's SMTP info
                // as a whole.
                SMTPInfo SMTPInfo = new SMTPInfo();

                SMTPInfo.IsSMTPEnable = (this.chkMailFunction.Checked);
                SMTPInfo.SMTPFrom = txtSmtpFrom.Text;
                SMTPInfo.SMTPAddress = txtSmtpAddress.Text;
                // CheckNoticeSetting validates these fields only while mail is enabled; if mail is
                // off and a field is empty or not a number, int.Parse throws, the catch logs it
                // and the form stays open.
                SMTPInfo.SMTPPort = int.Parse(txtSmtpPortNo.Text);
                SMTPInfo.SMTPTimeout = int.Parse(txtSmtpTimeout.Text);
                SMTPInfo.IsSMTPAuthEnable = (this.chkSmtpAccount.Checked);
                SMTPInfo.SMTPAccount = txtSmtpAccountName.Text;
                SMTPInfo.SMTPPassword = txtSmtpAccountPassword.Text;

                // The notice flag and the SMTP info go into the working copy first, so the copy
                // holds everything before it is handed over.
                m_NoticeDataTmpAccess.UpdateNoticeFunction(chkNoticeFunction.Checked);
                m_NoticeDataTmpAccess.UpdateNoticeSMTPInfo(SMTPInfo);
                

                // The shared object now holds the working copy's setting, which is then written to
                // m_SettingFileNotice.
                m_NoticeDataAccess.NoticeSetting = m_NoticeDataTmpAccess.NoticeSetting;
                bool ret = m_NoticeDataAccess.NoticeSettingDataSave(m_SettingFileNotice);

                // A false return shows the common settings error message and keeps the form open
                // so the user can retry or cancel.
                if (!ret)
                {
                    //メッセージを表示する
                    MessageControl.OutPutMessage(msg.GetMessage("1", (int)EnumMsgCodeID.MSG_COMMON_SETTING_ERR, EnumMsgTypeID.ERR.ToString()));
                    return;
                }

                // OK is set only after the file was written successfully, which lets the caller
                // tell a save from a cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
            catch (System.Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);

            }

        }
        #endregion

        #region btnCancel_Click
        /// <summary>
        /// キャンセルボタンクリック処理
        /// 
        /// キャンセルボタンが押下された時の処理です。
        /// 画面を閉じます。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //画面を閉じます
            this.Close();
        }
        #endregion

        #region chkNoticeFunction_CheckedChanged
        /// <summary>
        /// 通知機能を有効するのチェック変更時の処理
        /// 
        /// グループボックスの活性を制御します。
        /// </summary>
        private void chkNoticeFunction_CheckedChanged(object sender, System.EventArgs e)
        {
            // Applies the same chain as InitControlSetting: turning notices on re-enables the SMTP
            // box only when mail is still checked.
            if (this.chkNoticeFunction.Checked)
            {
                this.grbActionSetting.Enabled = true;
                this.chkMailFunction.Enabled = true;

                if (this.chkMailFunction.Checked)
                {
                    this.grbSmtpSetting.Enabled = true;
                }
                else
                {
                    this.grbSmtpSetting.Enabled = false;
                }
            }
            else
            {
                // All three are disabled together, but the mail and account checkbox values are
                // kept for when notices are turned back on.
                this.grbActionSetting.Enabled = false;
                this.chkMailFunction.Enabled = false;
                this.grbSmtpSetting.Enabled = false;
            }
        }
        #endregion

        #region chkSmtpAccount_CheckedChanged
        /// <summary>
        /// SMTP認証の使用するのチェック変更時の処理
        /// 
        /// グループボックスの活性を制御します。
        /// </summary>
        private void chkSmtpAccount_CheckedChanged(object sender, System.EventArgs e)
        {
            // Also wired through the checkbox's Click event.
            if (this.chkSmtpAccount.Checked)
            {
                this.grbSmtpAuth.Enabled = true;
            }
            else
            {
                this.grbSmtpAuth.Enabled = false;
            }
        }
        #endregion

        #region chkMailFunction_CheckedChanged
        /// <summary>
        /// メール送信機能を有効するにのチェック変更時の処理
        /// 
        /// グループボックスの活性を制御します。
        /// </summary>
        private void chkMailFunction_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the SMTP box is toggled here; the notices checkbox does not need checking
            // because the mail checkbox is disabled whenever notices are off.
            if (this.chkMailFunction.Checked)
            {
                this.grbSmtpSetting.Enabled = true;
            }
            else
            {
                this.grbSmtpSetting.Enabled = false;
            }
        }
        #endregion

        #region CheckNoticeSetting
        /// <summary>
        /// 通知先フォルダ一覧画面の入力値のチェックをします。
        /// </summary>
        /// <returns>
        /// true : チェックOK
        /// false: チェックNG
        /// </returns>
        public bool CheckNoticeSetting()
        {
            // Starts true and becomes false on the first failing field or on any exception.
            bool bRet = true;

            //枠をクリア
            this.txtSmtpFrom.BackColor = System.Drawing.Color.Empty;
            // Every field's red marking from an earlier attempt is cleared first, so only the
            // field failing now is shown in red.
            this.txtSmtpAddress.BackColor = System.Drawing.Color.Empty;
            this.txtSmtpPortNo.BackColor = System.Drawing.Color.Empty;
            this.txtSmtpTimeout.BackColor = System.Drawing.Color.Empty;
            this.txtSmtpAccountName.BackColor = System.Drawing.Color.Empty;
            this.txtSmtpAccountPassword.BackColor = System.Drawing.Color.Empty;

            try
            {
                // With mail off, nothing is checked and the result is true.
                if (this.chkMailFunction.Checked)
                {
                    // サーバーアドレスのチェックをします。
                    if (this.txtSmtpAddress.Text.Length == 0)
                    {
                        
                        // The checks form one else-if chain in screen order: address, sender,
                        // port, timeout, then account fields, so only the first failing field gets
                        // a message, focus and red background.
                        MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.Empty1, EnumMsgTypeID.ERR.ToString()));
                        this.txtSmtpAddress.Focus();
                        this.txtSmtpAddress.BackColor = System.Drawing.Color.Red;
                        bRet = false;
                    }
                    else if (StrCommon.HaveEMChar(this.txtSmtpAddress.Text))
                    {
                        //絵文字が含まれている場合はエラー
                        MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.EmojiErr, EnumMsgTypeID.ERR.ToString()));
                        this.txtSmtpAddress.Focus();
                        this.txtSmtpAddress.BackColor = System.Drawing.Color.Red;
                        bRet = false;
                    }
                        // 送信元メールアドレスのチェックをします。
                    else if (this.txtSmtpFrom.Text.Length == 0)
                    {
                        
                        MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.Empty2, EnumMsgTypeID.ERR.ToString()));
                        this.txtSmtpFrom.Focus();
                        this.txtSmtpFrom.BackColor = System.Drawing.Color.Red;
                        bRet = false;
                    }
                    else if (StrCommon.HaveEMChar(this.txtSmtpFrom.Text))
                    {
                        //絵文字が含まれている場合はエラー
                        MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.EmojiErr, EnumMsgTypeID.ERR.ToString()));
                        this.txtSmtpFrom.Focus();
                        this.txtSmtpFrom.BackColor = System.Drawing.Color.Red;
                        bRet = false;
                    }
                    // ポート番号のチェックをします。
                    else if (this.txtSmtpPortNo.Text.Length == 0)
                    {
                        
                        // An empty port is reported before parsing, so int.Parse below only sees a
                        // non-empty string.
                        MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.Empty3, EnumMsgTypeID.ERR.ToString()));
                        this.txtSmtpPortNo.Focus();
                        this.txtSmtpPortNo.BackColor = System.Drawing.Color.Red;
                        bRet = false;
                    }
                    else if ((int.Parse(this.txtSmtpPortNo.Text) < 1) || (int.Parse(this.txtSmtpPortNo.Text) > 65535))
                    {
                        
                        // Accepts 1 to 65535: "25" passes, while "0" and "70000" fail; a value
                        // int.Parse cannot read goes to the catch and returns false.
                        MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.INPUTERR1, EnumMsgTypeID.ERR.ToString()));
                        this.txtSmtpPortNo.Focus();
                        this.txtSmtpPortNo.BackColor = System.Drawing.Color.Red;
                        bRet = false;
                    }
                    // 接続タイムアウトのチェックをします。
                    else if (this.txtSmtpTimeout.Text.Length == 0)
                    {
                        
                        MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.Empty4, EnumMsgTypeID.ERR.ToString()));
                        this.txtSmtpTimeout.Focus();
                        this.txtSmtpTimeout.BackColor = System.Drawing.Color.Red;
                        bRet = false;
                    }
                    else if (int.Parse(this.txtSmtpTimeout.Text) > 300)
                    {
                        
                        // Only the upper limit is checked here: "300" passes and "301" fails.
                        MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.INPUTERR2, EnumMsgTypeID.ERR.ToString()));
                        this.txtSmtpTimeout.Focus();
                        this.txtSmtpTimeout.BackColor = System.Drawing.Color.Red;
                        bRet = false;
                    }
                    // ユーザーのチェックをします。
                    else if (this.chkSmtpAccount.Checked)
                    {
                        // Account fields are checked only while the account checkbox is on; the
                        // name must be non-empty and free of emoji.
                        if (this.txtSmtpAccountName.Text.Length == 0)
                        {
                            
                            MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.Empty5, EnumMsgTypeID.ERR.ToString()));
                            this.txtSmtpAccountName.Focus();
                            this.txtSmtpAccountName.BackColor = System.Drawing.Color.Red;
                            bRet = false;
                        }
                        else if (StrCommon.HaveEMChar(this.txtSmtpAccountName.Text))
                        {
                            //絵文字が含まれている場合はエラー
                            MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.EmojiErr, EnumMsgTypeID.ERR.ToString()));
                            this.txtSmtpAccountName.Focus();
                            this.txtSmtpAccountName.BackColor = System.Drawing.Color.Red;
                            bRet = false;
                        }
                            // パスワードのチェックをします。
                        else if (StrCommon.HaveEMChar(this.txtSmtpAccountPassword.Text))
                        {
                            //絵文字が含まれている場合はエラー
                            MessageControl.OutPutMessage(msg.GetMessage("6", (int)EnumMsgCodeID.EmojiErr, EnumMsgTypeID.ERR.ToString()));
                            // The password may be empty; it is only checked for emoji.
                            this.txtSmtpAccountPassword.Focus();
                            this.txtSmtpAccountPassword.BackColor = System.Drawing.Color.Red;
                            bRet = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A parse or lookup failure counts as a failed check, so Save does not go on to
                // write the file.
                bRet = false;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            return bRet;
        }
        #endregion

        #region TextKeyPress
        /// <summary>
        /// 接続タイムアウトテキスト入力制御
        /// </summary>
        private void txtSmtpTimeout_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Digits pass through unchanged; any other character is dropped by setting Handled,
            // except backspace, whose character code is 8.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        ///ポート番号番号テキスト入力制御
        /// </summary>
        private void txtSmtpPortNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same filter as the timeout box: only digits and backspace reach the text.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region lstNoticeList_CellDoubleClick
        /// <summary>
        /// 一覧ダブルクリック時の処理です
        /// 
        /// 一覧メッセージ詳細設定を呼び出します。
        /// </summary>
        private void lstNoticeList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on the column header gives row index -1 and is ignored.
                if (e.RowIndex < 0 || e.RowIndex > this.lstNoticeList.RowCount)
                {
                    // Editing is delegated to the edit button, so double-click follows the same
                    // selection handling and dialog flow as btnNoticeUpdate_Click.
                    return;
                }
                //編集ボタンクリック
                this.btnNoticeUpdate.PerformClick();
            }
            catch (System.Exception ex)
            {
                // Errors from the edit flow started here are logged instead of being passed on to
                // the grid event.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
        #endregion
    }
}
