/*
 * Shows the sort destinations held by the shared InternalDataControlSingleton in a read-only grid
 * and edits them through frmSortDetailSetting dialogs. Load deep-copies the shared SortSetting
 * into m_SortControlTmpData. Add, Edit and Delete then change that copy and the grid rows side by
 * side, matching records to rows by the SortName cell. Delete also queues the destination's
 * category study file in m_DeleteFilePaths. Save hands the copy to the shared SortDataAccess,
 * writes it to settingFile, deletes the queued files and closes with OK, while Cancel only closes.
 * Load must run first, since every handler uses the copy and the notice data it sets up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Common;
using SortManagerSetting.Control;

namespace SortManagerSetting.Sort
{
    /// <summary>
    /// Lists sort destinations from the shared SortDataAccess and lets the user add, edit or delete
    /// them on a working copy that is written to settingFile on Save. Add, Delete and Save are
    /// locked while the sorting service is active.
    /// </summary>
    public class frmSortSetting : Form
    {
        #region 定数
        /// <summary>
        /// 文言置き換え用ID
        /// </summary>
        private const string m_constStrID = "NOTICE_NON";
        /// <summary>
        /// Upper bound on destinations, used both when loading the list and when adding.
        /// </summary>
        private const int LST_MAX_ITEMS = 100; // リスト最大件数

        #endregion

        #region メンバ変数

        /// <summary>
        /// 仕分け先情報保持クラス（本体）
        /// </summary>
        private SortDataAccess m_SortControlData;
        /// <summary>
        /// 仕分け先情報保持クラス（編集用）
        /// </summary>
        private SortDataAccess m_SortControlTmpData;

        /// <summary>
        /// 通知先設定データアクセスクラス
        /// </summary>
        private NoticeDataAccess m_NoticeDataAcc;

        /// <summary>
        /// 保存時に削除するカテゴリ学習ファイルパス
        /// </summary>
        private List<string> m_DeleteFilePaths = new List<string>();

        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnScanDelete;
        private System.Windows.Forms.Button btnScanAdd;
        private System.Windows.Forms.Button btnScanUpdate;
        /// <summary>
        /// InitializeComponent makes this grid read-only, single-select and full-row-select, so
        /// CurrentRow identifies the one destination that Edit and Delete act on.
        /// </summary>
        private System.Windows.Forms.DataGridView lstSortlist;
        private System.Windows.Forms.GroupBox grbSortSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanNo;
        /// <summary>
        /// The handlers pass the Name values of these columns to Cells[...], and the SortName cell
        /// is also the key used to find a record in the working copy, so renaming a column breaks
        /// those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Folder;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoticeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Host;
        #endregion

        #region 静的メンバ変数
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// メッセージデータアクセス
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        #endregion

        /// <summary>
        /// 仕分け先設定ファイルパス
        /// </summary>
        private string settingFile = System.AppDomain.CurrentDomain.BaseDirectory
                                   + EnumFolderName.SettingFolderName + "/SortSetting.xml";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSortSetting()
        {
            // Builds the controls and wires the Click, CellDoubleClick and Load handlers; no
            // destination data is read until the Load event fires.
            InitializeComponent();
        }

        #region ボタンイベント
        /// <summary>
        /// 仕分け先設定一覧画面ロードイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void frmSortSetting_Load(object sender, EventArgs e)
        {
            try
            {
                //表示文字列初期化
                strInit();

                //仕分け先情報保持クラス（本体）
                m_NoticeDataAcc = InternalDataControlSingleton.GetInstance().NoticeDataAccess;

                // Apart from this assignment, this field is read only as the source of the deep
                // copy below; Save writes back through the singleton's property, not through this
                // field.
                m_SortControlData = InternalDataControlSingleton.GetInstance().SortDataAccess;
                m_SortControlTmpData = new SortDataAccess();
                // Edits go to a deep copy of the shared setting, so add, edit and delete leave the
                // shared SortDataAccess untouched until Save assigns the copy back; closing with
                // Cancel discards them.
                m_SortControlTmpData.SortSetting = (SortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(m_SortControlData.SortSetting);

                //リストヘッダー設定
                lstSortlist.Columns[0].HeaderText = rm.GetString("STR12_LSC_1");
                // Indexes follow the column order of AddRange in InitializeComponent: No, name,
                // folder, notice name, type, host; the notice-name column uses key STR12_LSC_6.
                lstSortlist.Columns[1].HeaderText = rm.GetString("STR12_LSC_2");
                lstSortlist.Columns[2].HeaderText = rm.GetString("STR12_LSC_3");
                lstSortlist.Columns[3].HeaderText = rm.GetString("STR12_LSC_6");
                lstSortlist.Columns[4].HeaderText = rm.GetString("STR12_LSC_4");
                lstSortlist.Columns[5].HeaderText = rm.GetString("STR12_LSC_5");

                //仕分け先情報リストセット
                List<SortInfo> lstSortInfo = m_SortControlTmpData.SelectSortInfoList();
                // Declared outside the loop and overwritten in each matching case, so its value
                // only matters for the row added in that same iteration.
                string strType = "";
                // Loading stops after LST_MAX_ITEMS rows even if the settings hold more; row
                // numbers start at 1.
                for (int i = 0; lstSortInfo.Count > i && i < LST_MAX_ITEMS; i++)
                {
                    #region 宛先表から宛先名を取得
                    // Reset for every record so that a notice name found for the previous record
                    // never carries over to the next one.
                    string strNoticeName = "";
                    bool blNoticeNameName = false;

                    // The notice list is scanned in full for each record, and the break takes the
                    // first entry whose NoticeInfoID equals the record's NoticeID, so with
                    // duplicate IDs the earlier entry's name is shown.
                    foreach (NoticeFolderSetting NoticeInfo in m_NoticeDataAcc.GetNoticeFolderList())
                    {
                        if (lstSortInfo[i].NoticeID == NoticeInfo.NoticeInfoID)
                        {
                            strNoticeName = NoticeInfo.NoticeInfoName;
                            blNoticeNameName = true;
                            break;
                        }
                    }

                    // The no-notification label is used only when no notice entry matched; an
                    // entry whose ID equals m_constStrID keeps its own name. An ID that matches
                    // nothing and is not m_constStrID shows an empty name.
                    if (!blNoticeNameName && lstSortInfo[i].NoticeID == m_constStrID)
                    {
                        //「通知を送信しない」を宛先名とする
                        strNoticeName = rm.GetString("STR12_NTC_1");
                    }
                    #endregion
                    // A record whose ProtocolType is none of these three adds no row, although i
                    // still advances, so later rows keep numbers taken from the record index.
                    switch (lstSortInfo[i].ProtocolType)
                    {
                        // Local folders show LocalPath in the Folder column and leave Host empty;
                        // the two network types below do the reverse, leaving Folder empty and
                        // showing the host name from SMBInfo or FTPInfo.
                        case (int)ProtocolType.LOCAL_FOLDER:
                            strType = rm.GetString("STR12_TYPE_1");
                            this.lstSortlist.Rows.Add(i + 1, lstSortInfo[i].SortName, lstSortInfo[i].LocalPath,
                                strNoticeName, strType, "");
                            break;

                        case (int)ProtocolType.SMBv2:
                            strType = rm.GetString("STR12_TYPE_2");
                            // SMBInfo is dereferenced directly, so if it is null the resulting
                            // exception ends loading in the catch below with only the earlier rows
                            // shown.
                            this.lstSortlist.Rows.Add(i + 1, lstSortInfo[i].SortName, "",strNoticeName, strType, lstSortInfo[i].SMBInfo.HostName);
                            break;

                        case (int)ProtocolType.FTP:
                            strType = rm.GetString("STR12_TYPE_3");
                            this.lstSortlist.Rows.Add(i + 1, lstSortInfo[i].SortName, "", strNoticeName, strType, lstSortInfo[i].FTPInfo.HostName);
                            break;
                    }
                }

                // 設定可能回数チェック
                if (lstSortlist.Rows.Count > 0)
                {
                    btnScanUpdate.Enabled = true;
                    // While the service is active, Edit stays enabled but Delete does not; strInit
                    // has already disabled Save, so such edits cannot be written.
                    if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)Service.Active)
                    {
                        btnScanDelete.Enabled = false;
                    }
                    else
                    {
                        btnScanDelete.Enabled = true;
                    }
                }
                else
                {
                    // With no rows, Edit and Delete are both disabled, while Add keeps whatever
                    // state strInit left it in.
                    btnScanUpdate.Enabled = false;
                    btnScanDelete.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // Any failure during loading is logged with stack trace and message, and the form
                // stays open with whatever rows were added before the failure.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 表示文言初期化
        /// </summary>
        private void strInit()
        {
            // Captions come from rm and replace the Japanese default texts set in
            // InitializeComponent.
            try
            {
                //画面Text
                this.Text = rm.GetString("STR12_FRM_1");
                //グループボックス
                grbSortSet.Text = rm.GetString("STR12_GRB_1");
                //ボタン
                btnScanAdd.Text = rm.GetString("STR12_BTN_1");
                btnScanUpdate.Text = rm.GetString("STR12_BTN_2");
                btnScanDelete.Text = rm.GetString("STR12_BTN_3");
                btnSave.Text = rm.GetString("STR12_BTN_4");
                btnCancel.Text = rm.GetString("STR12_BTN_5");

                // strInit runs before the list is filled, and Load sets Edit and Delete again
                // afterwards from the row count, so the Delete lock is repeated there.
                if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)Service.Active)
                {
                    // The service state is read only once, here and in Load, and nothing later in
                    // this form re-enables Add or Save, so both stay locked for the form's
                    // lifetime if the service was active when it opened.
                    btnScanAdd.Enabled = false;
                    btnScanDelete.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and Load carries on with whatever captions and
                // button states were already set.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return;
            }

        }

        /// <summary>
        /// 新規ボタン押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnScanAdd_Click(object sender, EventArgs e)
        {
            // Checked before the detail dialog opens, so at LST_MAX_ITEMS rows no new destination
            // can be entered.
            if (lstSortlist.RowCount >= LST_MAX_ITEMS)
            {
                // Shows the maximum-count error through MessageControl and leaves both the working
                // copy and the grid unchanged.
                MessageControl.OutPutMessage(msg.GetMessage("12", (int)EnumMsgNo.APMSGNO_SortMax, EnumMsgTypeID.ERR.ToString()));
                return;
            }

            try
            {
                // The dialog receives the working copy, including any unsaved changes made earlier
                // in this session, rather than the shared data.
                frmSortDetailSetting frmScan = new frmSortDetailSetting(m_SortControlTmpData);

                // Only an OK result changes data; any other result skips straight to the button
                // refresh and disposal below.
                if (frmScan.ShowDialog() == DialogResult.OK)
                {
                    // 年月日を取得して文字列にする
                    DateTime dtNow = System.DateTime.Now;
                    // Twelve digits, two each for year, month, day, hour, minute and second, so
                    // the ID has one-second resolution.
                    string strYMD = dtNow.ToString("yyMMddHHmmss");
                    // SRT_+年月日
                    string strID = "SRT_" + strYMD;
                    // 設定ファイル名を格納
                    frmScan.GetSortInfo().ID = strID;

                    //フォルダ追加
                    m_SortControlTmpData.InsertSortInfo(frmScan.GetSortInfo());

                    //リスト表示
                    #region 宛先表名からID列を表示用IDに変換
                    string strNoticeName = "";
                    // Same notice-name lookup as in Load, applied to the record just returned by
                    // the dialog.
                    bool blNoticeNameName = false;

                    foreach (NoticeFolderSetting NoticeInfo in m_NoticeDataAcc.GetNoticeFolderList())
                    {
                        if (frmScan.GetSortInfo().NoticeID == NoticeInfo.NoticeInfoID)
                        {
                            strNoticeName = NoticeInfo.NoticeInfoName;
                            blNoticeNameName = true;
                            break;
                        }
                    }

                    if (!blNoticeNameName && frmScan.GetSortInfo().NoticeID == m_constStrID)
                    {
                        //「無通知」を宛先名とする
                        strNoticeName = rm.GetString("STR12_NTC_1");
                    }
                    #endregion

                    string strType;
                    SortInfo tmpSortInfo = frmScan.GetSortInfo();

                    switch (frmScan.GetSortInfo().ProtocolType)
                    {
                        case (int)ProtocolType.LOCAL_FOLDER:
                            strType = rm.GetString("STR12_TYPE_1");
                            // Rows.Count is read before the add, so the new row gets the next
                            // 1-based number.
                            this.lstSortlist.Rows.Add(lstSortlist.Rows.Count + 1, tmpSortInfo.SortName,
                               tmpSortInfo.LocalPath, strNoticeName, strType,"");
                            break;
                        case (int)ProtocolType.SMBv2:
                            strType = rm.GetString("STR12_TYPE_2");
                            this.lstSortlist.Rows.Add(lstSortlist.Rows.Count + 1, tmpSortInfo.SortName,
                               "", strNoticeName, strType, tmpSortInfo.SMBInfo.HostName);
                            break;
                        case (int)ProtocolType.FTP:
                            strType = rm.GetString("STR12_TYPE_3");
                            this.lstSortlist.Rows.Add(lstSortlist.Rows.Count + 1, tmpSortInfo.SortName,
                               "", strNoticeName, strType,tmpSortInfo.FTPInfo.HostName);
                            break;
                    }
                }

                // 設定可能回数チェック
                if (lstSortlist.Rows.Count > 0)
                {
                    // Delete is re-enabled here without the service check that Load makes. Add is
                    // itself disabled while the service is active, so this point is only reached
                    // when the service was inactive at Load.
                    btnScanUpdate.Enabled = true;
                    btnScanDelete.Enabled = true;
                }
                else
                {
                    btnScanUpdate.Enabled = false;
                    btnScanDelete.Enabled = false;
                }

                // ShowDialog leaves a modal form undisposed after it closes, so the dialog is
                // disposed here once its result has been read.
                frmScan.Dispose();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return;
            }

        }

        /// <summary>
        /// 編集ボタン押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnScanUpdate_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty or nothing is selected.
            if (this.lstSortlist.CurrentRow == null)
            {
                return;
            }

            // The record is looked up by the text in the current row's SortName cell, not by row
            // index or ID.
            try
            {
                //フォルダ名取得
                string strFolderName = this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["SortName"].Value.ToString();

                //仕分け先情報の取得
                SortInfo setInfo = m_SortControlTmpData.SelectSpecSortInfo(strFolderName);

                //仕分け先詳細設定画面 起動
                frmSortDetailSetting frmScan = new frmSortDetailSetting(m_SortControlTmpData, setInfo);

                // On OK, the working copy and the current row are both updated. Unlike Add, no new
                // ID is assigned, so the record keeps the ID that names its category study file.
                if (frmScan.ShowDialog() == DialogResult.OK)
                {
                    //フォルダ編集
                    m_SortControlTmpData.UpdateSortInfo(frmScan.GetSortInfo());

                    //リスト表示
                    SortInfo tmpSortInfo = frmScan.GetSortInfo();

                    #region 宛先表名からID列を表示用IDに変換
                    // The notice name is looked up again, so the NoticeName cell reflects the
                    // record as the dialog returned it.
                    string strNoticeName = "";
                    bool blNoticeNameName = false;

                    foreach (NoticeFolderSetting NoticeInfo in m_NoticeDataAcc.GetNoticeFolderList())
                    {
                        if (tmpSortInfo.NoticeID == NoticeInfo.NoticeInfoID)
                        {
                            strNoticeName = NoticeInfo.NoticeInfoName;
                            blNoticeNameName = true;
                            break;
                        }
                    }

                    if (!blNoticeNameName && tmpSortInfo.NoticeID == m_constStrID)
                    {
                        //「無通知」を宛先名とする
                        strNoticeName = rm.GetString("STR12_NTC_1");
                    }
                    #endregion

                    string strType;
                    switch (frmScan.GetSortInfo().ProtocolType)
                    {
                        // Every cell except No is rewritten, so changing a destination between
                        // local and network types clears the column that no longer applies.
                        case (int)ProtocolType.LOCAL_FOLDER:
                            strType = rm.GetString("STR12_TYPE_1");
                            // The selected row is updated in place; its number in the No column is
                            // kept.
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["SortName"].Value = tmpSortInfo.SortName;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Folder"].Value = tmpSortInfo.LocalPath;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["NoticeName"].Value = strNoticeName;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Type"].Value = strType;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Host"].Value = "";
                            break;

                        case (int)ProtocolType.SMBv2:
                            strType = rm.GetString("STR12_TYPE_2");
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["SortName"].Value = tmpSortInfo.SortName;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Folder"].Value = "";
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["NoticeName"].Value = strNoticeName;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Type"].Value = strType;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Host"].Value = tmpSortInfo.SMBInfo.HostName;
                            break;
                        case (int)ProtocolType.FTP:
                            strType = rm.GetString("STR12_TYPE_3");
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["SortName"].Value = tmpSortInfo.SortName;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Folder"].Value = "";
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["NoticeName"].Value = strNoticeName;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Type"].Value = strType;
                            this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["Host"].Value = tmpSortInfo.FTPInfo.HostName;
                            break;
                    }
                }

                // Disposed whether the dialog returned OK or not, after any row update has read
                // from it.
                frmScan.Dispose();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 削除ボタン押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnScanDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lstSortlist.CurrentRow == null)
                {
                    return;
                }

                //削除可能かチェック
                bool ret;
                // The name is read before the check because CheckDeleteSortInfo, the ID lookup and
                // DeleteSortInfo all take the name rather than the row.
                string strFolderName = this.lstSortlist.Rows[this.lstSortlist.CurrentCell.RowIndex].Cells["SortName"].Value.ToString();
                // When CheckDeleteSortInfo returns false nothing is removed, but the button state
                // below is still refreshed.
                ret = InternalDataControlSingleton.GetInstance().CheckDeleteSortInfo(strFolderName);

                if (ret == true)
                {
                    // Looked up only to get the ID that names the category study file; the removal
                    // itself goes by name.
                    SortInfo setInfo = m_SortControlTmpData.SelectSpecSortInfo(strFolderName);

                    // 設定ファイルの有無をチェック
                    // 共有ファルダ情報ファイルパス取得
                    string exeDir = System.AppDomain.CurrentDomain.BaseDirectory;
                    // Builds "<base directory>\CategoryInfo\<ID>_CategoryStudy.xml" for the
                    // destination being removed. The path is recorded here and the file is
                    // deleted on Save together with the settings change, so Cancel leaves the
                    // file in place.
                    string filePath = System.IO.Path.Combine(exeDir, "CategoryInfo"
                        + System.IO.Path.DirectorySeparatorChar + setInfo.ID + "_CategoryStudy.xml");
                    // A path is queued only if the file exists now, and Save checks again before
                    // deleting, so a file that disappears in between causes no error.
                    if (File.Exists(filePath) == true)
                    {
                        m_DeleteFilePaths.Add(filePath);
                    }

                    //削除
                    m_SortControlTmpData.DeleteSortInfo(strFolderName);
                    // The working copy and the grid are changed together, so later SortName
                    // lookups from the grid still find matching records; the remaining rows keep
                    // their No values.
                    this.lstSortlist.Rows.Remove(this.lstSortlist.CurrentRow);
                }

                // 設定可能回数チェック
                if (lstSortlist.Rows.Count > 0)
                {
                    // This handler only runs while Delete is enabled, which Load allows only with
                    // the service inactive, so re-enabling Delete here keeps that rule.
                    btnScanUpdate.Enabled = true;
                    btnScanDelete.Enabled = true;
                }
                else
                {
                    // Once the last row is gone, Edit and Delete stay disabled until Add puts a
                    // row back.
                    btnScanUpdate.Enabled = false;
                    btnScanDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 保存ボタン押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The working copy's SortSetting object itself becomes the shared setting, so from
            // here on the shared SortDataAccess holds the edits whether or not writing settingFile
            // below succeeds.
            try
            {
                //本体へ反映
                InternalDataControlSingleton.GetInstance().SortDataAccess.SortSetting = m_SortControlTmpData.SortSetting;

                //本体保存
                if (m_SortControlTmpData.SortDataSave(settingFile) == false)
                {
                    // On a failed write, the form stays open and no queued file is deleted, so the
                    // user can save again or cancel.
                    MessageControl.OutPutMessage(msg.GetMessage("1", (int)EnumMsgNo.APMSGNO_MakeSortMissConfig, EnumMsgTypeID.ERR.ToString()));
                    return;
                }

                // 削除した仕分け先のカテゴリ学習ファイルを削除
                foreach (string deletePath in m_DeleteFilePaths)
                {
                    // The study files are deleted only after the settings file has been written,
                    // so a failed write leaves them in place.
                    if (File.Exists(deletePath) == true)
                    {
                        // An exception from File.Delete is caught and logged below; files queued
                        // after it are not deleted and the form stays open.
                        File.Delete(deletePath);
                    }
                }

                //終了
                this.DialogResult = DialogResult.OK;
                // Setting DialogResult to OK lets a caller that showed this form modally tell that
                // the settings were saved; Cancel closes without setting it.
                this.Close();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return;
            }
        }

        /// <summary>
        /// キャンセルボタン押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //終了
            this.Close();
        }

        /// <summary>
        /// リストビューセルダブルクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void lstSortlist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a data row reuses the Edit handler through PerformClick, which
            // shares its CurrentRow check and dialog flow; PerformClick does nothing while the
            // Edit button is disabled.
            try
            {
                //ヘッダーをクリックした場合や、データ行以外は処理しない
                if ((e.RowIndex < 0) || (e.RowIndex > this.lstSortlist.RowCount))
                {
                    return;
                }

                //編集ボタン呼び出し
                this.btnScanUpdate.PerformClick();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                return;
            }
        }
        #endregion

        #region フォームデザイナ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is when Dispose() was
            // called, and the base Form then releases its own resources in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSortSetting));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnScanDelete = new System.Windows.Forms.Button();
            this.btnScanAdd = new System.Windows.Forms.Button();
            this.btnScanUpdate = new System.Windows.Forms.Button();
            this.lstSortlist = new System.Windows.Forms.DataGridView();
            this.ScanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Folder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoticeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Host = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbSortSet = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.lstSortlist)).BeginInit();
            this.grbSortSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 397);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnScanDelete
            // 
            this.btnScanDelete.Location = new System.Drawing.Point(179, 351);
            this.btnScanDelete.Name = "btnScanDelete";
            this.btnScanDelete.Size = new System.Drawing.Size(80, 24);
            this.btnScanDelete.TabIndex = 4;
            this.btnScanDelete.Text = "削除(D)";
            this.btnScanDelete.UseVisualStyleBackColor = true;
            this.btnScanDelete.Click += new System.EventHandler(this.btnScanDelete_Click);
            // 
            // btnScanAdd
            // 
            this.btnScanAdd.Location = new System.Drawing.Point(7, 351);
            this.btnScanAdd.Name = "btnScanAdd";
            this.btnScanAdd.Size = new System.Drawing.Size(80, 24);
            this.btnScanAdd.TabIndex = 2;
            this.btnScanAdd.Text = "新規登録(N)";
            this.btnScanAdd.UseVisualStyleBackColor = true;
            this.btnScanAdd.Click += new System.EventHandler(this.btnScanAdd_Click);
            // 
            // btnScanUpdate
            // 
            this.btnScanUpdate.Location = new System.Drawing.Point(93, 351);
            this.btnScanUpdate.Name = "btnScanUpdate";
            this.btnScanUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnScanUpdate.TabIndex = 3;
            this.btnScanUpdate.Text = "編集(E)";
            this.btnScanUpdate.UseVisualStyleBackColor = true;
            this.btnScanUpdate.Click += new System.EventHandler(this.btnScanUpdate_Click);
            // 
            // lstSortlist
            // 
            this.lstSortlist.AllowUserToAddRows = false;
            this.lstSortlist.AllowUserToResizeRows = false;
            this.lstSortlist.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstSortlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstSortlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ScanNo,
            this.SortName,
            this.Folder,
            this.NoticeName,
            this.Type,
            this.Host});
            this.lstSortlist.GridColor = System.Drawing.SystemColors.Control;
            this.lstSortlist.Location = new System.Drawing.Point(7, 18);
            this.lstSortlist.MultiSelect = false;
            this.lstSortlist.Name = "lstSortlist";
            this.lstSortlist.ReadOnly = true;
            this.lstSortlist.RowHeadersVisible = false;
            this.lstSortlist.RowTemplate.Height = 21;
            this.lstSortlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstSortlist.Size = new System.Drawing.Size(604, 327);
            this.lstSortlist.StandardTab = true;
            this.lstSortlist.TabIndex = 1;
            this.lstSortlist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstSortlist_CellDoubleClick);
            // 
            // ScanNo
            // 
            this.ScanNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ScanNo.HeaderText = "No";
            this.ScanNo.MinimumWidth = 50;
            this.ScanNo.Name = "ScanNo";
            this.ScanNo.ReadOnly = true;
            this.ScanNo.Width = 50;
            // 
            // SortName
            // 
            this.SortName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.SortName.HeaderText = "仕分け先名称";
            this.SortName.MinimumWidth = 180;
            this.SortName.Name = "SortName";
            this.SortName.ReadOnly = true;
            this.SortName.Width = 180;
            // 
            // Folder
            // 
            this.Folder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Folder.HeaderText = "フォルダ";
            this.Folder.MinimumWidth = 200;
            this.Folder.Name = "Folder";
            this.Folder.ReadOnly = true;
            this.Folder.Width = 200;
            // 
            // NoticeName
            // 
            this.NoticeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.NoticeName.HeaderText = "通知先名称";
            this.NoticeName.MinimumWidth = 80;
            this.NoticeName.Name = "NoticeName";
            this.NoticeName.ReadOnly = true;
            this.NoticeName.Width = 80;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Type.HeaderText = "タイプ";
            this.Type.MinimumWidth = 57;
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 57;
            // 
            // Host
            // 
            this.Host.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Host.HeaderText = "ホスト";
            this.Host.MinimumWidth = 57;
            this.Host.Name = "Host";
            this.Host.ReadOnly = true;
            this.Host.Width = 57;
            // 
            // grbSortSet
            // 
            this.grbSortSet.Controls.Add(this.btnScanDelete);
            this.grbSortSet.Controls.Add(this.lstSortlist);
            this.grbSortSet.Controls.Add(this.btnScanUpdate);
            this.grbSortSet.Controls.Add(this.btnScanAdd);
            this.grbSortSet.Location = new System.Drawing.Point(12, 12);
            this.grbSortSet.Name = "grbSortSet";
            this.grbSortSet.Size = new System.Drawing.Size(620, 379);
            this.grbSortSet.TabIndex = 0;
            this.grbSortSet.TabStop = false;
            this.grbSortSet.Text = "仕分け先設定一覧";
            // 
            // frmSortSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 433);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbSortSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSortSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仕分け先設定一覧画面";
            this.Load += new System.EventHandler(this.frmSortSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstSortlist)).EndInit();
            this.grbSortSet.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
