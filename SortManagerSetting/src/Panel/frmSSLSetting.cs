/*
 * Shows and saves a single on/off switch for SSL use, stored through the professional-settings
 * data access and then written to an XML file. On load, StrInit applies localized texts first.
 * Init then sets the check box from the stored SSLInfo and disables saving in the ApSetup state.
 * Saving re-reads SSLInfo and warns once if the switch changes while any MFP entry has completed
 * registration. It then writes the new flag and persists the file, and only a successful file
 * write closes the form with DialogResult.OK. Exceptions in each step are logged and the form
 * stays open.
 */
using System;
using SortManagerSetting.Control;
using SortManagerSetting.Common;
using System.Resources;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Professional;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SortManagerSetting.Panel
{
    /// <summary>
    /// SSL設定画面
    /// </summary>
    public partial class frmSSLSetting : Form
    {
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// MessageDataAccess
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// プロオプション設定ファイルパス
        /// </summary>
        private string m_SettingFile = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ProfessionalSetting.xml";

        #region 初期化

        /// <summary>
        /// SSL設定画面の初期化
        /// </summary>
        public frmSSLSetting()
        {
            InitializeComponent();
        }

        #endregion

        #region 画面イベント処理

        /// <summary>
        /// SSL設定画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSSLSetting_Load(object sender, EventArgs e)
        {
            //言語取得
            StrInit();

            //初期化
            Init();
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// string初始化
        /// </summary>
        private void StrInit()
        {
            try
            {
                // Resource strings override the designer texts. If one lookup throws, the
                // remaining controls keep their designer texts and the error is only logged.
                this.Text = rm.GetString("STR28_FRM_1");
                this.chkSSLFunction.Text = rm.GetString("STR28_CHK_1");
                this.lblExplain.Text = rm.GetString("STR28_LBL_2");
                this.btnSave.Text = rm.GetString("STR28_BTN_2");
                this.btnCancel.Text = rm.GetString("STR28_BTN_3");
            }
            catch (Exception ex)
            {
                //ログを出力する
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // If this read throws, the check box keeps its designer default of checked.
                SSLInfo sslInfo = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectSSLInfo();
                if (sslInfo.IsSSLFunction)
                {
                    chkSSLFunction.Checked = true;
                }
                else
                {
                    chkSSLFunction.Checked = false;
                }

                //ApSetup状態によって閲覧モードにする
                if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)EnumSortManagerAPState.ApSetup)
                {
                    // In read-only mode the check box can still be toggled, but nothing can be
                    // saved.
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                //ログを出力する
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }


        #endregion
        #region ボタンイベント処理

        /// <summary>
        /// 保存ボタンを押したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The stored value is read again rather than kept from Init. This same object is
                // then modified and passed to UpdateSSLInfo.
                SSLInfo sslInfo = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.SelectSSLInfo();
                if (sslInfo.IsSSLFunction != chkSSLFunction.Checked)
                {
                    // The MFP list is searched only when the switch actually differs from the
                    // stored value.
                    List<MFPInfo> mfpInfo = InternalDataControlSingleton.GetInstance().PanelControlDataAccess.SelectMFPList();
                    foreach (MFPInfo m in mfpInfo)
                    {
                        if (m.RegistrationState == (int)EnumMFPModleInfoState.RegistrationComplete)
                        {
                            //管理者ログインの確認
                            //このアプリケーションでは管理者ログインで登録した場合
                            //MFPからヘッダー情報を取得できないので、ユーザーにその登録が管理者ログインかどうかを確認する
                            MessageControl.OutPutMessage(msg.GetMessage(EnumId.MSG28_002, (int)EnumMsgId.MSG28_002_01, EnumMsgTypeID.WRN.ToString()));
                            // One warning is shown however many entries match. The save then
                            // continues, since no result of the message is checked.
                            break;
                        }
                    }
                }

                // Equivalent to assigning Checked directly to IsSSLFunction.
                if (chkSSLFunction.Checked)
                {
                    sslInfo.IsSSLFunction = true;
                }
                else
                {
                    sslInfo.IsSSLFunction = false;
                }


                //DB更新
                InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.UpdateSSLInfo(sslInfo);

                // UpdateSSLInfo has already run when this file write fails, and it is not undone
                // here. The error is shown and the form stays open.
                if (!InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.ProfessionalSettingDataSave(m_SettingFile))
                {
                    MessageControl.OutPutMessage(msg.GetMessage(EnumId.MSG1_001, (int)EnumMsgId.MSG1_01_09, EnumMsgTypeID.ERR.ToString()));
                    return;
                }

                // This is reached only after both the update and the file write succeed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                //ログを出力する
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// キャンセルボタンを押したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving and without setting DialogResult, unlike the save path.
            this.Close();
        }
        #endregion
    }

}
