/*
 * Dialog for editing the scan connection settings: SSL on or off, whether MFPs are registered by
 * IP address or by host name, and three listening ports. The constructor fills the controls from
 * the shared settings held by InternalDataControlSingleton and from this machine's host name and
 * IP address. Save checks the license and validates the ports, then closes with OK. FormClosing
 * copies the edited values back into the shared setting objects and saves them, but only when the
 * result is OK. Any other close leaves the settings unchanged.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.Professional.SortScanSetting
{
    /// <summary>
    /// フォーム スキャン通信設定フォームクラスです。
    /// </summary>
    public partial class frmScanConnection : Form
    {
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// メッセージDataアクセス
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// プロフェッショナルDataアクセス
        /// </summary>
        private static ProfessionalDataAccess pro = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess;

        /// <summary>
        /// フォーム スキャン通信設定フォームクラスの初期化を行います。
        /// </summary>
        public frmScanConnection()
        {
            this.InitializeComponent();
            // The stored SSL state comes from pro.CheckSSLFunction. FormClosing calls it again to
            // tell whether the checkbox was changed.
            this.chkSSLFunction.Checked = pro.CheckSSLFunction();

            // A RegistType of 1 selects host name. Any other value, including the 0 that
            // FormClosing writes for IP address, selects IP address.
            if (pro.ProfessionalSetting.MFPRegistSetting.RegistType == 1)
            {
                this.rdbIPAddress.Checked = false;
                this.rdbHostName.Checked = true;
            }
            else
            {
                this.rdbIPAddress.Checked = true;
                this.rdbHostName.Checked = false;
            }

            // The host name and IP address are shown read-only as this machine's identity. They
            // are not saved.
            this.txtHostName.Text = System.Net.Dns.GetHostName();

            // Takes the first address whose text has no colon, which is the first IPv4 address,
            // because IPv6 text always contains colons. If every address is IPv6, the control
            // keeps its designer value "...".
            foreach (System.Net.IPAddress ipAddress in System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()))
            {
                if (!ipAddress.ToString().Contains(":"))
                {
                    this.userControlIPAddressTextBox1.IPAddress = ipAddress.ToString();
                    break;
                }
            }
            // Each port is read from one setting object here. FormClosing writes the panel port
            // and the sort port to two places each.
            this.txtMFPPort.Text = InternalDataControlSingleton.GetInstance().OpenAPISetting.Port.ToString();
            this.txtPanelServicePort.Text = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupScanDSetting.ServerPortNo.ToString();
            this.txtSortServicePort.Text = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupScanDSetting.JobNotifyPortNo.ToString();

            // Runs after the controls are filled, so the icon, the localized texts and the Save
            // state are applied last.
            this.Initialize();

        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
            //icon
            this.Icon = Properties.Resources.start;

            this.InitStrings();

            // Only btnSave closes the dialog with OK, so while the service is alive, nothing
            // edited here is written back.
            if (ServiceUtil.IsServiceAlive())
            {
                this.btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// 文字列設定
        /// </summary>
        private void InitStrings()
        {
            this.Text = rm.GetString("STR5_FRM_1");
            this.grbSecurity.Text = rm.GetString("STR5_GRB_1");
            this.grbScanConnection.Text = rm.GetString("STR5_GRB_2");
            this.grbPort.Text = rm.GetString("STR5_GRB_3");
            this.lblIPAddress.Text = rm.GetString("STR5_LBL_1");
            this.lblHostName.Text = rm.GetString("STR5_LBL_5");
            this.lblMFP.Text = rm.GetString("STR5_LBL_6");
            this.lblPanelService.Text = rm.GetString("STR5_LBL_7");
            this.lblSortService.Text = rm.GetString("STR5_LBL_8");

            this.btnSave.Text = rm.GetString("STR5_BTN_1");
            this.btnCancel.Text = rm.GetString("STR5_BTN_2");

            this.rdbIPAddress.Text = rm.GetString("STR5_RDB_1");
            this.rdbHostName.Text = rm.GetString("STR5_RDB_2");
            this.chkSSLFunction.Text = rm.GetString("STR5_CHK_1");

        }

        /// <summary>
        /// Returns true at the first invalid port, checked in the order MFP, panel, sort. It shows
        /// that field's message, focuses it and highlights it. For example, an MFP port of "0"
        /// gives IntValue 0, so message 2 is shown and the other ports are not checked. Empty or
        /// blank text also counts as invalid.
        /// </summary>
        private bool CheckError()
        {
            // Clears highlights left by an earlier failed check before the fields are tested
            // again.
            this.txtMFPPort.BackColor = System.Drawing.Color.Empty;
            this.txtPanelServicePort.BackColor = System.Drawing.Color.Empty;
            this.txtSortServicePort.BackColor = System.Drawing.Color.Empty;

            if (string.IsNullOrEmpty(this.txtMFPPort.Text.Trim()) || (this.txtMFPPort.IntValue <= 0 || this.txtMFPPort.IntValue > 65535))
            {
                MessageControl.OutPutMessage(msg.GetMessage("5", 2));
                this.txtMFPPort.Focus();
                this.txtMFPPort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }
            if (string.IsNullOrEmpty(this.txtPanelServicePort.Text.Trim()) || (this.txtPanelServicePort.IntValue <= 0 || this.txtPanelServicePort.IntValue > 65535))
            {
                MessageControl.OutPutMessage(msg.GetMessage("5", 3));
                this.txtPanelServicePort.Focus();
                this.txtPanelServicePort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }
            if (string.IsNullOrEmpty(this.txtSortServicePort.Text.Trim()) || (this.txtSortServicePort.IntValue <= 0 || this.txtSortServicePort.IntValue > 65535))
            {
                MessageControl.OutPutMessage(msg.GetMessage("5", 4));
                this.txtSortServicePort.Focus();
                this.txtSortServicePort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            return false;
        }
        /// <summary>
        /// 保存ボタン クリックイベントで実行する処理です。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form must be shown with a frmMain as its Owner. If the license is not attested,
            // the dialog stays open and nothing is validated.
            if (!(this.Owner as frmMain).IsLicenseAttested())
            {
                //ユーザがライセンスを認証してなければ処理を終了する
                return;
            }

            if (this.CheckError())
            {
                return;
            }
            // Setting OK before Close is what makes frmScanConnection_FormClosing save the values.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン クリックイベントで実行する処理です。
        /// </summary>
        /// <param name="sender">イベントソース </param>
        /// <param name="e">イベントデータ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With Cancel as the result, FormClosing skips all writing.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmScanConnection_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // The SSL change is applied only when the checkbox differs from the stored state.
                // In that case message 1 is shown and the flag is copied to four settings.
                if (this.chkSSLFunction.Checked != pro.CheckSSLFunction())
                {
                    MessageControl.OutPutMessage(msg.GetMessage("5", 1));
                    pro.ProfessionalSetting.SSLInfo.IsSSLFunction = this.chkSSLFunction.Checked;
                    // The scan service settings store SSL as a number: 2 when it is on, 1 when it
                    // is off.
                    int nSslSetting = 1;
                    if (this.chkSSLFunction.Checked)
                    {
                        nSslSetting = 2;
                    }
                    InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupScanDSetting.JobNotifySslSetting = nSslSetting;
                    InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupScanDSetting.ServerSslSetting = nSslSetting;
                    InternalDataControlSingleton.GetInstance().MfpPanelManagerOpenApiSetting.IsRecvSsl = this.chkSSLFunction.Checked;
                    InternalDataControlSingleton.GetInstance().SortManagerOpenApiSetting.IsRecvSsl = this.chkSSLFunction.Checked;
                }

                // Writes 0 for IP address and 1 for host name, the same mapping the constructor
                // reads.
                if (this.rdbIPAddress.Checked)
                {
                    pro.ProfessionalSetting.MFPRegistSetting.RegistType = 0;
                }
                else
                {
                    pro.ProfessionalSetting.MFPRegistSetting.RegistType = 1;
                }

                // The panel port goes to both ServerPortNo and MfpPanelManagerOpenApiSetting, and
                // the sort port to both JobNotifyPortNo and SortManagerOpenApiSetting, so each
                // pair stays equal.
                InternalDataControlSingleton.GetInstance().OpenAPISetting.Port = this.txtMFPPort.IntValue;
                InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupScanDSetting.ServerPortNo = this.txtPanelServicePort.IntValue;
                InternalDataControlSingleton.GetInstance().MfpPanelManagerOpenApiSetting.ListtenPort = this.txtPanelServicePort.IntValue;
                InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupScanDSetting.JobNotifyPortNo = this.txtSortServicePort.IntValue;
                InternalDataControlSingleton.GetInstance().SortManagerOpenApiSetting.ListtenPort = this.txtSortServicePort.IntValue;

                // The path is the application base directory plus the EQUIPMENT_INIT folder name
                // and ProfessionalSetting.xml.
                string strProfPath = AppDomain.CurrentDomain.BaseDirectory + DRADEVIO.SortDataModels.EnumFolderName.EQUIPMENT_INIT.ToString() + "/ProfessionalSetting.xml";

                InternalDataControlSingleton.GetInstance();
                // Saving comes after every in-memory update above, so each file gets the new
                // values. The professional settings go to the XML path, and the four other objects
                // are saved through the singleton.
                pro.ProfessionalSettingDataSave(strProfPath);
                InternalDataControlSingleton.GetInstance().OpenAPISettingSave(InternalDataControlSingleton.GetInstance().OpenAPISetting);
                InternalDataControlSingleton.GetInstance().ApplicationSettingSave(InternalDataControlSingleton.GetInstance().ApplicationSetting);
                InternalDataControlSingleton.GetInstance().MfpPanelManagerOpenApiSettingSave(InternalDataControlSingleton.GetInstance().MfpPanelManagerOpenApiSetting);
                InternalDataControlSingleton.GetInstance().SortManagerOpenApiSettingSave(InternalDataControlSingleton.GetInstance().SortManagerOpenApiSetting);
            }
        }
    }
}
