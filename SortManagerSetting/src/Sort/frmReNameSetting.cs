/*
 * Shows the rename rules as a settings dialog where the user can add, edit and delete rules and
 * switch the rename feature on or off. On load it takes the shared SortDataAccess from
 * InternalDataControlSingleton as the live data. It also builds a working SortDataAccess that
 * holds DeepCopy results of the live ReNameSetting and ScanSortSetting. Every add, edit and delete
 * goes to that working object, and the grid is updated alongside it. Add and edit open
 * frmReNameDetailSetting modally on the working object, and each row shows a sample file name
 * built by GetReNameSample. Save stores the checkbox state in the working data, hands its
 * ReNameSetting to the shared object and writes it to an XML file; Cancel closes without doing
 * either.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels;
using SortManagerSetting.Common;
using SortManagerSetting.Control;

namespace SortManagerSetting.Sort
{
    /// <summary>
    /// リネームルール一覧画面
    /// </summary>
    public partial class frmReNameSetting : Form
    {
        /// <summary>
        /// 最大一覧数
        /// </summary>
        private const int LST_MAX_ITEMS = 100;

        /// <summary>
        /// リソースデータ
        /// </summary>
        private static ResourceManager rm =
            InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// Message catalogue used for the error dialogs. Like rm, it is a static field taken from
        /// the singleton and shared by every instance of this form.
        /// </summary>
        private static MessageDataAccess msg =
                            InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// 設定データ(正データ)
        /// </summary>
        private SortDataAccess m_SortControlData;

        /// <summary>
        /// 設定データ(仮データ)
        /// </summary>
        private SortDataAccess m_SortControlTmpData;

        /// <summary>
        /// File written by Save: the application's base directory, then the folder from
        /// EnumFolderName.FileCachePath, then ReNameSetting.xml, joined with a forward slash.
        /// </summary>
        private string settingFile = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.FileCachePath + "/ReNameSetting.xml";
        /// <summary>
        /// 不明文字列
        /// </summary>
        private string m_ConstAnyString1 = rm.GetString("STR4_CONST_1");
        /// <summary>
        /// Like the field above, these come from resources. GetReNameSample compares each element
        /// name against the three strings, and a match is replaced by the rule's first, second or
        /// third AnyStringList entry instead of the element name.
        /// </summary>
        private string m_ConstAnyString2 = rm.GetString("STR4_CONST_2");
        private string m_ConstAnyString3 = rm.GetString("STR4_CONST_3");

        public frmReNameSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: strInit sets the captions first, then Init fills the working data and
        /// the grid and replaces the column headers.
        /// </summary>
        private void frmReNameSetting_Load(object sender, EventArgs e)
        {
            //文言初期化
            strInit();

            bool bRet = true;
            bRet = Init();

            // When the singleton's SortManagerService value is 2, the add, delete and save buttons
            // are turned off after the list has loaded. The rules can still be viewed, but none
            // can be added or deleted and nothing can be saved from this form.
            if (InternalDataControlSingleton.GetInstance().SortManagerService == 2)
            {
                // リネーム機能用のボタンをすべて無効とする
                this.btnScanAdd.Enabled = false;
                this.btnScanDelete.Enabled = false;
                this.btnSave.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// 初期化処理(初期文言設定)
        /// </summary>
        private void strInit()
        {
            // Captions come from resource keys. If a lookup throws, the error is logged and any
            // caption not yet set keeps the text assigned in InitializeComponent.
            try
            {
                this.Text = rm.GetString("STR4_FRM_1");

                //項目
                this.grbReNameSetting.Text = rm.GetString("STR4_GRB_1");
                this.chkReNameFunction.Text = rm.GetString("STR4_CHK_1");

                //ボタン
                this.btnScanAdd.Text = rm.GetString("STR4_BTN_1");
                this.btnScanUpdate.Text = rm.GetString("STR4_BTN_2");
                this.btnScanDelete.Text = rm.GetString("STR4_BTN_3");
                this.btnSave.Text = rm.GetString("STR4_BTN_4");
                this.btnCancel.Text = rm.GetString("STR4_BTN_5");
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        private bool Init()
        {
            int iSeq;
            bool bRet = true;
            string strTmp = "";

            try
            {
                // The shared SortDataAccess stays as the live data. The working object receives
                // only ReNameSetting and ScanSortSetting, each through DeepCopy, and all edits in
                // this form are made on it.
                m_SortControlData = InternalDataControlSingleton.GetInstance().SortDataAccess;
                m_SortControlTmpData = new SortDataAccess();
                m_SortControlTmpData.ReNameSetting = (ReNameSetting)InternalDataControlSingleton.GetInstance().DeepCopy(m_SortControlData.ReNameSetting);
                m_SortControlTmpData.ScanSortSetting = (ScanSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(m_SortControlData.ScanSortSetting);

                // The checkbox and the group box start in the same state, taken from the working
                // data; chkReNameFunction_CheckedChanged keeps them matched afterwards.
                if (m_SortControlTmpData.CheckRenameFunction())
                {
                    this.chkReNameFunction.Checked = true;
                    this.grbReNameSetting.Enabled = true;
                }
                else
                {
                    this.chkReNameFunction.Checked = false;
                    this.grbReNameSetting.Enabled = false;
                }

                this.lstScanReNamelst.Columns[0].HeaderText = rm.GetString("STR4_LSC_1");
                this.lstScanReNamelst.Columns[1].HeaderText = rm.GetString("STR4_LSC_2");
                this.lstScanReNamelst.Columns[2].HeaderText = rm.GetString("STR4_LSC_3");
                this.lstScanReNamelst.Columns[3].HeaderText = rm.GetString("STR4_LSC_4");

                List<ReNameList> ReNameInfo = m_SortControlTmpData.SelectRenameList();

                // At most LST_MAX_ITEMS (100) rows are shown: with 120 rules only the first 100
                // reach the grid. btnScanAdd_Click refuses new rules once the grid holds 100 rows.
                for (iSeq = 0; (ReNameInfo.Count > iSeq) && (iSeq < LST_MAX_ITEMS); iSeq++)
                {
                    //種類
                    switch (ReNameInfo[iSeq].ReNameType)
                    {
                        // The type label is picked by raw value: 0 gives STR4_TYPE_1, 1 gives
                        // STR4_TYPE_2, and any other value gives STR4_TYPE_3.
                        case 0:
                            strTmp = rm.GetString("STR4_TYPE_1");
                            break;
                        case 1:
                            strTmp = rm.GetString("STR4_TYPE_2");
                            break;
                        default:
                            strTmp = rm.GetString("STR4_TYPE_3");
                            break;
                    }

                    //画面リストに表示
                    string strSample = GetReNameSample(ReNameInfo[iSeq]);
                    // The No column is 1-based, so the rule at index 0 is shown as 1.
                    this.lstScanReNamelst.Rows.Add((iSeq + 1), ReNameInfo[iSeq].ReName, (strTmp), strSample);
                }

                //更新ボタン
                if (this.lstScanReNamelst.Rows.Count > 0)
                {
                    // Edit and delete are offered only when the grid has at least one row.
                    this.btnScanUpdate.Enabled = true;
                    this.btnScanDelete.Enabled = true;
                }
                else
                {
                    this.btnScanUpdate.Enabled = false;
                    this.btnScanDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On a failure the grid may be only partly filled; the error is logged and false
                // is returned.
                bRet = false;
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// リネーム項目のサンプル出力
        /// </summary>
        /// <param name="tmpObj">リネームルール情報</param>
        /// <returns>リネーム項目サンプル出力</returns>
        private string GetReNameSample(ReNameList tmpObj)
        {
            // Builds a preview by joining the names of the rule's checked elements, in
            // FileReNameList order, with the rule's delimiter between them.
            string strRetText = "";
            string strElementText = "";

            //区切り文字取得
            string conStr = "";
            // Maps the delimiter value to its character. None and any unknown value give an empty
            // string, so elements are then joined with nothing between them.
            switch (tmpObj.FileNameDelimiter)
            {
                case (int)EnumDelimiter.None:
                    conStr = "";
                    break;
                case (int)EnumDelimiter.UnderBar:
                    conStr = "_";
                    break;
                case (int)EnumDelimiter.Space:
                    conStr = " ";
                    break;
                case (int)EnumDelimiter.Comma:
                    conStr = ",";
                    break;
                case (int) EnumDelimiter.At:
                    conStr = "@";
                    break;
                    
                default:
                    conStr = "";
                    break;
            }

            // One loading call is made on the live data, not the working copy, according to the
            // rule type. The name lookups in the loop below use the same type and the same object.
            switch (tmpObj.ReNameType)
            {
                case (int)EnumRenameDistinction.Scan:
                    m_SortControlData.SelectScanRenameElement();
                    break;
                case (int)EnumRenameDistinction.Other:
                    m_SortControlData.SelectOtherRenameElement();
                    break;
                default:
                    m_SortControlData.SelectFaxRenameElement();
                    break;
            }

            try
            {
                foreach (CombinationElement FileReNameObj in tmpObj.FileReNameList)
                {
                    // Unchecked elements are skipped and add neither a name nor a delimiter.
                    if (FileReNameObj.IsChecked == false)
                    {
                        continue;
                    }

                    //リネーム要素取得
                    switch (tmpObj.ReNameType)
                    {
                        case (int)EnumRenameDistinction.Scan:
                            strElementText = m_SortControlData.SelectScanRenameElementName(FileReNameObj.No);
                            break;
                        case (int)EnumRenameDistinction.Other:
                            strElementText = m_SortControlData.SelectOtherRenameElementName(FileReNameObj.No);
                            break;
                        default:
                            strElementText = m_SortControlData.SelectFaxRenameElementName(FileReNameObj.No);
                            break;
                    }

                    //任意文字列の場合の置き換え
                    if (strElementText == this.m_ConstAnyString1)
                    {
                        // For a placeholder element, the user's text at AnyStringList index
                        // EnumAnyString.String01 is used in place of the element name.
                        strRetText = strRetText + tmpObj.AnyStringList[(int)EnumAnyString.String01] + conStr;
                    }
                    else if (strElementText == this.m_ConstAnyString2)
                    {
                        strRetText = strRetText + tmpObj.AnyStringList[(int)EnumAnyString.String02] + conStr;
                    }
                    else if (strElementText == this.m_ConstAnyString3)
                    {
                        strRetText = strRetText + tmpObj.AnyStringList[(int)EnumAnyString.String03] + conStr;
                    }
                    else
                    {
                        // Every piece, including the last, is followed by the delimiter; the
                        // trailing one is removed after the loop.
                        strRetText = strRetText + strElementText + conStr;
                    }
                }

                // Removing from the last occurrence of the delimiter drops the trailing one. With
                // "_" and elements "A" and "B", the built text is "A_B_"; LastIndexOf returns 3,
                // and Remove leaves "A_B". With no delimiter or no checked elements, nothing is
                // trimmed.
                if ((conStr != "") && (strRetText.Length > 0))
                {
                    strRetText = strRetText.Remove(strRetText.LastIndexOf(conStr));
                }
            }
            catch (Exception ex)
            {
                // On an exception, the text built so far is returned as the sample.
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
            return strRetText;
        }

        /// <summary>
        /// リネーム一覧新規登録ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScanAdd_Click(object sender, EventArgs e)
        {
            // The limit is checked against the grid rows, which Init caps at LST_MAX_ITEMS. At 100
            // rows, error message group "4", number 1 is shown and no dialog opens.
            if (this.lstScanReNamelst.RowCount >= LST_MAX_ITEMS)
            {
                MessageControl.OutPutMessage(msg.GetMessage(
                                "4",
                                1,
                                EnumMsgTypeID.ERR.ToString()));
                return;
            }

            // The detail dialog receives the working data, not the live data.
            SortManagerSetting.Sort.frmReNameDetailSetting fmReNameDetailSetting = new frmReNameDetailSetting(m_SortControlTmpData);

            //リネーム詳細設定画面呼び出し


            if (fmReNameDetailSetting.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //確定ボタン押下後、リネームルール設定画面に値格納
                    DateTime dtLocal = DateTime.Now;
                    string dateString = dtLocal.ToString("yyMMddHHmmss");
                    // The new rule's Id is "REN_" followed by the current time formatted as
                    // yyMMddHHmmss (12 digits, down to the second). It is set on the dialog's
                    // result before that result is inserted into the working data.
                    string strId = "REN_" + dateString;
                    fmReNameDetailSetting.GetReNameList().Id = strId;
                    m_SortControlTmpData.InsertReNameSetting(fmReNameDetailSetting.GetReNameList());

                    //種類
                    string strTmp;
                    // Here the label is chosen by EnumRenameDistinction: Scan gives STR4_TYPE_1,
                    // Fax gives STR4_TYPE_2, and anything else gives STR4_TYPE_3.
                    switch (fmReNameDetailSetting.GetReNameList().ReNameType)
                    {
                        case (int)EnumRenameDistinction.Scan:
                            strTmp = rm.GetString("STR4_TYPE_1");
                            break;
                        case (int)EnumRenameDistinction.Fax:
                            strTmp = rm.GetString("STR4_TYPE_2");
                            break;
                        default:
                            strTmp = rm.GetString("STR4_TYPE_3");
                            break;
                    }

                    //画面リストに表示
                    string strSetting = GetReNameSample(fmReNameDetailSetting.GetReNameList());
                    // The new row is numbered one past the current row count, so with 3 rows the
                    // new rule is shown as 4.
                    this.lstScanReNamelst.Rows.Add((this.lstScanReNamelst.Rows.Count + 1),
                                                    fmReNameDetailSetting.GetReNameList().ReName, (strTmp), strSetting);
                }
                catch (Exception ex)
                {
                    InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                }
            }

            //更新ボタン
            if (this.lstScanReNamelst.Rows.Count > 0)
            {
                // Button states are refreshed whether or not the dialog was confirmed.
                this.btnScanUpdate.Enabled = true;
                this.btnScanDelete.Enabled = true;
            }
            else
            {
                this.btnScanUpdate.Enabled = false;
                this.btnScanDelete.Enabled = false;
            }

            // The dialog is disposed after its result has been read, both when it was confirmed
            // and when it was cancelled.
            fmReNameDetailSetting.Dispose();
        }

        /// <summary>
        /// リネーム一覧編集ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScanUpdate_Click(object sender, EventArgs e)
        {

            if (this.lstScanReNamelst.CurrentRow == null)
            {
                return;
            }

            try
            {
                //選択(編集)したリネームルール名称の抽出
                string strRenameName = lstScanReNamelst.Rows[this.lstScanReNamelst.CurrentCell.RowIndex].Cells["RenameName"].Value.ToString();
                // The rule is looked up in the working data by the name shown in the selected
                // row's RenameName cell. If none is found, the method returns without opening the
                // dialog.
                ReNameList SpecReNameInfo = m_SortControlTmpData.SelectSpecReNameInfo(strRenameName);

                if (SpecReNameInfo == null)
                {
                    return;
                }


                // Passing the found rule opens the dialog on that rule. When the dialog is
                // confirmed, its result replaces the rule in the working data through
                // UpdateReNameSetting.
                SortManagerSetting.Sort.frmReNameDetailSetting fmReNameDetailSetting = new frmReNameDetailSetting(m_SortControlTmpData, SpecReNameInfo);

                //リネーム詳細設定画面呼び出し

                if (fmReNameDetailSetting.ShowDialog() == DialogResult.OK)
                {
                    //確定ボタン押下後、リネームルール設定画面に値格納
                    m_SortControlTmpData.UpdateReNameSetting(fmReNameDetailSetting.GetReNameList());

                    //種類
                    string strTmp;
                    // Uses the same label mapping as btnScanAdd_Click.
                    switch (fmReNameDetailSetting.GetReNameList().ReNameType)
                    {
                        case (int)EnumRenameDistinction.Scan:
                            strTmp = rm.GetString("STR4_TYPE_1");
                            break;
                        case (int)EnumRenameDistinction.Fax:
                            strTmp = rm.GetString("STR4_TYPE_2");
                            break;
                        default:
                            strTmp = rm.GetString("STR4_TYPE_3");
                            break;
                    }

                    //サンプル
                    string strSetting = GetReNameSample(fmReNameDetailSetting.GetReNameList());

                    //画面リストに変更分を表示
                    this.lstScanReNamelst.Rows[this.lstScanReNamelst.CurrentCell.RowIndex].Cells["RenameName"].Value = fmReNameDetailSetting.GetReNameList().ReName;
                    // Only the name, type and sample cells of the current row are rewritten; the
                    // No cell keeps its number.
                    this.lstScanReNamelst.Rows[this.lstScanReNamelst.CurrentCell.RowIndex].Cells["Type"].Value = (strTmp);
                    this.lstScanReNamelst.Rows[this.lstScanReNamelst.CurrentCell.RowIndex].Cells["sample"].Value = strSetting;
                }
                fmReNameDetailSetting.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are only logged; the grid and the working data keep whatever changes were
                // made before the failure.
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// リネーム一覧削除ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScanDelete_Click(object sender, EventArgs e)
        {

            try
            {
                //現在選択されている行がない場合、処理を抜ける
                if (this.lstScanReNamelst.CurrentRow == null)
                {
                    return;
                }

                bool bRet;

                //選択(削除)したリネームルール名称の抽出
                string strRenameName = lstScanReNamelst.Rows[this.lstScanReNamelst.CurrentCell.RowIndex].Cells["RenameName"].Value.ToString();
                
                //アクションスクリプト設定有無チェックアクションスクリプト登録有無
                bRet = InternalDataControlSingleton.GetInstance().CheckDeleteRenameInfo(strRenameName);

                // The rule is removed from the working data and from the grid only when
                // CheckDeleteRenameInfo returns true for its name; otherwise both stay as they
                // are.
                if (bRet)
                {
                    m_SortControlTmpData.DeleteReNameSetting(strRenameName);
                    this.lstScanReNamelst.Rows.Remove(this.lstScanReNamelst.CurrentRow);
                }

                //更新ボタン
                if (this.lstScanReNamelst.Rows.Count > 0)
                {
                    // After the last row is removed, edit and delete are turned off.
                    this.btnScanUpdate.Enabled = true;
                    this.btnScanDelete.Enabled = true;
                }
                else
                {
                    this.btnScanUpdate.Enabled = false;
                    this.btnScanDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                //リネームルール個別ファイル作成
                //生チェックボックス
                m_SortControlTmpData.UpdateReNameFunction(this.chkReNameFunction.Checked);

                //パラメータの同期
                InternalDataControl ic = InternalDataControlSingleton.GetInstance();
                // The shared object's ReNameSetting is set from the working object before the file
                // is written, so the shared data holds it even when the write below fails.
                ic.SortDataAccess.ReNameSetting = m_SortControlTmpData.ReNameSetting;
                // When RenameDataSave returns false, error message group "1", number 9 is shown
                // and the form stays open with no DialogResult set.
                if (m_SortControlTmpData.RenameDataSave(this.settingFile) == false)
                {
                    MessageControl.OutPutMessage(msg.GetMessage(
                                    "1",
                                    9,
                                    EnumMsgTypeID.ERR.ToString()));
                    return;
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                // A thrown exception is logged and shows the same message as a failed save.
                MessageControl.OutPutMessage(msg.GetMessage(
                                "1",
                                9,
                                EnumMsgTypeID.ERR.ToString()));
                return;
            }

            // DialogResult OK is set only after a successful write; Cancel closes without setting
            // it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without Save leaves the shared SortDataAccess unchanged: edits made in the
            // working data are neither copied to it nor written to the file.
            this.Close();
        }

        /// <summary>
        /// リネーム機能を有効にするチェックボックスチェックON/OFFにて行うこと
        /// </summary>
        /// <para name="sender">イベントソース</para>
        /// <para name="e">引数</para>
        private void chkReNameFunction_CheckedChanged(object sender, System.EventArgs e)
        {
            //リネーム機能を有効にする があればチェックを判定
            if (this.chkReNameFunction.Checked == true)
            {
                // The group box holds the grid and the add, edit and delete buttons, so unchecking
                // disables all of them at once. The checkbox value itself is stored only on Save.
                this.grbReNameSetting.Enabled = true;
            }
            else
            {
                this.grbReNameSetting.Enabled = false;
            }
        }

        /// <summary>
        /// 一覧セルダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstScanReNamelst_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is -1 for the column header, so a header double-click is ignored, as is
            // any index past the last row. A valid double-click is routed through the Edit button
            // with PerformClick, which raises Click only when the button can be selected. A
            // disabled Edit button or group box therefore also blocks editing this way.
            try
            {
                //セル未選択
                if ((e.RowIndex < 0) || (this.lstScanReNamelst.Rows.Count <= e.RowIndex))
                {
                    return;
                }

                //編集ボタンを押下する
                btnScanUpdate.PerformClick();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
    }
}
