/*
 * Edits the AP button name and the scan sort display settings in a modal dialog. The constructor
 * takes the APButtonInfo and ScanSortSetting held by the InternalDataControlSingleton,
 * substituting defaults when either is null. Initialize fills the lists, loads the stored values
 * into the controls, and calls UpdateDisplay, which switches controls on or off for the chosen
 * display mode. Save checks the license and the button name, sets DialogResult to OK and closes.
 * FormClosing then writes the controls back and saves both XML files, but only when the result is
 * OK; Cancel or the title-bar close button saves nothing.
 */
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;
using System;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Professional.SortScanSetting
{
    /// <summary>
    /// ScanSortSettingの設定画面
    /// ProfessionalSettingの保存をしている
    /// ProfessionalSettingはここで行うのが統一的だと思ってるため
    /// </summary>
    public partial class frmPanel : Form
    {
        #region メンバ

        /// <summary>スキャンソート設定</summary>
        private ScanSortSetting m_ScanSortSetting;
        /// <summary>
        /// Button settings edited here, written back only in FormClosing after an OK.
        /// </summary>
        private APButtonInfo m_APButtonInfo;
        /// <summary>リソースマネージャ</summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// Shared by every instance; supplies the empty-name error text in CheckError.
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;


        #endregion

        #region 画面ID

        //data1234_専用アプリ要件対応Ver112
        /// <summary>画面ID</summary>
        private int SCREEN_ID = 6;

        #endregion

        #region コンストラクタ(生成)
        public frmPanel()
        {
            // Must run before Initialize, which writes into the controls created here.
            InitializeComponent();

            var instance = InternalDataControlSingleton.GetInstance();
            m_APButtonInfo = instance.ProfessionalDataAccess.ProfessionalSetting.APButtonInfo; //ボタン名はUDCよりもらう
            if (m_APButtonInfo == null)
            {
                m_APButtonInfo = new APButtonInfo();
                // With no stored info, the dialog starts from a button named "APP".
                m_APButtonInfo.APButtonName = "APP";
            }
            // Set each time the form is built, before the user edits or saves anything.
            m_APButtonInfo.IsAPButtonChange = true;
            m_ScanSortSetting = instance.SortDataAccess.ScanSortSetting;
            if (m_ScanSortSetting == null)
            {
                // A fresh ScanSortSetting's property values then drive the control selections in
                // Initialize.
                m_ScanSortSetting = new ScanSortSetting();
            }

            Initialize();
        }

        #endregion

        #region 初期化処理

        private void Initialize()
        {
            //アイコン設定
            Icon = Properties.Resources.start;

            //文言設定
            InitStrings();

            //基本設定コードのデータバインド
            ControlUtil.InitComboBox(cmbCategoryListType, SCREEN_ID, 1, 0, 3);
            // Both lists must be filled before their SelectedIndex is set below. The stored value
            // is applied as a list position here, but FormClosing stores SelectedValue, so the
            // round trip holds only while each item's value equals its position.
            ControlUtil.InitComboBox(cmbJobTicketListType, SCREEN_ID, 4, 0, 3);
            
            // Items are the layer counts 1 to 9, so index = count − 1: a stored 3 selects index 2,
            // and FormClosing adds 1 back.
            for (int i = 1; i <= 9; i++)
            {
                cmbMaxSortLayerFolder.Items.Add(i);
            }

            //前回保存された値を指定
            txtButtonName.Text = m_APButtonInfo.APButtonName;
            // A value other than 0 or 2 checks neither radio, so UpdateDisplay leaves the enable
            // and visibility states from the designer unchanged.
            if (m_ScanSortSetting.ScanSortDisplay == 0)
            {
                rdbScanSortDisplayDirectory.Checked = true;
            }
            else if (m_ScanSortSetting.ScanSortDisplay == 2)
            {
                rdbScanSortDisplayUseButton.Checked = true;
            }

            // An index outside the list throws ArgumentOutOfRangeException. A stored
            // MaxSortLayerFolder of 0 gives −1, which clears the selection and is saved back as 0.
            cmbCategoryListType.SelectedIndex = m_ScanSortSetting.CategoryListType;
            cmbMaxSortLayerFolder.SelectedIndex = m_ScanSortSetting.MaxSortLayerFolder - 1;
            
            //isDpiLockMenueDisplayFlag
            if (m_ScanSortSetting.DpiLockMenuDisplayFlag)
            {
                // The DPI lock checkbox is hidden by default and shown only when this flag allows
                // it.
                chkDpiLockCheckBox.Visible = true;
            }
            else
            {
                // With the checkbox hidden, the group is shortened to 50 to drop its empty second
                // row.
                grbUseButton.Height = 50;
            }

            //data1243_検収116対応
            chkIsStudyFunction.Checked = m_ScanSortSetting.IsStudyFunction;
            
            // data313
            cmbJobTicketListType.SelectedIndex = m_ScanSortSetting.JobTicketListType;

            // data1072
            chkDpiLockCheckBox.Checked = m_ScanSortSetting.DpiLockFlag;
            
            //画面表示更新
            UpdateDisplay();
        }


        #endregion

        #region 表示文言変更

        /// <summary>
        /// 表示文言を決定する
        /// </summary>
        private void InitStrings()
        {
            // Every key uses the STR6_ prefix of this screen.
            Text = rm.GetString("STR6_FRM_1");
            grbAPButton.Text = rm.GetString("STR6_GRB_1");
            grbScanSortDisplay.Text = rm.GetString("STR6_GRB_2");
            grbUseButton.Text = rm.GetString("STR6_GRB_3");
            lblButtonName.Text = rm.GetString("STR6_LBL_1");
            lblCategoryListType.Text = rm.GetString("STR6_LBL_2");
            lblMaxSortLayerFolder.Text = rm.GetString("STR6_LBL_3");
            lblLayer.Text = rm.GetString("STR6_LBL_5");
            //data313
            lblJobTicketListType.Text = rm.GetString("STR6_LBL_4");
            btnSave.Text = rm.GetString("STR6_BTN_1");
            btnCancel.Text = rm.GetString("STR6_BTN_2");
            rdbScanSortDisplayDirectory.Text = rm.GetString("STR6_RDB_1");
            rdbScanSortDisplayUseButton.Text = rm.GetString("STR6_RDB_2");
            //data1243_検収116対応
            chkIsStudyFunction.Text = rm.GetString("STR6_CHK_1");
            chkDpiLockCheckBox.Text = rm.GetString("STR6_CHK_2");
        }

        #endregion

        #region 画面表示更新

        /// <summary>
        /// 画面表示を更新する
        /// </summary>
        private void UpdateDisplay()
        {
            // Nothing in this form sets Enabled back to true, so once the service is found
            // running, Save stays disabled until the form closes.
            if (ServiceUtil.IsServiceAlive()) //data1054_画面制御修正対応
            {
                btnSave.Enabled = false;
            }
            // The two sample pictures share one location, so exactly one is shown per mode. The
            // job ticket list sits outside this panel and stays enabled in both modes.
            if (rdbScanSortDisplayDirectory.Checked)
            {
                cmbCategoryListType.Enabled = true;
                cmbMaxSortLayerFolder.Enabled = true;
                //data1243_検収116対応
                chkIsStudyFunction.Enabled = true;

                pbxDirectory.Visible = true;
                pbxUseButton.Visible = false;
            }
            else if (rdbScanSortDisplayUseButton.Checked)
            {
                cmbCategoryListType.Enabled = false;
                cmbMaxSortLayerFolder.Enabled = false;
                //data1243_検収116対応
                chkIsStudyFunction.Enabled = false;

                pbxDirectory.Visible = false;
                pbxUseButton.Visible = true;
            }
        }

        #endregion

        #region 保存ボタン押下処理

        /// <summary>
        /// 保存ボタン押下処理
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //ライセンス認証チェック
            if (!((Main.frmMain)Owner).IsLicenseAttested())
            {
                // The form must be shown with a Main.frmMain as its Owner. Without a license, the
                // click does nothing and the dialog stays open.
                return;
            }

            //エラーチェック
            if (CheckError())
            {
                // On error the dialog stays open and the result stays unset.
                return;
            }

            // OK must be set before Close, because FormClosing saves only on OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <returns>True:エラー有 False:エラー無</returns>
        private bool CheckError()
        {
            //ボタン名の背景色を戻す
            txtButtonName.BackColor = System.Drawing.Color.Empty;

            //各種チェック
            if (String.IsNullOrEmpty(txtButtonName.Text.Trim()))
            {
                //エラーメッセージ
                MessageControl.OutPutMessage(msg.GetMessage("6", 1));
                // A name of only spaces counts as empty. The earlier reset clears this highlight
                // on the next attempt.
                txtButtonName.Focus();
                txtButtonName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            //各種チェックはOK
            return false;
        }

        #endregion

        #region キャンセルボタン押下処理

        /// <summary>
        /// キャンセルボタン押下処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel keeps FormClosing from writing anything.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
        
        #region ディレクトリタイプ選択時・ボタンタイプ選択時処理

        /// <summary>
        /// ディレクトリタイプ選択時処理
        /// </summary>
        private void rdbScanSortDisplayDirectory_CheckedChanged(object sender, EventArgs e)
        {
            // Switching modes unchecks one radio and checks the other, so UpdateDisplay runs
            // twice. It only sets states, so repeating it is harmless.
            UpdateDisplay();
        }

        /// <summary>
        /// ボタンタイプ選択時処理
        /// </summary>
        private void rdbScanSortDisplayUseButton_CheckedChanged(object sender, EventArgs e)
        {
            // See the directory handler; the second of the two events lands here or there
            // depending on direction.
            UpdateDisplay();
        }

        #endregion
        
        #region 閉じる処理

        /// <summary>
        /// 閉じる処理
        /// OKの場合のみ設定値を保存する
        /// </summary>
        private void frmPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any other result, including closing from the title bar (None), discards all edits.
            if (DialogResult == DialogResult.OK)
            {
                //各種設定値を再設定する
                m_APButtonInfo.APButtonName = txtButtonName.Text;
                if (rdbScanSortDisplayDirectory.Checked)
                {
                    m_ScanSortSetting.ScanSortDisplay = 0;
                }
                else if (rdbScanSortDisplayUseButton.Checked)
                {
                    m_ScanSortSetting.ScanSortDisplay = 2;
                }
                // Stores the selected item's value rather than its position, unlike the layer
                // count below.
                m_ScanSortSetting.CategoryListType = (int)cmbCategoryListType.SelectedValue;
                m_ScanSortSetting.MaxSortLayerFolder = cmbMaxSortLayerFolder.SelectedIndex + 1;
                //data1243_検収116対応
                m_ScanSortSetting.IsStudyFunction = chkIsStudyFunction.Checked;
                m_ScanSortSetting.DpiLockFlag = chkDpiLockCheckBox.Checked;
                // data313
                m_ScanSortSetting.JobTicketListType = (int)cmbJobTicketListType.SelectedValue;

                // Each Update call precedes its matching save, so each file is written after the
                // in-memory setting has been replaced. Both files are under the Professional
                // folder beside the executable.
                var instance = InternalDataControlSingleton.GetInstance();
                
                instance.ProfessionalDataAccess.UpdateAPButtonInfo(m_APButtonInfo);
                // 機能設定(ProfessionalSetting)情報を上書き
                instance.ProfessionalDataAccess.ProfessionalSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Professional.ToString() + "/ProfessionalSetting.xml");
                instance.SortDataAccess.UpdateScanSortSetting(m_ScanSortSetting);

                //data458
                instance.SortDataAccess.SortSettingDataSave(AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Professional.ToString() + "/ScanSortSetting.xml");
            }
        }
        #endregion
    }
}
