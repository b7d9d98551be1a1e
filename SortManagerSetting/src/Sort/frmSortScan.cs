/*
 * Lets a user view and edit the scan sorting settings and saves them to the database and to an XML
 * file. The constructor loads the stored settings, deep-copies them into an editable copy, and
 * reads the FTP root folder from the local machine registry. The Load handler fills the controls
 * from that copy, and the radio, check box and combo handlers keep the enabled states, the sample
 * image and the notice label in step. The save handler runs CheckValue first, writes the control
 * values back into the copy, updates the database and then writes the XML file. The copy, the FTP
 * root path and the sort list built during Load are the state these handlers share.
 */
using System; 
using System.Collections.Generic; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Resources;
using SortManagerSetting.Common;
using SortManagerSetting.Control;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortDataModels.Message;
using Microsoft.Win32; 

namespace SortManagerSetting.Sort
{
    /// <summary>
    /// 仕分け業務設定画面
    /// </summary>
    public class frmSortScan : Form
    {
        //------------------------------項目の意味を定義

        /// <summary>
        /// 通知先に通知先設定なしで使用するID
        /// </summary>
        private const string m_constStrID = "NOTICE_NON";

        #region 表示用リソース取得・設定内容ファイルパス取得

        /// <summary>
        /// リソース管理クラス
        /// </summary>
        private static ResourceManager rm
            = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// メッセージCLASS用宣言(20180816)
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg
          = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// 仕分け設定内容xmlへのパス
        /// </summary>
        private string m_SettingFileSort = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Config + "/ScanSortSetting.xml";

        /// <summary>
        /// ディレクトリ表示画像ファイルのパス
        /// </summary>
        private string m_dirImage = AppDomain.CurrentDomain.BaseDirectory + "/use1.bmp";

        /// <summary>
        /// ボタン表示画像ファイルのパス
        /// </summary>
        private string m_btnImage = AppDomain.CurrentDomain.BaseDirectory + "/use2.bmp";

        /// <summary>
        /// レジストリキー(FTP)
        /// </summary>
        private const string m_conStrKey = @"SOFTWARE\DRADEVIO\SortExpert\FTP";
        /// <summary>
        /// Name of the registry value under m_conStrKey that holds the FTP root folder; the
        /// constructor reads it into m_FtpLocalPass.
        /// </summary>
        private const string m_conStrRootFolderKeyName = @"RootFolder";

        #endregion
        #region メンバ変数/未定義

        /// <summary>
        /// ディレクトリ表示最大階層の数
        /// </summary>
        private const int ISORTLAYERCOUNT = 9;

        /// <summary>
        /// DataBaseアクセスクラス
        /// </summary>
        private SortDataAccess m_SortDataAccess;

        /// <summary>
        /// 仕分け設定情報(取得元)
        /// </summary>
        private ScanSortSetting m_ScanSortSettingOrg;

        /// <summary>
        /// 仕分け設定情報(更新用)
        /// </summary>
        private ScanSortSetting m_ScanSortSetting;

        /// <summary>
        /// 通知先情報取得クラス
        /// </summary>
        private NoticeDataAccess m_NoticeDataAcc;

        /// <summary>
        /// 仕分け先名称の項目で選択している項目のリスト
        /// </summary>
        private List<SortInfo> m_lstSortID;
        /// <summary>
        /// FTPのルートパス
        /// </summary>
        private string m_FtpLocalPass;

        #endregion
        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSortScan()
        {
            // This must run first, because every later step and the Load handler use the controls
            // it creates.
            InitializeComponent();

            // Filled during Load in the same order as cmbSortName's items, so a combo index also
            // indexes this list.
            m_lstSortID = new List<SortInfo>();

            //通知先情報取得クラス生成
            m_NoticeDataAcc = InternalDataControlSingleton.GetInstance().NoticeDataAccess;
            //データベースアクセス用クラス生成
            m_SortDataAccess = InternalDataControlSingleton.GetInstance().SortDataAccess;
            //仕分け業務設定情報の取得
            m_ScanSortSettingOrg = m_SortDataAccess.GetScanSortSetting();
            // Edits go into this deep copy, so the object in m_ScanSortSettingOrg keeps the values
            // as they were read from storage.
            m_ScanSortSetting = (ScanSortSetting)InternalDataControlSingleton.GetInstance().DeepCopy(m_ScanSortSettingOrg);

            // FTPインストールしたローカルパス属性の取得
            try
            {
                // Opened read-only; when the key does not exist this returns null and
                // m_FtpLocalPass stays null.
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(m_conStrKey, false);
                // If the key is missing, the text box later shows an empty string, and CheckValue
                // then reports the empty-folder message while scanning is enabled.
                if (regkey != null)
                {
                    //FTPインストールしたローカルパス
                    m_FtpLocalPass = regkey.GetValue(m_conStrRootFolderKeyName, "").ToString();
                    // Registry access errors are caught below, so the form still opens without an
                    // FTP root path.
                    regkey.Close();
                }
            }
            catch (Exception ex)
            {
                // Only logged; construction carries on, so the form can still open with whatever
                // settings were loaded.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 仕分け業務設定画面Loadイベントハンドラ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void frmSortScan_Load(object sender, EventArgs e)
        {
            // Any exception in the steps below is logged and ends the loading early, so controls
            // after the failing step keep their designer defaults.
            try
            {
                //文言設定
                StrInit();

                // Saving is blocked while the sort manager service reports Running; the user can
                // still view the settings and cancel.
                if (InternalDataControlSingleton.GetInstance().SortManagerService == ServiceStatus.Running)
                {
                    btnSave.Enabled = false;
                }

                //保存した設定を反映する
                // 仕分け(SCAN)機能を有効にする
                chkScanFunction.Checked = m_ScanSortSetting.IsScanFunction;
                // The check box defaults to unchecked, so setting Checked to false fires no
                // CheckedChanged event; the enabled states are set here so they are right in both
                // cases.
                if (chkScanFunction.Checked)
                {
                    txtCheckFolder.Enabled = true;
                    grbScanSortSetting.Enabled = true;
                }
                else
                {
                    txtCheckFolder.Enabled = false;
                    grbScanSortSetting.Enabled = false;
                }

                //監視フォルダ
                //FTPインストールしたローカルパスを設定する
                txtCheckFolder.Text = m_FtpLocalPass;

                // 仕分け表示方法
                switch (m_ScanSortSetting.ScanSortDisplay)
                {
                    //ディレクトリ表示
                    case (int)EnumScanSortDispType.Dir:
                        // rdbDirectory is already checked by the designer, so this assignment may
                        // fire no event, and the sample image is loaded here directly.
                        rdbDirectory.Checked = true;
                        rdbNoSet.Checked = false;
                        try
                        {
                            // ディレクトリ表示画像の設定
                            pcbMFPPanelSample.Image = Image.FromFile(m_dirImage);
                        }
                        catch (Exception ex)
                        {
                            // A missing or unreadable image file only leaves the sample picture
                            // unchanged.
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                        }
                        // The panel holding the sort name, button size, layer and learning
                        // controls is editable only in directory mode.
                        pnlMFPDisplay.Enabled = true;
                        break;

                    //仕分け表示しない
                    case (int)EnumScanSortDispType.No:
                        // In this mode neither radio button is checked; btnSave_Click then sets no
                        // display type, so the stored value is kept unless the user picks one.
                        rdbDirectory.Checked = false;
                        rdbNoSet.Checked = false;
                        pnlMFPDisplay.Enabled = false;
                        break;

                    //ボタン表示
                    case (int)EnumScanSortDispType.Lib:
                        // Setting rdbNoSet.Checked to true also runs rdbNoSet_CheckedChanged,
                        // which disables the panel and loads the same button image.
                        rdbDirectory.Checked = false;
                        rdbNoSet.Checked = true;
                        try
                        {
                            // ボタン表示画像の設定
                            pcbMFPPanelSample.Image = Image.FromFile(m_btnImage);
                        }
                        catch (Exception ex)
                        {
                            // Failure to load the image is logged, and the remaining settings
                            // still load.
                            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                        }
                        // The directory-only controls stay locked in button display mode.
                        pnlMFPDisplay.Enabled = false;
                        break;
                }

                //使用用途ボタン表示サイズ
                cmbButtonSize.Items.Add(rm.GetString("STR14_CMB_1"));
                // The three entries must match the index range of JobTicketListType.
                cmbButtonSize.Items.Add(rm.GetString("STR14_CMB_2"));
                cmbButtonSize.Items.Add(rm.GetString("STR14_CMB_3"));
                // The stored value is used directly as an index, so only 0 to 2 are valid; any
                // other value throws, and the outer catch skips the rest of Load.
                cmbButtonSize.SelectedIndex = m_ScanSortSetting.JobTicketListType;

                //仕分け先名称
                foreach (SortInfo sortinfo in m_SortDataAccess.SelectSortInfoList())
                {
                    // The combo shows the name while the matching SortInfo goes into m_lstSortID
                    // at the same position.
                    cmbSortName.Items.Add(sortinfo.SortName);
                    // This keeps the list parallel to cmbSortName.Items, which btnSave_Click and
                    // cmbSortName_SelectedIndexChanged depend on.
                    m_lstSortID.Add(sortinfo);
                }
                for (int loop = 0; loop < m_lstSortID.Count; loop++)
                {
                    // Selecting by ID fires cmbSortName_SelectedIndexChanged, which fills the
                    // notice label for the stored sort destination.
                    if (m_lstSortID[loop].ID == m_ScanSortSetting.SortInfoID)
                    {
                        // The first matching ID wins; if two entries share an ID, later ones are
                        // never selected.
                        cmbSortName.SelectedIndex = loop;
                        break;
                    }
                }
                // When no stored ID matches, the combo is left with no selection; CheckValue will
                // then reject a save in directory mode.
                if (cmbSortName.SelectedIndex < 0 && cmbSortName.Items.Count > 0)
                {
                    cmbSortName.SelectedIndex = -1;
                }

                //ディレクトリボタン表示サイズ
                cmbDirBtnSize.Items.Add(rm.GetString("STR14_CMB_4"));
                // The three entries must match the index range of CategoryListType.
                cmbDirBtnSize.Items.Add(rm.GetString("STR14_CMB_5"));
                cmbDirBtnSize.Items.Add(rm.GetString("STR14_CMB_6"));
                // As with JobTicketListType, only 0 to 2 are valid indexes here.
                cmbDirBtnSize.SelectedIndex = m_ScanSortSetting.CategoryListType;

                //ディレクトリ表示最大階層
                for (int i = 1; i <= ISORTLAYERCOUNT; i++)
                {
                    // The items are the strings "1" to "9"; btnSave_Click parses the selected one
                    // back into an int.
                    cmbMaxSortLayer.Items.Add(i.ToString());
                }
                // A stored layer count from 1 to 9 maps to index count minus 1, so 3 selects index
                // 2, which shows "3".
                if (m_ScanSortSetting.MaxSortLayerFolder >= 1 && m_ScanSortSetting.MaxSortLayerFolder <= ISORTLAYERCOUNT)
                {
                    // Index 0 shows layer 1, so the offset of one keeps the displayed number equal
                    // to the stored count.
                    cmbMaxSortLayer.SelectedIndex = m_ScanSortSetting.MaxSortLayerFolder - 1;
                }
                else
                {
                    // Values outside 1 to 9, such as 0, fall back to the last index, 8, which
                    // shows 9 layers.
                    cmbMaxSortLayer.SelectedIndex = ISORTLAYERCOUNT - 1;
                }

                // ディレクトリ表示順学習機能を有効にする
                chkStudy.Checked = m_ScanSortSetting.IsStudyFunction;
            }
            catch (Exception ex)
            {
                // Loading errors are only logged; the form stays open with whatever was filled so
                // far.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }


        /// <summary>
        /// 画面文言初期化
        /// </summary>
        private void StrInit()
        {
            // Display texts come from the shared resource manager and replace the designer's
            // default Japanese texts.
            try
            {
                // 仕分け業務設定
                this.Text = rm.GetString("STR14_FRM_1");

                // 監視フォルダ設定
                grbSortFolder.Text = rm.GetString("STR14_GRB_1");

                // 監視フォルダ(LBL680)
                lblCheckFolder.Text = rm.GetString("STR14_LBL_1");

                // Scan仕分け設定
                grbScanSortSetting.Text = rm.GetString("STR14_GRB_2");

                // 仕分け表示方法
                lblScanSortDisplay.Text = rm.GetString("STR14_LBL_2");

                // 使用用途ボタン表示サイズ(LBL682)
                lblButtonSize.Text = rm.GetString("STR14_LBL_3");

                // 仕分け先名称
                lblScanSort.Text = rm.GetString("STR14_LBL_4");

                // 通知先名称
                lblNotice.Text = rm.GetString("STR14_LBL_5");

                // ディレクトリボタン表示サイズ
                lblDirBtnSize.Text = rm.GetString("STR14_LBL_6");

                // ■今後の仕分け処理で使用するフォルダになります。
                lblDirectoryTitle.Text = rm.GetString("STR14_LBL_7");

                // 「ディレクトリ選択の説明文」の説明文
                lblDirectoryExplain.Text = rm.GetString("STR14_LBL_8");

                // ■今後の仕分け処理で使用する用途になります。
                lblUsedButtonTitle.Text = rm.GetString("STR14_LBL_9");

                // 「使用用途設定の説明文」の説明文
                lblUsedButtonExplain.Text = rm.GetString("STR14_LBL_10");

                // ディレクトリ表示最大階層
                lblMaxLayerFront.Text = rm.GetString("STR14_LBL_11");
                // 階層
                lblMaxLayerBack.Text = rm.GetString("STR14_LBL_12");

                //ディレクトリ選択画面と使用用途選択画面両方を表示する
                rdbDirectory.Text = rm.GetString("STR14_RDB_1");

                //使用用途選択画面のみを表示する
                rdbNoSet.Text = rm.GetString("STR14_RDB_2");

                // 仕分け(SCAN)機能を有効にする
                chkScanFunction.Text = rm.GetString("STR14_CHK_1");
                // ディレクトリ表示順学習機能を有効にする
                chkStudy.Text = rm.GetString("STR14_CHK_2");

                // Button captions also come from resources, so the designer's access key markers
                // are replaced too.
                btnSave.Text = rm.GetString("STR14_BTN_1");
                btnCancel.Text = rm.GetString("STR14_BTN_2");
            }
            catch (Exception ex)
            {
                // A failure here leaves the remaining captions at their designer texts.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        #endregion
        #region 保存

        /// <summary>
        /// 保存ボタンのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation runs before any field is copied, so a rejected save changes nothing in
            // m_ScanSortSetting.
            bool chkresult = true;
            try
            {
                //入力チェック処理
                chkresult = CheckValue();
                // On failure CheckValue has already shown a message and highlighted the field, so
                // the form simply stays open.
                if (!chkresult)
                {
                    return;
                }

                // 仕分け(SCAN)機能を有効にする
                m_ScanSortSetting.IsScanFunction = chkScanFunction.Checked;

                // 監視フォルダ
                m_ScanSortSetting.ScanCheckFolder = txtCheckFolder.Text.ToString();
                // 使用用途ボタン表示サイズ
                m_ScanSortSetting.JobTicketListType = cmbButtonSize.SelectedIndex;

                // Sort name, button size, learning and layer values are written only in directory
                // mode; in button mode the loaded values for them are saved unchanged.
                if (rdbDirectory.Checked == true) // ディレクトリ表示
                {
                    // 仕分け表示方法
                    m_ScanSortSetting.ScanSortDisplay = (int)EnumScanSortDispType.Dir;
                    // 仕分け先名称
                    if (cmbSortName.SelectedIndex >= 0)
                    {
                        // The combo index is looked up in the parallel m_lstSortID list, so the
                        // sort ID and its notice ID come from the same entry.
                        m_ScanSortSetting.SortInfoID = m_lstSortID[cmbSortName.SelectedIndex].ID;
                        // The notice ID is taken from the selected sort entry and is never chosen
                        // separately on this form.
                        m_ScanSortSetting.NoticeInfoID = m_lstSortID[cmbSortName.SelectedIndex].NoticeID;
                    }
                    // ディレクトリボタン表示サイズ
                    m_ScanSortSetting.CategoryListType = cmbDirBtnSize.SelectedIndex;
                    // ディレクトリ表示順学習機能を有効にする
                    m_ScanSortSetting.IsStudyFunction = chkStudy.Checked;
                    // ディレクトリ表示最大階層の設定
                    m_ScanSortSetting.MaxSortLayerFolder = int.Parse(cmbMaxSortLayer.SelectedItem.ToString());
                }
                else if (rdbNoSet.Checked == true) //ボタン表示
                {
                    // 仕分け表示方法
                    m_ScanSortSetting.ScanSortDisplay = (int)EnumScanSortDispType.Lib;
                }

                // DataBaseに物理情報とパネル連携設定情報を登録する
                InternalDataControlSingleton.GetInstance().SortDataAccess.UpdateScanSortSetting(m_ScanSortSetting);

                // xmlにscan仕分け設定を格納する
                if (!m_SortDataAccess.SortSettingDataSave(m_SettingFileSort))
                {
                    //メッセージ出力(20180816)
                    MessageControl.OutPutMessage(msg.GetMessage("1", 9, EnumMsgTypeID.ERR.ToString()));
                    // The database has already been updated when the XML save fails; the form
                    // stays open after the error message.
                    return;
                }

                // Okボタンが押された場合
                this.DialogResult = DialogResult.OK;
                // DialogResult is set to OK only after both the database update and the XML save
                // have completed.
                this.Close();
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
        #endregion
        #region キャンセル

        /// <summary>
        /// キャンセルボタンのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult leaves nothing written; the edits live only in
            // this form's copy.
            this.Close();
        }

        #endregion
        #region ラジオボタン操作

        /// <summary>
        /// 「ディレクトリ選択画面と使用用途選択画面両方を表示する」ラジオボタンのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void rdbDirectory_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs when the button becomes unchecked, and then it does nothing.
            try
            {
                // Only the newly checked button updates the shared controls, so the two radio
                // handlers never undo each other.
                if (rdbDirectory.Checked)
                {
                    // [監視フォルダ]の背景色を戻す
                    txtCheckFolder.BackColor = Color.Empty;
                    // [参照]を押下可に変更する
                    btnScanCheckSortFLD.Enabled = true;
                    // [使用用途選択画面のみを表示する]のチェックを外す
                    rdbNoSet.Checked = false;
                    // An image error is caught here so the panel below is still enabled.
                    try
                    {
                        //ディレクトリ表示説明画像を表示する
                        pcbMFPPanelSample.Image = Image.FromFile(m_dirImage);
                    }
                    catch (Exception ex)
                    {
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                    }
                    // Enabling the panel unlocks the sort name, button size, layer and learning
                    // controls for directory mode.
                    pnlMFPDisplay.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 「使用用途選択画面のみを表示する」ラジオボタンのイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void rdbNoSet_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors rdbDirectory_CheckedChanged with the opposite enabled states.
            try
            {
                // Unchecking this button, which happens when rdbDirectory is chosen, leaves the
                // controls to rdbDirectory_CheckedChanged.
                if (rdbNoSet.Checked)
                {
                    // [監視フォルダ]の背景色を戻す
                    txtCheckFolder.BackColor = Color.Empty;
                    // [参照]を押下不可に変更する
                    btnScanCheckSortFLD.Enabled = false;
                    // [ディレクトリ選択画面と使用用途選択画面両方を表示する]のチェックを外す
                    rdbDirectory.Checked = false;
                    try
                    {
                        //ボタン表示説明画像を表示する
                        pcbMFPPanelSample.Image = Image.FromFile(m_btnImage);
                    }
                    catch (Exception ex)
                    {
                        // Only logged; the panel is still disabled below.
                        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
                    }
                    // With the panel disabled, the directory settings can't be edited, which
                    // matches btnSave_Click skipping them in this mode.
                    pnlMFPDisplay.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        #endregion
        #region メソッド

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>入力値、true(正常)・false(異常)</returns>
        private bool CheckValue()
        {
            // Highlights from an earlier failed save are cleared first, so only fields that fail
            // this time turn red.
            bool result = true;

            // 背景色設定を戻す
            txtCheckFolder.BackColor = Color.Empty;
            txtCheckFolder.BackColor = Color.Empty;
            cmbSortName.BackColor = Color.Empty;

            // 監視フォルダが設定可能でない場合はOKを返す
            if (!chkScanFunction.Checked)
            {
                // With scanning disabled, nothing is checked and the save may go ahead.
                return true;
            }

            try
            {
                #region 仕分け(SCAN)機能を有効にした場合
                {
                    #region 監視フォルダ
                    // An empty folder is reported first; the FTP root and sort name checks run
                    // only when a folder is present.
                    if (0 >= txtCheckFolder.Text.Length)
                    {
                        // 監視フォルダが未入力の場合

                        //メッセージ出力(20180816)
                        APMessage msg3 = msg.GetMessage("14", 3, EnumMsgTypeID.ERR.ToString());

                        // The message text uses {0} as a placeholder, which is filled with a line
                        // break.
                        msg3.Message = string.Format(msg3.Message, "\r\n");
                        MessageControl.OutPutMessage(msg3);

                        txtCheckFolder.BackColor = Color.Red;
                        txtCheckFolder.Focus();
                        result = false;
                    }
                    else if (rdbDirectory.Checked)
                    {
                        //FTPのルートパスを含むかどうかチェックを行う
                        if (!txtCheckFolder.Text.ToString().Contains(m_FtpLocalPass))
                        {
                            //メッセージ出力(20180816)
                            APMessage msg1 = msg.GetMessage("14", 1, EnumMsgTypeID.ERR.ToString());

                            // The message has three placeholders, each filled with a line break,
                            // and the expected FTP root path is then appended so the user sees it.
                            msg1.Message = string.Format(msg1.Message, "\r\n", "\r\n", "\r\n");
                            msg1.Message += m_FtpLocalPass;
                            MessageControl.OutPutMessage(msg1);

                            // A folder outside the FTP root fails; the sort name check is skipped,
                            // so one save reports at most one problem.
                            txtCheckFolder.BackColor = Color.Red;
                            result = false;
                        }
                        else if (cmbSortName.Items.Count <= 0 || cmbSortName.SelectedIndex < 0)
                        {
                            // 仕分け＿選択中項目の背景を赤色に
                            cmbSortName.BackColor = Color.Red;
                            cmbSortName.Focus();
                            //メッセージ出力(20180816)
                            MessageControl.OutPutMessage(msg.GetMessage("14", 2, EnumMsgTypeID.ERR.ToString()));
                            // An exception in these checks is logged below and leaves result as it
                            // was.
                            result = false;
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            // True means btnSave_Click may copy the control values and save.
            return result;
        }
        #endregion

        #region コンボ操作

        /// <summary>
        /// 仕分け先名称コンボボックスの選択が変更された時
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void cmbSortName_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Set once a notice entry matches, so the fallback text is applied only when nothing
            // matched.
            bool flag = false;
            // The selected combo index is used against the parallel m_lstSortID list to get the
            // notice ID of that sort entry.
            string NoticeID = m_lstSortID[cmbSortName.SelectedIndex].NoticeID;
            //全件取り出し処理
            foreach (NoticeFolderSetting result in m_NoticeDataAcc.GetNoticeFolderList())
            {
                // The whole notice list is fetched on every selection change, and the first entry
                // with the same ID supplies the label text.
                if (NoticeID == result.NoticeInfoID)
                {
                    lblDisplayNotice.Text = result.NoticeInfoName;
                    flag = true;
                    break;
                }
            }
            // When no entry matched, the sentinel ID gets the resource text for no notice target.
            if (!flag)
            {
                // For any other unmatched ID the label is left as it was, so it can still show the
                // previous selection's notice name.
                if (NoticeID == m_constStrID)
                {
                    lblDisplayNotice.Text = rm.GetString("STR14_NTC_1");
                }
            }

        }
        #endregion

        #region チェックボックス操作

        /// <summary>
        /// 仕分け(SCAN)機能を有効にするのチェック状態が変更された時
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chkScanFunction_CheckedChanged(object sender, EventArgs e)
        {
            // Turning scanning off locks the folder box and the whole settings group, though the
            // values inside are kept.
            if (chkScanFunction.Checked)
            {
                txtCheckFolder.Enabled = true;
                grbScanSortSetting.Enabled = true;
            }
            else
            {
                txtCheckFolder.Enabled = false;
                grbScanSortSetting.Enabled = false;
            }
        }

        #endregion

        #region 画面部品

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grbScanSortSetting;
        private System.Windows.Forms.Button btnFourthTreeDelete;
        private System.Windows.Forms.Button btnFourthTreeUpdate;
        private System.Windows.Forms.Button btnFourthTreeAdd;
        private System.Windows.Forms.Button btnSecondTreeDelete;
        private System.Windows.Forms.Button btnSecondTreeUpdate;
        private System.Windows.Forms.Button btnSecondTreeAdd;
        private System.Windows.Forms.Button btnThirdTreeDelete;
        private System.Windows.Forms.Button btnThirdTreeUpdate;
        private System.Windows.Forms.Button btnThirdTreeAdd;
        private System.Windows.Forms.Button btnFirstTreeDelete;
        private System.Windows.Forms.Button btnFirstTreeUpdate;
        private System.Windows.Forms.Button btnFirstTreeAdd;
        private System.Windows.Forms.ListBox lsbFourthTree;
        private System.Windows.Forms.ListBox lsbThirdTree;
        private System.Windows.Forms.ListBox lsbSecondTree;
        private System.Windows.Forms.ListBox lsbFirstTree;
        private System.Windows.Forms.Label lblFourthTree;
        private System.Windows.Forms.Label lblThirdTree;
        private System.Windows.Forms.Label lblSecondTree;
        private System.Windows.Forms.Label lblFirstTree;
        private System.Windows.Forms.RadioButton rdbDirectory;
        private System.Windows.Forms.Label lblScanSortDisplay;
        private System.Windows.Forms.RadioButton rdbNoSet;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblScanSort;
        private System.Windows.Forms.TextBox txtCheckFolder;
        private System.Windows.Forms.Label lblCheckFolder;
        private System.Windows.Forms.GroupBox grbTree;
        private System.Windows.Forms.ComboBox cmbSortName;
        private System.Windows.Forms.CheckBox chkStudy;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.ComboBox cmbButtonSize;
        private System.Windows.Forms.Label lblButtonSize;
        private System.Windows.Forms.ComboBox cmbDirBtnSize;
        private System.Windows.Forms.Label lblDirBtnSize;
        private System.Windows.Forms.PictureBox pcbMFPPanelSample;
        private System.Windows.Forms.Label lblUsedButtonExplain;
        private System.Windows.Forms.Label lblDirectoryTitle;
        private System.Windows.Forms.Panel pnlMFPDisplay;
        private System.Windows.Forms.CheckBox chkScanFunction;
        private System.Windows.Forms.Button btnScanCheckSortFLD;
        private System.Windows.Forms.GroupBox grbSortFolder;
        private System.Windows.Forms.Label lblUsedButtonTitle;
        private System.Windows.Forms.Label lblDirectoryExplain;
        private System.Windows.Forms.Label lblDisplayNotice;
        private System.Windows.Forms.Label lblMaxLayerBack;
        private System.Windows.Forms.ComboBox cmbMaxSortLayer;
        private System.Windows.Forms.Label lblMaxLayerFront;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSortScan));
            this.grbScanSortSetting = new System.Windows.Forms.GroupBox();
            this.cmbButtonSize = new System.Windows.Forms.ComboBox();
            this.lblButtonSize = new System.Windows.Forms.Label();
            this.lblUsedButtonTitle = new System.Windows.Forms.Label();
            this.lblDirectoryExplain = new System.Windows.Forms.Label();
            this.pnlMFPDisplay = new System.Windows.Forms.Panel();
            this.lblMaxLayerBack = new System.Windows.Forms.Label();
            this.cmbMaxSortLayer = new System.Windows.Forms.ComboBox();
            this.lblMaxLayerFront = new System.Windows.Forms.Label();
            this.lblDisplayNotice = new System.Windows.Forms.Label();
            this.chkStudy = new System.Windows.Forms.CheckBox();
            this.lblDirBtnSize = new System.Windows.Forms.Label();
            this.lblScanSort = new System.Windows.Forms.Label();
            this.cmbSortName = new System.Windows.Forms.ComboBox();
            this.cmbDirBtnSize = new System.Windows.Forms.ComboBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.lblDirectoryTitle = new System.Windows.Forms.Label();
            this.lblUsedButtonExplain = new System.Windows.Forms.Label();
            this.pcbMFPPanelSample = new System.Windows.Forms.PictureBox();
            this.rdbNoSet = new System.Windows.Forms.RadioButton();
            this.rdbDirectory = new System.Windows.Forms.RadioButton();
            this.lblScanSortDisplay = new System.Windows.Forms.Label();
            this.grbTree = new System.Windows.Forms.GroupBox();
            this.btnFourthTreeDelete = new System.Windows.Forms.Button();
            this.btnFourthTreeUpdate = new System.Windows.Forms.Button();
            this.lsbThirdTree = new System.Windows.Forms.ListBox();
            this.lsbFourthTree = new System.Windows.Forms.ListBox();
            this.btnFourthTreeAdd = new System.Windows.Forms.Button();
            this.btnSecondTreeDelete = new System.Windows.Forms.Button();
            this.btnSecondTreeUpdate = new System.Windows.Forms.Button();
            this.btnSecondTreeAdd = new System.Windows.Forms.Button();
            this.btnThirdTreeDelete = new System.Windows.Forms.Button();
            this.btnThirdTreeUpdate = new System.Windows.Forms.Button();
            this.btnThirdTreeAdd = new System.Windows.Forms.Button();
            this.btnFirstTreeDelete = new System.Windows.Forms.Button();
            this.btnFirstTreeUpdate = new System.Windows.Forms.Button();
            this.btnFirstTreeAdd = new System.Windows.Forms.Button();
            this.lsbSecondTree = new System.Windows.Forms.ListBox();
            this.lsbFirstTree = new System.Windows.Forms.ListBox();
            this.lblFourthTree = new System.Windows.Forms.Label();
            this.lblThirdTree = new System.Windows.Forms.Label();
            this.lblSecondTree = new System.Windows.Forms.Label();
            this.lblFirstTree = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtCheckFolder = new System.Windows.Forms.TextBox();
            this.lblCheckFolder = new System.Windows.Forms.Label();
            this.chkScanFunction = new System.Windows.Forms.CheckBox();
            this.btnScanCheckSortFLD = new System.Windows.Forms.Button();
            this.grbSortFolder = new System.Windows.Forms.GroupBox();
            this.grbScanSortSetting.SuspendLayout();
            this.pnlMFPDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbMFPPanelSample)).BeginInit();
            this.grbTree.SuspendLayout();
            this.grbSortFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbScanSortSetting
            // 
            this.grbScanSortSetting.Controls.Add(this.cmbButtonSize);
            this.grbScanSortSetting.Controls.Add(this.lblButtonSize);
            this.grbScanSortSetting.Controls.Add(this.lblUsedButtonTitle);
            this.grbScanSortSetting.Controls.Add(this.lblDirectoryExplain);
            this.grbScanSortSetting.Controls.Add(this.pnlMFPDisplay);
            this.grbScanSortSetting.Controls.Add(this.lblDirectoryTitle);
            this.grbScanSortSetting.Controls.Add(this.lblUsedButtonExplain);
            this.grbScanSortSetting.Controls.Add(this.pcbMFPPanelSample);
            this.grbScanSortSetting.Controls.Add(this.rdbNoSet);
            this.grbScanSortSetting.Controls.Add(this.rdbDirectory);
            this.grbScanSortSetting.Controls.Add(this.lblScanSortDisplay);
            this.grbScanSortSetting.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grbScanSortSetting.Location = new System.Drawing.Point(12, 88);
            this.grbScanSortSetting.Name = "grbScanSortSetting";
            this.grbScanSortSetting.Size = new System.Drawing.Size(620, 552);
            this.grbScanSortSetting.TabIndex = 2;
            this.grbScanSortSetting.TabStop = false;
            this.grbScanSortSetting.Text = "Scan仕分け設定";
            // 
            // cmbButtonSize
            // 
            this.cmbButtonSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbButtonSize.FormattingEnabled = true;
            this.cmbButtonSize.Location = new System.Drawing.Point(179, 36);
            this.cmbButtonSize.Name = "cmbButtonSize";
            this.cmbButtonSize.Size = new System.Drawing.Size(85, 21);
            this.cmbButtonSize.TabIndex = 1;
            // 
            // lblButtonSize
            // 
            this.lblButtonSize.AutoSize = true;
            this.lblButtonSize.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblButtonSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblButtonSize.Location = new System.Drawing.Point(20, 39);
            this.lblButtonSize.Name = "lblButtonSize";
            this.lblButtonSize.Size = new System.Drawing.Size(153, 13);
            this.lblButtonSize.TabIndex = 31;
            this.lblButtonSize.Text = "使用用途ボタン表示サイズ：";
            // 
            // lblUsedButtonTitle
            // 
            this.lblUsedButtonTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUsedButtonTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblUsedButtonTitle.Location = new System.Drawing.Point(23, 494);
            this.lblUsedButtonTitle.Name = "lblUsedButtonTitle";
            this.lblUsedButtonTitle.Size = new System.Drawing.Size(192, 14);
            this.lblUsedButtonTitle.TabIndex = 40;
            this.lblUsedButtonTitle.Text = "●『使用用途選択画面』とは...";
            // 
            // lblDirectoryExplain
            // 
            this.lblDirectoryExplain.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDirectoryExplain.ForeColor = System.Drawing.Color.Blue;
            this.lblDirectoryExplain.Location = new System.Drawing.Point(40, 454);
            this.lblDirectoryExplain.Name = "lblDirectoryExplain";
            this.lblDirectoryExplain.Size = new System.Drawing.Size(565, 27);
            this.lblDirectoryExplain.TabIndex = 39;
            this.lblDirectoryExplain.Text = "複合機のパネルに「仕分け先名称」で選んだ仕分け先のディレクトリ名称を表示します。この画面でスキャンしたファイルを格納するフォルダを選択します。";
            // 
            // pnlMFPDisplay
            // 
            this.pnlMFPDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMFPDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMFPDisplay.Controls.Add(this.lblMaxLayerBack);
            this.pnlMFPDisplay.Controls.Add(this.cmbMaxSortLayer);
            this.pnlMFPDisplay.Controls.Add(this.lblMaxLayerFront);
            this.pnlMFPDisplay.Controls.Add(this.lblDisplayNotice);
            this.pnlMFPDisplay.Controls.Add(this.chkStudy);
            this.pnlMFPDisplay.Controls.Add(this.lblDirBtnSize);
            this.pnlMFPDisplay.Controls.Add(this.lblScanSort);
            this.pnlMFPDisplay.Controls.Add(this.cmbSortName);
            this.pnlMFPDisplay.Controls.Add(this.cmbDirBtnSize);
            this.pnlMFPDisplay.Controls.Add(this.lblNotice);
            this.pnlMFPDisplay.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pnlMFPDisplay.Location = new System.Drawing.Point(42, 83);
            this.pnlMFPDisplay.Name = "pnlMFPDisplay";
            this.pnlMFPDisplay.Size = new System.Drawing.Size(492, 138);
            this.pnlMFPDisplay.TabIndex = 38;
            // 
            // lblMaxLayerBack
            // 
            this.lblMaxLayerBack.AutoSize = true;
            this.lblMaxLayerBack.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMaxLayerBack.Location = new System.Drawing.Point(255, 89);
            this.lblMaxLayerBack.Name = "lblMaxLayerBack";
            this.lblMaxLayerBack.Size = new System.Drawing.Size(33, 13);
            this.lblMaxLayerBack.TabIndex = 36;
            this.lblMaxLayerBack.Text = "階層";
            // 
            // cmbMaxSortLayer
            // 
            this.cmbMaxSortLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxSortLayer.FormattingEnabled = true;
            this.cmbMaxSortLayer.Location = new System.Drawing.Point(164, 87);
            this.cmbMaxSortLayer.Name = "cmbMaxSortLayer";
            this.cmbMaxSortLayer.Size = new System.Drawing.Size(85, 20);
            this.cmbMaxSortLayer.TabIndex = 6;
            // 
            // lblMaxLayerFront
            // 
            this.lblMaxLayerFront.AutoSize = true;
            this.lblMaxLayerFront.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMaxLayerFront.Location = new System.Drawing.Point(3, 89);
            this.lblMaxLayerFront.Name = "lblMaxLayerFront";
            this.lblMaxLayerFront.Size = new System.Drawing.Size(146, 13);
            this.lblMaxLayerFront.TabIndex = 34;
            this.lblMaxLayerFront.Text = "ディレクトリ表示最大階層：";
            // 
            // lblDisplayNotice
            // 
            this.lblDisplayNotice.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDisplayNotice.Location = new System.Drawing.Point(165, 35);
            this.lblDisplayNotice.Name = "lblDisplayNotice";
            this.lblDisplayNotice.Size = new System.Drawing.Size(322, 13);
            this.lblDisplayNotice.TabIndex = 4;
            // 
            // chkStudy
            // 
            this.chkStudy.AutoSize = true;
            this.chkStudy.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkStudy.Location = new System.Drawing.Point(6, 114);
            this.chkStudy.Name = "chkStudy";
            this.chkStudy.Size = new System.Drawing.Size(247, 17);
            this.chkStudy.TabIndex = 7;
            this.chkStudy.Text = "ディレクトリ表示順学習機能を有効にする。";
            this.chkStudy.UseVisualStyleBackColor = true;
            // 
            // lblDirBtnSize
            // 
            this.lblDirBtnSize.AutoSize = true;
            this.lblDirBtnSize.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDirBtnSize.Location = new System.Drawing.Point(3, 63);
            this.lblDirBtnSize.Name = "lblDirBtnSize";
            this.lblDirBtnSize.Size = new System.Drawing.Size(155, 13);
            this.lblDirBtnSize.TabIndex = 33;
            this.lblDirBtnSize.Text = "ディレクトリボタン表示サイズ：";
            // 
            // lblScanSort
            // 
            this.lblScanSort.AutoSize = true;
            this.lblScanSort.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblScanSort.Location = new System.Drawing.Point(3, 7);
            this.lblScanSort.Name = "lblScanSort";
            this.lblScanSort.Size = new System.Drawing.Size(90, 13);
            this.lblScanSort.TabIndex = 11;
            this.lblScanSort.Text = "仕分け先名称：";
            // 
            // cmbSortName
            // 
            this.cmbSortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortName.FormattingEnabled = true;
            this.cmbSortName.Location = new System.Drawing.Point(164, 5);
            this.cmbSortName.Name = "cmbSortName";
            this.cmbSortName.Size = new System.Drawing.Size(323, 20);
            this.cmbSortName.TabIndex = 3;
            this.cmbSortName.SelectedIndexChanged += new System.EventHandler(this.cmbSortName_SelectedIndexChanged);
            // 
            // cmbDirBtnSize
            // 
            this.cmbDirBtnSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDirBtnSize.FormattingEnabled = true;
            this.cmbDirBtnSize.Location = new System.Drawing.Point(164, 61);
            this.cmbDirBtnSize.Name = "cmbDirBtnSize";
            this.cmbDirBtnSize.Size = new System.Drawing.Size(85, 20);
            this.cmbDirBtnSize.TabIndex = 5;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNotice.Location = new System.Drawing.Point(3, 35);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(79, 13);
            this.lblNotice.TabIndex = 29;
            this.lblNotice.Text = "通知先名称：";
            // 
            // lblDirectoryTitle
            // 
            this.lblDirectoryTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDirectoryTitle.ForeColor = System.Drawing.Color.Blue;
            this.lblDirectoryTitle.Location = new System.Drawing.Point(23, 435);
            this.lblDirectoryTitle.Name = "lblDirectoryTitle";
            this.lblDirectoryTitle.Size = new System.Drawing.Size(192, 19);
            this.lblDirectoryTitle.TabIndex = 37;
            this.lblDirectoryTitle.Text = "●『ディレクトリ選択画面』とは...";
            // 
            // lblUsedButtonExplain
            // 
            this.lblUsedButtonExplain.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUsedButtonExplain.ForeColor = System.Drawing.Color.Blue;
            this.lblUsedButtonExplain.Location = new System.Drawing.Point(42, 508);
            this.lblUsedButtonExplain.Name = "lblUsedButtonExplain";
            this.lblUsedButtonExplain.Size = new System.Drawing.Size(563, 26);
            this.lblUsedButtonExplain.TabIndex = 36;
            this.lblUsedButtonExplain.Text = "複合機のパネルに、「パネル連携設定画面」の「登録用途一覧」に登録した使用用途名のボタンを表示します。この画面で選択したボタンの設定にあわせてスキャンと仕分けを行います。";
            // 
            // pcbMFPPanelSample
            // 
            this.pcbMFPPanelSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pcbMFPPanelSample.ErrorImage = null;
            this.pcbMFPPanelSample.Image = ((System.Drawing.Image)(resources.GetObject("pcbMFPPanelSample.Image")));
            this.pcbMFPPanelSample.Location = new System.Drawing.Point(23, 267);
            this.pcbMFPPanelSample.Name = "pcbMFPPanelSample";
            this.pcbMFPPanelSample.Size = new System.Drawing.Size(582, 156);
            this.pcbMFPPanelSample.TabIndex = 35;
            this.pcbMFPPanelSample.TabStop = false;
            // 
            // rdbNoSet
            // 
            this.rdbNoSet.AutoSize = true;
            this.rdbNoSet.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdbNoSet.Location = new System.Drawing.Point(23, 234);
            this.rdbNoSet.Name = "rdbNoSet";
            this.rdbNoSet.Size = new System.Drawing.Size(222, 17);
            this.rdbNoSet.TabIndex = 9;
            this.rdbNoSet.TabStop = true;
            this.rdbNoSet.Text = "『使用用途選択画面』のみ表示する。";
            this.rdbNoSet.UseVisualStyleBackColor = true;
            this.rdbNoSet.CheckedChanged += new System.EventHandler(this.rdbNoSet_CheckedChanged);
            // 
            // rdbDirectory
            // 
            this.rdbDirectory.AutoSize = true;
            this.rdbDirectory.Checked = true;
            this.rdbDirectory.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdbDirectory.Location = new System.Drawing.Point(23, 67);
            this.rdbDirectory.Name = "rdbDirectory";
            this.rdbDirectory.Size = new System.Drawing.Size(375, 17);
            this.rdbDirectory.TabIndex = 2;
            this.rdbDirectory.TabStop = true;
            this.rdbDirectory.Text = "『ディレクトリ選択画面』 と 『使用用途選択画面』 両方を表示する。";
            this.rdbDirectory.UseVisualStyleBackColor = true;
            this.rdbDirectory.CheckedChanged += new System.EventHandler(this.rdbDirectory_CheckedChanged);
            // 
            // lblScanSortDisplay
            // 
            this.lblScanSortDisplay.AutoSize = true;
            this.lblScanSortDisplay.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblScanSortDisplay.Location = new System.Drawing.Point(6, 16);
            this.lblScanSortDisplay.Name = "lblScanSortDisplay";
            this.lblScanSortDisplay.Size = new System.Drawing.Size(116, 13);
            this.lblScanSortDisplay.TabIndex = 0;
            this.lblScanSortDisplay.Text = "仕分け先表示方法：";
            // 
            // grbTree
            // 
            this.grbTree.Controls.Add(this.btnFourthTreeDelete);
            this.grbTree.Controls.Add(this.btnFourthTreeUpdate);
            this.grbTree.Controls.Add(this.lsbThirdTree);
            this.grbTree.Controls.Add(this.lsbFourthTree);
            this.grbTree.Controls.Add(this.btnFourthTreeAdd);
            this.grbTree.Controls.Add(this.btnSecondTreeDelete);
            this.grbTree.Controls.Add(this.btnSecondTreeUpdate);
            this.grbTree.Controls.Add(this.btnSecondTreeAdd);
            this.grbTree.Controls.Add(this.btnThirdTreeDelete);
            this.grbTree.Controls.Add(this.btnThirdTreeUpdate);
            this.grbTree.Controls.Add(this.btnThirdTreeAdd);
            this.grbTree.Controls.Add(this.btnFirstTreeDelete);
            this.grbTree.Controls.Add(this.btnFirstTreeUpdate);
            this.grbTree.Controls.Add(this.btnFirstTreeAdd);
            this.grbTree.Controls.Add(this.lsbSecondTree);
            this.grbTree.Controls.Add(this.lsbFirstTree);
            this.grbTree.Controls.Add(this.lblFourthTree);
            this.grbTree.Controls.Add(this.lblThirdTree);
            this.grbTree.Controls.Add(this.lblSecondTree);
            this.grbTree.Controls.Add(this.lblFirstTree);
            this.grbTree.Location = new System.Drawing.Point(48, 720);
            this.grbTree.Name = "grbTree";
            this.grbTree.Size = new System.Drawing.Size(570, 259);
            this.grbTree.TabIndex = 10;
            this.grbTree.TabStop = false;
            this.grbTree.Text = "階層設定";
            this.grbTree.Visible = false;
            // 
            // btnFourthTreeDelete
            // 
            this.btnFourthTreeDelete.Location = new System.Drawing.Point(483, 238);
            this.btnFourthTreeDelete.Name = "btnFourthTreeDelete";
            this.btnFourthTreeDelete.Size = new System.Drawing.Size(75, 23);
            this.btnFourthTreeDelete.TabIndex = 26;
            this.btnFourthTreeDelete.Text = "削除";
            this.btnFourthTreeDelete.UseVisualStyleBackColor = true;
            // 
            // btnFourthTreeUpdate
            // 
            this.btnFourthTreeUpdate.Location = new System.Drawing.Point(483, 209);
            this.btnFourthTreeUpdate.Name = "btnFourthTreeUpdate";
            this.btnFourthTreeUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnFourthTreeUpdate.TabIndex = 25;
            this.btnFourthTreeUpdate.Text = "編集";
            this.btnFourthTreeUpdate.UseVisualStyleBackColor = true;
            // 
            // lsbThirdTree
            // 
            this.lsbThirdTree.FormattingEnabled = true;
            this.lsbThirdTree.ItemHeight = 12;
            this.lsbThirdTree.Items.AddRange(new object[] {
            "第一営業部",
            "第二営業部",
            "第一システム部",
            "第二システム部"});
            this.lsbThirdTree.Location = new System.Drawing.Point(17, 180);
            this.lsbThirdTree.Name = "lsbThirdTree";
            this.lsbThirdTree.Size = new System.Drawing.Size(160, 100);
            this.lsbThirdTree.TabIndex = 19;
            // 
            // lsbFourthTree
            // 
            this.lsbFourthTree.FormattingEnabled = true;
            this.lsbFourthTree.ItemHeight = 12;
            this.lsbFourthTree.Items.AddRange(new object[] {
            "A担当",
            "B担当",
            "C担当",
            "D担当",
            "E担当",
            "F担当",
            "G担当",
            "H担当",
            "I担当",
            "J担当"});
            this.lsbFourthTree.Location = new System.Drawing.Point(317, 180);
            this.lsbFourthTree.Name = "lsbFourthTree";
            this.lsbFourthTree.Size = new System.Drawing.Size(160, 100);
            this.lsbFourthTree.TabIndex = 23;
            // 
            // btnFourthTreeAdd
            // 
            this.btnFourthTreeAdd.Location = new System.Drawing.Point(483, 180);
            this.btnFourthTreeAdd.Name = "btnFourthTreeAdd";
            this.btnFourthTreeAdd.Size = new System.Drawing.Size(75, 23);
            this.btnFourthTreeAdd.TabIndex = 24;
            this.btnFourthTreeAdd.Text = "新規登録";
            this.btnFourthTreeAdd.UseVisualStyleBackColor = true;
            // 
            // btnSecondTreeDelete
            // 
            this.btnSecondTreeDelete.Location = new System.Drawing.Point(483, 93);
            this.btnSecondTreeDelete.Name = "btnSecondTreeDelete";
            this.btnSecondTreeDelete.Size = new System.Drawing.Size(75, 23);
            this.btnSecondTreeDelete.TabIndex = 18;
            this.btnSecondTreeDelete.Text = "削除";
            this.btnSecondTreeDelete.UseVisualStyleBackColor = true;
            // 
            // btnSecondTreeUpdate
            // 
            this.btnSecondTreeUpdate.Location = new System.Drawing.Point(483, 64);
            this.btnSecondTreeUpdate.Name = "btnSecondTreeUpdate";
            this.btnSecondTreeUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnSecondTreeUpdate.TabIndex = 17;
            this.btnSecondTreeUpdate.Text = "編集";
            this.btnSecondTreeUpdate.UseVisualStyleBackColor = true;
            // 
            // btnSecondTreeAdd
            // 
            this.btnSecondTreeAdd.Location = new System.Drawing.Point(483, 35);
            this.btnSecondTreeAdd.Name = "btnSecondTreeAdd";
            this.btnSecondTreeAdd.Size = new System.Drawing.Size(75, 23);
            this.btnSecondTreeAdd.TabIndex = 16;
            this.btnSecondTreeAdd.Text = "新規登録";
            this.btnSecondTreeAdd.UseVisualStyleBackColor = true;
            // 
            // btnThirdTreeDelete
            // 
            this.btnThirdTreeDelete.Location = new System.Drawing.Point(183, 238);
            this.btnThirdTreeDelete.Name = "btnThirdTreeDelete";
            this.btnThirdTreeDelete.Size = new System.Drawing.Size(75, 23);
            this.btnThirdTreeDelete.TabIndex = 22;
            this.btnThirdTreeDelete.Text = "削除";
            this.btnThirdTreeDelete.UseVisualStyleBackColor = true;
            // 
            // btnThirdTreeUpdate
            // 
            this.btnThirdTreeUpdate.Location = new System.Drawing.Point(183, 209);
            this.btnThirdTreeUpdate.Name = "btnThirdTreeUpdate";
            this.btnThirdTreeUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnThirdTreeUpdate.TabIndex = 21;
            this.btnThirdTreeUpdate.Text = "編集";
            this.btnThirdTreeUpdate.UseVisualStyleBackColor = true;
            // 
            // btnThirdTreeAdd
            // 
            this.btnThirdTreeAdd.Location = new System.Drawing.Point(183, 180);
            this.btnThirdTreeAdd.Name = "btnThirdTreeAdd";
            this.btnThirdTreeAdd.Size = new System.Drawing.Size(75, 23);
            this.btnThirdTreeAdd.TabIndex = 20;
            this.btnThirdTreeAdd.Text = "新規登録";
            this.btnThirdTreeAdd.UseVisualStyleBackColor = true;
            // 
            // btnFirstTreeDelete
            // 
            this.btnFirstTreeDelete.Location = new System.Drawing.Point(183, 93);
            this.btnFirstTreeDelete.Name = "btnFirstTreeDelete";
            this.btnFirstTreeDelete.Size = new System.Drawing.Size(75, 23);
            this.btnFirstTreeDelete.TabIndex = 14;
            this.btnFirstTreeDelete.Text = "削除";
            this.btnFirstTreeDelete.UseVisualStyleBackColor = true;
            // 
            // btnFirstTreeUpdate
            // 
            this.btnFirstTreeUpdate.Location = new System.Drawing.Point(183, 64);
            this.btnFirstTreeUpdate.Name = "btnFirstTreeUpdate";
            this.btnFirstTreeUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnFirstTreeUpdate.TabIndex = 13;
            this.btnFirstTreeUpdate.Text = "編集";
            this.btnFirstTreeUpdate.UseVisualStyleBackColor = true;
            // 
            // btnFirstTreeAdd
            // 
            this.btnFirstTreeAdd.Location = new System.Drawing.Point(183, 35);
            this.btnFirstTreeAdd.Name = "btnFirstTreeAdd";
            this.btnFirstTreeAdd.Size = new System.Drawing.Size(75, 23);
            this.btnFirstTreeAdd.TabIndex = 12;
            this.btnFirstTreeAdd.Text = "新規登録";
            this.btnFirstTreeAdd.UseVisualStyleBackColor = true;
            // 
            // lsbSecondTree
            // 
            this.lsbSecondTree.FormattingEnabled = true;
            this.lsbSecondTree.ItemHeight = 12;
            this.lsbSecondTree.Items.AddRange(new object[] {
            "営業部",
            "経理部",
            "システム部",
            "企画部"});
            this.lsbSecondTree.Location = new System.Drawing.Point(317, 35);
            this.lsbSecondTree.Name = "lsbSecondTree";
            this.lsbSecondTree.Size = new System.Drawing.Size(160, 100);
            this.lsbSecondTree.TabIndex = 15;
            // 
            // lsbFirstTree
            // 
            this.lsbFirstTree.FormattingEnabled = true;
            this.lsbFirstTree.ItemHeight = 12;
            this.lsbFirstTree.Items.AddRange(new object[] {
            "A本部",
            "B本部",
            "C本部"});
            this.lsbFirstTree.Location = new System.Drawing.Point(17, 35);
            this.lsbFirstTree.Name = "lsbFirstTree";
            this.lsbFirstTree.Size = new System.Drawing.Size(160, 100);
            this.lsbFirstTree.TabIndex = 11;
            // 
            // lblFourthTree
            // 
            this.lblFourthTree.AutoSize = true;
            this.lblFourthTree.Location = new System.Drawing.Point(315, 165);
            this.lblFourthTree.Name = "lblFourthTree";
            this.lblFourthTree.Size = new System.Drawing.Size(47, 12);
            this.lblFourthTree.TabIndex = 6;
            this.lblFourthTree.Text = "第4階層";
            // 
            // lblThirdTree
            // 
            this.lblThirdTree.AutoSize = true;
            this.lblThirdTree.Location = new System.Drawing.Point(15, 165);
            this.lblThirdTree.Name = "lblThirdTree";
            this.lblThirdTree.Size = new System.Drawing.Size(47, 12);
            this.lblThirdTree.TabIndex = 5;
            this.lblThirdTree.Text = "第3階層";
            // 
            // lblSecondTree
            // 
            this.lblSecondTree.AutoSize = true;
            this.lblSecondTree.Location = new System.Drawing.Point(315, 20);
            this.lblSecondTree.Name = "lblSecondTree";
            this.lblSecondTree.Size = new System.Drawing.Size(47, 12);
            this.lblSecondTree.TabIndex = 4;
            this.lblSecondTree.Text = "第2階層";
            // 
            // lblFirstTree
            // 
            this.lblFirstTree.AutoSize = true;
            this.lblFirstTree.Location = new System.Drawing.Point(15, 20);
            this.lblFirstTree.Name = "lblFirstTree";
            this.lblFirstTree.Size = new System.Drawing.Size(47, 12);
            this.lblFirstTree.TabIndex = 3;
            this.lblFirstTree.Text = "第1階層";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 649);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 649);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtCheckFolder
            // 
            this.txtCheckFolder.Location = new System.Drawing.Point(91, 18);
            this.txtCheckFolder.Name = "txtCheckFolder";
            this.txtCheckFolder.ReadOnly = true;
            this.txtCheckFolder.Size = new System.Drawing.Size(442, 20);
            this.txtCheckFolder.TabIndex = 1;
            this.txtCheckFolder.TabStop = false;
            // 
            // lblCheckFolder
            // 
            this.lblCheckFolder.AutoSize = true;
            this.lblCheckFolder.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCheckFolder.Location = new System.Drawing.Point(7, 21);
            this.lblCheckFolder.Name = "lblCheckFolder";
            this.lblCheckFolder.Size = new System.Drawing.Size(78, 13);
            this.lblCheckFolder.TabIndex = 20;
            this.lblCheckFolder.Text = "監視フォルダ：";
            // 
            // chkScanFunction
            // 
            this.chkScanFunction.AutoSize = true;
            this.chkScanFunction.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkScanFunction.Location = new System.Drawing.Point(12, 11);
            this.chkScanFunction.Name = "chkScanFunction";
            this.chkScanFunction.Size = new System.Drawing.Size(197, 17);
            this.chkScanFunction.TabIndex = 0;
            this.chkScanFunction.Text = "仕分け(SCAN)機能を有効にする";
            this.chkScanFunction.UseVisualStyleBackColor = true;
            this.chkScanFunction.CheckedChanged += new System.EventHandler(this.chkScanFunction_CheckedChanged);
            // 
            // btnScanCheckSortFLD
            // 
            this.btnScanCheckSortFLD.Location = new System.Drawing.Point(495, 57);
            this.btnScanCheckSortFLD.Name = "btnScanCheckSortFLD";
            this.btnScanCheckSortFLD.Size = new System.Drawing.Size(75, 23);
            this.btnScanCheckSortFLD.TabIndex = 5;
            this.btnScanCheckSortFLD.Text = "参照";
            this.btnScanCheckSortFLD.UseVisualStyleBackColor = true;
            this.btnScanCheckSortFLD.Visible = false;
            // 
            // grbSortFolder
            // 
            this.grbSortFolder.Controls.Add(this.txtCheckFolder);
            this.grbSortFolder.Controls.Add(this.lblCheckFolder);
            this.grbSortFolder.Controls.Add(this.btnScanCheckSortFLD);
            this.grbSortFolder.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grbSortFolder.Location = new System.Drawing.Point(12, 34);
            this.grbSortFolder.Name = "grbSortFolder";
            this.grbSortFolder.Size = new System.Drawing.Size(620, 48);
            this.grbSortFolder.TabIndex = 1;
            this.grbSortFolder.TabStop = false;
            this.grbSortFolder.Text = "監視フォルダ設定";
            // 
            // frmSortScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(644, 682);
            this.Controls.Add(this.chkScanFunction);
            this.Controls.Add(this.grbTree);
            this.Controls.Add(this.grbSortFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbScanSortSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSortScan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仕分け(SCAN)設定画面";
            this.Load += new System.EventHandler(this.frmSortScan_Load);
            this.grbScanSortSetting.ResumeLayout(false);
            this.grbScanSortSetting.PerformLayout();
            this.pnlMFPDisplay.ResumeLayout(false);
            this.pnlMFPDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbMFPPanelSample)).EndInit();
            this.grbTree.ResumeLayout(false);
            this.grbTree.PerformLayout();
            this.grbSortFolder.ResumeLayout(false);
            this.grbSortFolder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
