/*
 * Dialog that shows and edits the log setting, which holds whether logging is on and how many days
 * logs are kept. The setting is read through the shared ProfessionalDataAccess from
 * InternalDataControlSingleton. On load it localizes the captions, copies the current LogSetting
 * into the controls, and disables saving while the service state is Running. On save it validates,
 * writes the control values back into the same LogSetting object, and persists the settings to
 * XML, closing with DialogResult.OK only when that write succeeds. Exceptions in both handlers are
 * logged at Error level rather than shown to the user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using SortManagerSetting.Control;
using SortManagerSetting.Common;
using System.Resources;

namespace SortManagerSetting.Log
{
    /// <summary>
    /// ログ情報設定画面
    /// </summary>
    public partial class frmLogSetting : Form
    {
        /// <summary>
        /// Path of the settings XML under the application base directory. This is the file that
        /// btnSave_Click writes to.
        /// </summary>
        private string m_SettingFile = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Setting + "/ProfessionalSetting.xml";

        /// <summary>
        /// These are static, so they are taken from the singleton once, when the class is first
        /// used, and shared by every instance.
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        private DRADEVIO.SortDataControls.DataAccess.ProfessionalDataAccess m_ProfessionalControlData;
        /// <summary>
        /// Set in frmLogSetting_Load and changed in place by btnSave_Click, so saving depends on
        /// Load having run first.
        /// </summary>
        private DRADEVIO.SortDataModels.Professional.LogSetting m_LogSetting;

        public frmLogSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存するボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // When validation fails nothing is changed, because CheckLogSetting has already
                // shown the message.
                if (CheckLogSetting())
                {
                    m_LogSetting.IsLogFunction = chkLogFunction.Checked;
                    // With logging off the box may be empty, and then the SaveDays value loaded
                    // earlier is kept. Typed input is digits only and the designer limits it to 3
                    // characters, so "30" gives 30.
                    if (txtLogSize.Text.Length > 0)
                    {
                        m_LogSetting.SaveDays = int.Parse(txtLogSize.Text);
                    }
                    // The in-memory setting is updated first, then the settings are written to
                    // m_SettingFile. If the write returns false, error 9 of group "1" is shown and
                    // the dialog stays open.
                    m_ProfessionalControlData.UpdateLogSetting(m_LogSetting);
                    if (!m_ProfessionalControlData.ProfessionalSettingDataSave(m_SettingFile))
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("1", 9, EnumMsgTypeID.ERR.ToString()));
                    }
                    else
                    {
                        // Only a successful write sets OK, while Cancel closes without setting a
                        // result.
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The stack trace and message are logged, and the dialog stays open.
                SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().Output(SortManagerSetting.Common.EnumSortApLogOutputType.Error,
                                            ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// キャンセルボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画面初期化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Captions come from the STR24_* resource keys and replace the designer text.
                this.Text = rm.GetString("STR24_FRM_1");

                this.lblLogSize.Text = rm.GetString("STR24_LBL_1");
                this.lblHundred.Text = rm.GetString("STR24_LBL_2");
                this.lblMsg.Text = rm.GetString("STR24_LBL_3");

                this.chkLogFunction.Text = rm.GetString("STR24_CHK_1");

                this.btnSave.Text = rm.GetString("STR24_BTN_1");
                this.btnCancel.Text = rm.GetString("STR24_BTN_2");

                //ログ情報取得
                m_ProfessionalControlData = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess;
                m_LogSetting = m_ProfessionalControlData.SelectLogSetting();

                chkLogFunction.Checked = m_LogSetting.IsLogFunction;
                // This is set explicitly because assigning Checked raises CheckedChanged only when
                // the value changes. A stored false matches the designer default, so no event
                // fires in that case.
                if (chkLogFunction.Checked)
                {
                    txtLogSize.Enabled = true;
                }
                else
                {
                    txtLogSize.Enabled = false;
                }
                // SaveDays is shown even while the box is disabled.
                txtLogSize.Text = m_LogSetting.SaveDays.ToString();

                //保存ボタン制御
                if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)EnumServiceState.Running)
                {
                    // While the service is Running, the form can still be viewed and cancelled but
                    // not saved.
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().Output(SortManagerSetting.Common.EnumSortApLogOutputType.Error,
                                            ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 日数KeyPressイベント(文字入力制限)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLogSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only 0–9 and Backspace get through, and other keys are marked handled so the box
            // ignores them.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 保存方式入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLogFunction_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same enable rule as Load: days can be edited only while logging is on.
            if (this.chkLogFunction.Checked)
            {
                txtLogSize.Enabled = true;
            }
            else
            {
                txtLogSize.Enabled = false;
            }
        }

        /// <summary>
        /// ログ情報チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckLogSetting()
        {
            // Clears any red highlight left from an earlier failed check.
            txtLogSize.BackColor = System.Drawing.Color.Empty;
            // A value is required only while logging is on. When logging is off, an empty box
            // passes and the old SaveDays is kept.
            if (chkLogFunction.Checked)
            {
                if (txtLogSize.Text.Length <= 0)
                {
                    // Shows error 1 of group "24", marks the box red, and moves focus to it so the
                    // user can correct it.
                    MessageControl.OutPutMessage(msg.GetMessage("24", 1, EnumMsgTypeID.ERR.ToString()));
                    txtLogSize.BackColor = Color.Red;
                    txtLogSize.Focus();
                    return false;
                }
            }
            return true;
        }
    }
}
