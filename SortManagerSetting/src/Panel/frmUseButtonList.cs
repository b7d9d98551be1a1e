/*
 * Shows the use-button entries of the panel control data in a grid and lets the user add, edit and
 * delete them on a working copy, handing the copy back only on save. Load sets the captions from
 * resource strings, then Init deep-copies the shared singleton's PanelSetting into
 * m_PanelControlTmpData and fills the grid. Add and edit open frmMFPUseButton against that copy
 * and rebuild the grid through ReDisplay, while delete removes the entry from the copy and its row
 * from the grid. Save gives the copy to the singleton and writes it to PanelSetting.xml; cancel
 * only closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Panel;

namespace SortManagerSetting.Panel
{
    /// <summary>
    /// 使用用途一覧画面
    /// </summary>
    public class frmUseButtonList : Form
    {

        #region 定数・静的メンバ変数定義

        /// <summary>最大表示件数</summary>
        private const int LST_MAX_ITEMS = 100;

        /// <summary>Mgr設定データインタフェース </summary>
        private static ResourceManager rm = Control.InternalDataControlSingleton.GetInstance().RM;

        /// <summary>メッセージデータインタフェース</summary>
        private static MessageDataAccess msg = Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;

        #endregion


        #region プライベートメンバ変数定義

        /// <summary>パネル制御データインタフェース </summary>
        private PanelControlDataAccess m_PanelControlData;


        /// <summary>パネル制御データテンポラリインタフェース</summary>
        private PanelControlDataAccess m_PanelControlTmpData;

        /// <summary>設定ファイルパス</summary>
        private String m_SettingFile = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SETTING_FOLDER + "/PanelSetting.xml";

        /// <summary>使用用途ボタン情報データ</summary>
        private UseButton m_UseButton;

        /// <summary>アプリケーションID</summary>
        String m_ApID = "SORT001000";
        #endregion


        #region コントロール定義

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// The grid is read-only, has no new-row line and selects one full row at a time, so each
        /// row stands for one entry. Edit and delete read their key from the column named
        /// UseButtonName.
        /// </summary>
        private System.Windows.Forms.DataGridView lstUseButton;
        private System.Windows.Forms.Button btnUseDelete;
        private System.Windows.Forms.Button btnUseUpdate;
        private System.Windows.Forms.Button btnUseAdd;
        private System.Windows.Forms.GroupBox grbUseSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseButtonName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReNameFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReNameFolder;

        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmUseButtonList()
        {
            // Only builds the controls here; captions and rows are filled in the Load event, so
            // they appear only once the form is shown.
            InitializeComponent();
        }

        #region フォームイベント

        /// <summary>
        /// 使用用途一覧画面　Loadイベント
        /// 　パネル制御データを取得し一覧に反映する。
        /// </summary>
        private void  frmUseButtonList_Load(object sender, EventArgs e)
        {
            // Setting captions sits in its own try block so that a failed resource lookup is
            // logged and Init still runs and fills the grid.
            bool bRet = true;

            // 表示文字列設定
            try
            {
                // 使用用途一覧画面
                this.Text = rm.GetString("STR15_FRM_1");
                // 使用用途設定
                grbUseSetting.Text = rm.GetString("STR15_GRB_1");
                // 使用用途名称（表示ボタン名）
                lstUseButton.Columns[0].HeaderText = rm.GetString("STR15_LSC_1");
                // ファイル形式
                lstUseButton.Columns[1].HeaderText = rm.GetString("STR15_LSC_2");
                // ファイルリネームルール
                lstUseButton.Columns[2].HeaderText = rm.GetString("STR15_LSC_3");
                // フォルダリネームルール
                lstUseButton.Columns[3].HeaderText = rm.GetString("STR15_LSC_4");
                // 新規登録
                btnUseAdd.Text = rm.GetString("STR15_BTN_1");
                // 編集
                btnUseUpdate.Text = rm.GetString("STR15_BTN_2");
                // 削除
                btnUseDelete.Text = rm.GetString("STR15_BTN_3");
                // 保存
                btnSave.Text = rm.GetString("STR15_BTN_4");
                // キャンセル
                btnCancel.Text = rm.GetString("STR15_BTN_5");
            }
            catch (Exception ex)
            {
                // After a failing step the remaining captions keep their designer text; the stack
                // trace and message are logged as one error entry.
                Control.InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            // Init creates the working copy that every button handler reads and changes, so it
            // must run before any of them is used.
            bRet = Init();
            
            //サービス稼動モードチェック
            if (Control.InternalDataControlSingleton.GetInstance().SortManagerService == 2)
            {
                // This runs after Init because Init turns delete back on whenever rows exist. With
                // service mode value 2, add, delete and save end up off, and edit keeps the state
                // Init gave it.
                btnUseAdd.Enabled = false;
                btnUseDelete.Enabled = false;
                btnSave.Enabled = false;
            }
        }
        /// <summary>
        /// パネル制御データから使用用途リストを表示
        /// </summary>
        private bool Init()
        {
            int count;
            string FileType;
            string FileRenameName;
            string FolderRenameName;

            bool bRet = true;

            // Any exception is logged and makes the result false; rows added before the failure
            // stay in the grid.
            try
            {
                //各データクラスの生成
                m_PanelControlData = Control.InternalDataControlSingleton.GetInstance().PanelControlDataAccess;
                // The copy starts empty and receives a deep copy of the shared PanelSetting only
                // when the singleton has panel data. Edits here therefore never touch the shared
                // object until save hands the copy over.
                m_PanelControlTmpData = new PanelControlDataAccess();

                List<UseButton> listUseButton;
                if (m_PanelControlData != null)
                {
                    // 一時データへパネル制御データの設定値を設定
                    m_PanelControlTmpData.PanelSetting = (PanelSetting)Control.InternalDataControlSingleton.GetInstance().DeepCopy(m_PanelControlData.PanelSetting);
                }

                SortDataAccess sortdataaccess = Control.InternalDataControlSingleton.GetInstance().SortDataAccess;

                // 使用用途一覧を取得する
                listUseButton = m_PanelControlTmpData.SelectUseButton();

                // Read once per fill; its ScanSortDisplay value chooses how folder rename names
                // are shown below. The loop lists at most LST_MAX_ITEMS (100) entries: with 120
                // entries, rows for entries 0 to 99 are added and the rest are not shown.
                ScanSortSetting scnsetdat = sortdataaccess.GetScanSortSetting();

                // 使用用途ボタン名
                for (count = 0; (listUseButton.Count > count && count < LST_MAX_ITEMS); count++)
                {
                    // ファイル形式を表示文字列に置き換える
                    switch (listUseButton[count].FileType)
                    {
                        // Codes 1 to 4 map to STR15_TYPE_1 through STR15_TYPE_4. Any other code,
                        // for example 0 or 5, falls to the default and shows the same text as code
                        // 1.
                        case 1:
                            FileType = rm.GetString("STR15_TYPE_1"); break;
                        case 2:
                            FileType = rm.GetString("STR15_TYPE_2"); break;
                        case 3:
                            FileType = rm.GetString("STR15_TYPE_3"); break;
                        case 4:
                            FileType = rm.GetString("STR15_TYPE_4"); break;
                        default:
                            FileType = rm.GetString("STR15_TYPE_1"); break;
                    }

                    // The cell stays empty when the entry has no file rename; otherwise
                    // SelectRenameName turns the stored rule ID into the name shown.
                    FileRenameName = "";
                    if (listUseButton[count].IsReNameFile)
                    {
                        FileRenameName = sortdataaccess.SelectRenameName(listUseButton[count].ReNameIDFile);
                    }
                    // For folders, display value 0 shows the name for the single ReNameIDFolder,
                    // value 2 joins the names of every ID in RenameIDFolderList, and any other
                    // value, such as 1, leaves the cell empty.
                    FolderRenameName = "";
                    if (listUseButton[count].IsReNameFolder)
                    {
                        //表示方法が「末尾優先」の場合
                        if (scnsetdat.ScanSortDisplay == 0)
                        {
                            FolderRenameName = sortdataaccess.SelectRenameName(listUseButton[count].ReNameIDFolder);
                        }
                        //表示方法が「親フォルダ～子フォルダ」の場合
                        else if (scnsetdat.ScanSortDisplay == 2)
                        {
                            // first keeps a comma off the front: IDs A, B and C give
                            // "nameA,nameB,nameC". An empty list leaves the cell empty.
                            bool first = true;
                            foreach (string id in listUseButton[count].RenameIDFolderList)
                            {
                                string Foldername = sortdataaccess.SelectRenameName(id);

                                if (first)
                                {
                                    FolderRenameName = Foldername;
                                    first = false;
                                }
                                else
                                {
                                    FolderRenameName = FolderRenameName + "," + Foldername;
                                }
                            }
                        }
                    }

                    // 使用用途名称（表示ボタン名）・ファイル形式・リネームルール名称
                    lstUseButton.Rows.Add(listUseButton[count].ScanBtnName, FileType, FileRenameName, FolderRenameName);
                }
                // Edit and delete act on a current row, so they are enabled only when at least one
                // row was added.
                if (lstUseButton.Rows.Count > 0)
                {
                    // 編集・削除ボタン有効化
                    btnUseUpdate.Enabled = true;
                    btnUseDelete.Enabled = true;
                }
                else
                {
                    // 編集・削除ボタン無効化
                    btnUseUpdate.Enabled = false;
                    btnUseDelete.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                // The failure is logged instead of rethrown, so the form stays open even when the
                // list could not be built.
                Control.InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// パネル制御データから使用用途リストを再表示
        /// </summary>
        private bool ReDisplay()
        {
            int count;
            string FileType;
            string FileRenameName;
            string FolderRenameName;

            bool bRet = true;

            try
            {
                // Unlike Init, this keeps the existing working copy instead of copying the shared
                // data again, so edits made in this form stay in the list. It also lists every
                // entry, with no LST_MAX_ITEMS limit.
                SortDataAccess sortdataaccess = Control.InternalDataControlSingleton.GetInstance().SortDataAccess;

                // 使用用途一覧を取得する
                List<UseButton> listUseButton = m_PanelControlTmpData.SelectUseButton();

                ScanSortSetting scnsetdat = sortdataaccess.GetScanSortSetting();

                // Rows are cleared and rebuilt in working-copy order, which drops the selection;
                // the add and edit handlers restore it by row index afterwards.
                lstUseButton.Rows.Clear();

                // 使用用途ボタン名
                for (count = 0; (listUseButton.Count > count); count++)
                {
                    // ファイル形式を表示文字列に置き換える
                    switch (listUseButton[count].FileType)
                    {
                        // Same mapping as in Init: codes outside 1 to 4 show the code 1 text.
                        case 1:
                            FileType = rm.GetString("STR15_TYPE_1"); break;
                        case 2:
                            FileType = rm.GetString("STR15_TYPE_2"); break;
                        case 3:
                            FileType = rm.GetString("STR15_TYPE_3"); break;
                        case 4:
                            FileType = rm.GetString("STR15_TYPE_4"); break;
                        default:
                            FileType = rm.GetString("STR15_TYPE_1"); break;
                    }

                    FileRenameName = "";
                    if (listUseButton[count].IsReNameFile)
                    {
                        FileRenameName = sortdataaccess.SelectRenameName(listUseButton[count].ReNameIDFile);
                    }
                    FolderRenameName = "";
                    // Same folder rules as in Init: value 0 gives one name, value 2 gives a
                    // comma-joined list, and any other value leaves the cell empty.
                    if (listUseButton[count].IsReNameFolder)
                    {
                        //表示方法が「末尾優先」の場合
                        if (scnsetdat.ScanSortDisplay == 0)
                        {
                            FolderRenameName = sortdataaccess.SelectRenameName(listUseButton[count].ReNameIDFolder);
                        }
                        //表示方法が「親フォルダ～子フォルダ」の場合
                        else if (scnsetdat.ScanSortDisplay == 2)
                        {
                            bool first = true;
                            foreach (string id in listUseButton[count].RenameIDFolderList)
                            {
                                string Foldername = sortdataaccess.SelectRenameName(id);

                                if (first)
                                {
                                    FolderRenameName = Foldername;
                                    first = false;
                                }
                                else
                                {
                                    FolderRenameName = FolderRenameName + "," + Foldername;
                                }
                            }
                        }
                    }

                    // 使用用途名称（表示ボタン名）・ファイル形式・リネームルール名称
                    lstUseButton.Rows.Add(listUseButton[count].ScanBtnName, FileType, FileRenameName, FolderRenameName);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                // Because the rows are cleared before the loop, a failure can leave the grid
                // partly rebuilt.
                Control.InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            return bRet;
        }


        #endregion


        #region コントロールイベント
        /// <summary>
        /// 使用用途一覧画面 「新規登録」ボタンイベント
        /// 使用用途詳細表示ダイアログ表示
        /// </summary>
        /// <param name="sender">使用用途一覧画面 「新規登録」ボタンイベント</param>
        /// <param name="e">EventArgs</param>
        private void btnUseAdd_Click(object sender, EventArgs e)
        {
            // Entries are limited to LST_MAX_ITEMS (100): once 100 rows are listed, message "15"/2
            // is shown and no dialog opens.
            int iSelectedRow = -1;

            // MAX時は登録不可
            if (lstUseButton.Rows.Count >= LST_MAX_ITEMS)
            {
                Control.MessageControl.OutPutMessage(msg.GetMessage("15", 2, Common.EnumMsgTypeID.ERR.ToString()));
                return;
            }

            // 現在選択されている行Indexを退避
            if (lstUseButton.CurrentRow != null)
            {
                // The index is saved because ReDisplay clears and rebuilds the rows. Adding never
                // removes a row, so the saved index is still in range afterwards.
                iSelectedRow = lstUseButton.CurrentRow.Index;
            }
            else
            {
                iSelectedRow = -1;
            }

            bool bRet = true;

            // 使用用途詳細表示ダイアログ
            frmMFPUseButton frmUse = new frmMFPUseButton(m_PanelControlTmpData);

            // The dialog works against the working copy. Only an OK result inserts the returned
            // entry; any other result leaves the copy and the grid as they were.
            if (frmUse.ShowDialog() == DialogResult.OK)
            {
                // ダイアログより取得が成功の場合、パネルボタンデータを一時データに追加
                m_UseButton = frmUse.GetUseButton();
                m_PanelControlTmpData.InsertUseButton(m_UseButton);
                
                // 使用用途ボタン一覧更新処理再表示
                bRet = ReDisplay();

                if (lstUseButton.Rows.Count > 0)
                {
                    // 編集・削除ボタン有効化
                    btnUseUpdate.Enabled = true;
                    btnUseDelete.Enabled = true;
                }
                else
                {
                    // 編集・削除ボタン無効化
                    btnUseUpdate.Enabled = false;
                    btnUseDelete.Enabled = false;
                }
            }

            // Disposed here because a form shown with ShowDialog is not disposed when it closes.
            frmUse.Dispose();

            // ダイアログ表示前にリスト内で選択されていた行を選択状態に戻す
            if (iSelectedRow > -1)
            {
                lstUseButton.Rows[iSelectedRow].Selected = true;
                // Setting CurrentCell moves the current row to the restored selection, since edit
                // and delete read CurrentRow and CurrentCell rather than the selection.
                this.lstUseButton.CurrentCell = this.lstUseButton.SelectedCells[0];
            }
        }

        /// <summary>
        /// 使用用途一覧画面 「編集」ボタンイベント
        /// 使用用途詳細表示ダイアログ表示
        /// </summary>
        /// <param name="sender">使用用途一覧画面 「編集」ボタンイベント</param>
        /// <param name="e">EventArgs</param>
        private void btnUseUpdate_Click(object sender, EventArgs e)
        {
            bool bRet = true;
            string btnName = "";

            // 選択行なし時
            if (lstUseButton.CurrentRow == null)
            {
                // Nothing to edit when no row is current.
                return;
            }

            // リストで選択行
            int iSelectedRow = lstUseButton.CurrentRow.Index;
            // 設定済みリスト内の対象使用用途ボタンをポジションで検索する
            btnName = lstUseButton.Rows[this.lstUseButton.CurrentCell.RowIndex].Cells["UseButtonName"].Value.ToString();

            // The name in the first column is the lookup key. The same name, read before the
            // dialog opens, is passed to UpdateUseButton together with the entry the dialog
            // returns.
            UseButton selectUseButton = m_PanelControlTmpData.SelectUseButtonInfo(btnName);

            // 使用用途詳細表示ダイアログ
            frmMFPUseButton frmUse = new frmMFPUseButton(m_PanelControlTmpData, selectUseButton);

            if (frmUse.ShowDialog() == DialogResult.OK)
            {
                // ダイアログより取得が成功の場合、パネルボタンデータを一時データに追加
                m_UseButton = frmUse.GetUseButton();
                bRet = m_PanelControlTmpData.UpdateUseButton(m_UseButton, btnName, m_ApID);
                bRet = ReDisplay();
            }

            frmUse.Dispose();
            // Reselects the saved row whether or not the dialog returned OK; an edit keeps the row
            // count, so the index still points at a row.
            lstUseButton.Rows[iSelectedRow].Selected = true;
            this.lstUseButton.CurrentCell = this.lstUseButton.SelectedCells[0];
        }

        /// <summary>
        /// 使用用途一覧画面 「削除」ボタンイベント
        /// リスト選択項目に対して削除処理を実施し画面にも反映する
        /// 使用用途リスト仮保存→パネル制御データ本設定更新
        /// </summary>
        /// <param name="sender">使用用途一覧画面 「削除」ボタンイベント</param>
        /// <param name="e">EventArgs</param>
        private void btnUseDelete_Click(object sender, EventArgs e)
        {
            bool bRet = true;
            string btnName = "";
            
            // 選択行なし時
            if (lstUseButton.CurrentRow == null)
            {
                // Without a current row there is no name to check or delete.
                return;
            }
            
            // 設定済みリスト内の対象使用用途ボタンをポジションで検索する
            btnName = lstUseButton.Rows[this.lstUseButton.CurrentCell.RowIndex].Cells["UseButtonName"].Value.ToString();

            // 削除可能チェック
            bRet = m_PanelControlTmpData.DeleteCheckUseButton(btnName, m_ApID);
            // A false check deletes nothing. The button name is put in front of the message text,
            // and String.Format also puts it in place of any {0} in that text before the message
            // is shown.
            if (!bRet)
            {
                //「{0}を含む用途または動作設定のいずれかで登録されているので削除できません。」を表示。
                DRADEVIO.SortDataModels.Message.APMessage messageData = msg.GetMessage("15", 1, Common.EnumMsgTypeID.ERR.ToString());

                // 置き換え文字列 {0}　送信先リスト名 
                string strMessage = btnName + messageData.Message;
                // 文字列の置き換え
                strMessage = String.Format(strMessage, btnName);
    
                messageData.Message = strMessage;

                Control.MessageControl.OutPutMessage(messageData);
                return;
            }

            // 内部データ使用用途ボタンから削除
            bRet = m_PanelControlTmpData.DeleteUseButton(btnName, m_ApID);
                
            // 選択されている行を削除
            lstUseButton.Rows.Remove(lstUseButton.CurrentRow);

            // The grid row is removed directly rather than rebuilt with ReDisplay. When the last
            // row goes, edit and delete are turned off.
            if (lstUseButton.Rows.Count > 0)
            {
                // 編集・削除ボタン有効化
                btnUseUpdate.Enabled = true;
                btnUseDelete.Enabled = true;
            }
            else
            {
                // 編集・削除ボタン無効化
                btnUseUpdate.Enabled = false;
                btnUseDelete.Enabled = false;
            }
        }


        /// <summary>
        /// 使用用途一覧画面 「保存」ボタンイベント
        /// 一時パネル制御データ→パネル制御データ本設定更新
        /// </summary>
        /// <param name="sender">使用用途一覧画面 「保存」ボタンイベント</param>
        /// <param name="e">EventArgs</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 内部データ更新前にコントローラを生成
            Control.InternalDataControl InternalData = Control.InternalDataControlSingleton.GetInstance();

            // パネル制御データを書き込む
            InternalData.PanelControlDataAccess = m_PanelControlTmpData;

            // The singleton receives the working copy before the file is written, so its panel
            // data is already replaced when PanelDataSave runs. The file is PanelSetting.xml in
            // the setting folder under the application base directory, and a false result shows
            // error message "1"/9.
            if (!m_PanelControlTmpData.PanelDataSave(m_SettingFile))
            {
                // エラー表示
                Control.MessageControl.OutPutMessage(msg.GetMessage("1", 9, Common.EnumMsgTypeID.ERR.ToString()));
                return;
            }

            // OK tells the caller that the shared panel data now holds the edited copy.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 使用用途一覧画面 「キャンセル」ボタンイベント
        /// </summary>
        /// <param name="sender">使用用途一覧画面 「キャンセル」ボタンイベント</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here leaves the working copy behind; it was never handed to the singleton.
            this.Close();
        }

        #endregion


        /// <summary>
        /// 編集イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstUseButton_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicking a header gives RowIndex -1 and is ignored. Other rows reuse the
                // edit button's handler, which edits the current row that the double-click has
                // just made current.
                if (e.RowIndex < 0 ||
                        e.RowIndex > lstUseButton.RowCount)
                {
                    return;
                }
                btnUseUpdate.PerformClick();
            }
            catch (Exception ex)
            {
                // Errors from the edit path are logged here instead of reaching the grid's event
                // caller.
                Control.InternalDataControlSingleton.GetInstance().Output(Common.EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components, if there are any; child controls are
            // disposed by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUseButtonList));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lstUseButton = new System.Windows.Forms.DataGridView();
            this.UseButtonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReNameFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReNameFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnUseDelete = new System.Windows.Forms.Button();
            this.btnUseUpdate = new System.Windows.Forms.Button();
            this.btnUseAdd = new System.Windows.Forms.Button();
            this.grbUseSetting = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.lstUseButton)).BeginInit();
            this.grbUseSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(552, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(466, 346);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lstUseButton
            // 
            this.lstUseButton.AllowUserToAddRows = false;
            this.lstUseButton.AllowUserToResizeRows = false;
            this.lstUseButton.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstUseButton.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstUseButton.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UseButtonName,
            this.FileType,
            this.ReNameFile,
            this.ReNameFolder});
            this.lstUseButton.Location = new System.Drawing.Point(18, 26);
            this.lstUseButton.MultiSelect = false;
            this.lstUseButton.Name = "lstUseButton";
            this.lstUseButton.ReadOnly = true;
            this.lstUseButton.RowHeadersVisible = false;
            this.lstUseButton.RowTemplate.Height = 21;
            this.lstUseButton.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstUseButton.Size = new System.Drawing.Size(608, 282);
            this.lstUseButton.TabIndex = 1;
            this.lstUseButton.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstUseButton_CellDoubleClick);
            // 
            // UseButtonName
            // 
            this.UseButtonName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.UseButtonName.HeaderText = "使用用途名称（表示ボタン名）";
            this.UseButtonName.MinimumWidth = 185;
            this.UseButtonName.Name = "UseButtonName";
            this.UseButtonName.ReadOnly = true;
            this.UseButtonName.Width = 185;
            // 
            // FileType
            // 
            this.FileType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.FileType.HeaderText = "ファイル形式";
            this.FileType.MinimumWidth = 100;
            this.FileType.Name = "FileType";
            this.FileType.ReadOnly = true;
            // 
            // ReNameFile
            // 
            this.ReNameFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ReNameFile.HeaderText = "ファイルリネームルール名称";
            this.ReNameFile.MinimumWidth = 160;
            this.ReNameFile.Name = "ReNameFile";
            this.ReNameFile.ReadOnly = true;
            this.ReNameFile.Width = 160;
            // 
            // ReNameFolder
            // 
            this.ReNameFolder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ReNameFolder.HeaderText = "フォルダリネームルール名称";
            this.ReNameFolder.MinimumWidth = 160;
            this.ReNameFolder.Name = "ReNameFolder";
            this.ReNameFolder.ReadOnly = true;
            this.ReNameFolder.Width = 160;
            // 
            // btnUseDelete
            // 
            this.btnUseDelete.Location = new System.Drawing.Point(178, 306);
            this.btnUseDelete.Name = "btnUseDelete";
            this.btnUseDelete.Size = new System.Drawing.Size(80, 24);
            this.btnUseDelete.TabIndex = 4;
            this.btnUseDelete.Text = "削除(D)";
            this.btnUseDelete.UseVisualStyleBackColor = true;
            this.btnUseDelete.Click += new System.EventHandler(this.btnUseDelete_Click);
            // 
            // btnUseUpdate
            // 
            this.btnUseUpdate.Location = new System.Drawing.Point(92, 306);
            this.btnUseUpdate.Name = "btnUseUpdate";
            this.btnUseUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnUseUpdate.TabIndex = 3;
            this.btnUseUpdate.Text = "編集(E)";
            this.btnUseUpdate.UseVisualStyleBackColor = true;
            this.btnUseUpdate.Click += new System.EventHandler(this.btnUseUpdate_Click);
            // 
            // btnUseAdd
            // 
            this.btnUseAdd.Location = new System.Drawing.Point(6, 306);
            this.btnUseAdd.Name = "btnUseAdd";
            this.btnUseAdd.Size = new System.Drawing.Size(80, 24);
            this.btnUseAdd.TabIndex = 2;
            this.btnUseAdd.Text = "新規登録(N)";
            this.btnUseAdd.UseVisualStyleBackColor = true;
            this.btnUseAdd.Click += new System.EventHandler(this.btnUseAdd_Click);
            // 
            // grbUseSetting
            // 
            this.grbUseSetting.Controls.Add(this.btnUseDelete);
            this.grbUseSetting.Controls.Add(this.btnUseAdd);
            this.grbUseSetting.Controls.Add(this.btnUseUpdate);
            this.grbUseSetting.Location = new System.Drawing.Point(12, 8);
            this.grbUseSetting.Name = "grbUseSetting";
            this.grbUseSetting.Size = new System.Drawing.Size(620, 332);
            this.grbUseSetting.TabIndex = 0;
            this.grbUseSetting.TabStop = false;
            this.grbUseSetting.Text = "使用用途一覧";
            // 
            // frmUseButtonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 382);
            this.Controls.Add(this.lstUseButton);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbUseSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUseButtonList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "使用用途一覧画面";
            this.Load += new System.EventHandler(this.frmUseButtonList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstUseButton)).EndInit();
            this.grbUseSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }

}
