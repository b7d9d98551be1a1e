/*
 * Lets the user edit an HTTP proxy host, port and optional user name and password, kept as four
 * string values under one current-user registry subkey. On load the stored values are read. If
 * host and port are both empty, the proxy checkbox is cleared and host and port are prefilled from
 * WebProxy.GetDefaultProxy. The fields m_ProxyAddress, m_PortNo, m_ProxyUser and m_ProxyPassword
 * carry the values between the registry, the text boxes and the save path. ChangeCheckedTo keeps
 * the inputs' enabled state in line with the two checkboxes. Saving validates the input, blanks
 * the values of unchecked options, writes all four values and closes the dialog.
 */
using DRADEVIO.SortDataModels.Message;
using SortManagerSetting.Definition;
using SortManagerSetting.UserControls.Custom;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Version
{
    /// <summary>
    /// Modal proxy dialog. Callers can read ProxyAddress and PortNo after it closes: they hold the
    /// saved values, or null after Cancel.
    /// </summary>
    public class frmProxy : System.Windows.Forms.Form
    {

        //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER that both LoadProxySettingsFromRegistry and
        /// buttonRegister_Click open. Saving never creates it, so it must already exist for a save
        /// to succeed.
        /// </summary>
        private const string m_conStrKey = @"Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人";
        /// <summary>
        /// Registry value names for host, port, user and password. Load and save must use the same
        /// names or saved settings will not be read back.
        /// </summary>
        private const string m_conLMSProxyServer = "LMSProxyServer";
        private const string m_conLMSProxyPort = "LMSProxyPort";
        private const string m_conLMSProxyUser = "LMSProxyUser";
        private const string m_conLMSProxyPassword = "LMSProxyPassword";
        //仕分名人_プロキシID、パスワード要対応_#12479 Add End

        #region プロパティ

        private string m_ProxyAddress = "";

        /// <summary>
        /// Proxyのアドレス
        /// </summary>
        public string ProxyAddress
        {
            get
            {
                return m_ProxyAddress;
            }
            set
            {
                m_ProxyAddress = value;
            }
        }

        /// <summary>
        /// Port is kept as text, exactly as typed or as stored in the registry, and is not parsed
        /// here.
        /// </summary>
        private string m_PortNo = "";

        /// <summary>
        /// PortNo
        /// </summary>
        public string PortNo
        {
            get
            {
                return m_PortNo;
            }
            set
            {
                m_PortNo = value;
            }
        }

        //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
        private string m_ProxyUser = "";
        /// <summary>
        /// User and password have no public property, so only this form reads or writes them. Both
        /// are empty unless authentication was enabled when the settings were saved.
        /// </summary>
        private string m_ProxyPassword = "";
        //仕分名人_プロキシID、パスワード要対応_#12479 Add End

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmProxy()
        {
            // The port limits must be set after InitializeComponent, because the control is
            // created there and the designer sets both limits to null.
            InitializeComponent();

            //ポート番号の範囲
            textBoxPort.MaxValue = 65535L;
            // Allowed port range is 1 to 65535, enforced by the numeric text box itself.
            textBoxPort.MinValue = 1L;
        }

        #region メソッド

        /// <summary>
        /// コントロールの文字列を初期化
        /// </summary>
        private void InitStrings()
        {
            //「プロキシ設定」(STR17_FRM_1)
            this.Text = rm.GetString("STR17_FRM_1");

            //「プロキシを設定する」(STR17_CHK_1)
            checkBox1.Text = rm.GetString("STR17_CHK_1");

            //「HTTPプロキシ」(STR17_LBL_1)
            labelHTTPProxy.Text = rm.GetString("STR17_LBL_1");

            //「ポート番号」(STR17_LBL_2)
            labelPort.Text = rm.GetString("STR17_LBL_2");

            //「認証プロキシを使用する」(STR17_CHK_2)
            chkAuth.Text = rm.GetString("STR17_CHK_2");

            //「ユーザー名」(STR17_LBL_3)
            lblUser.Text = rm.GetString("STR17_LBL_3");

            //「パスワード」(STR17_LBL_4)
            lblPassword.Text = rm.GetString("STR17_LBL_4");

            //「キャンセル(*&*C)」(STR17_BTN_2)
            buttonCancel.Text = rm.GetString("STR17_BTN_2");

            //「保存(*&*S)」(STR17_BTN_1)
            buttonRegister.Text = rm.GetString("STR17_BTN_1");
        }

        #region 各種保存ボタンクリック

        /// <summary>
        /// 登録ボタン押下時の処理
        /// </summary>
        private void buttonRegister_Click(object sender, System.EventArgs e)
        {
            // A failure is shown to the user and then rethrown, so the caller of ShowDialog sees
            // the exception.
            try
            {
                //入力値のチェック
                if (!IsValidInput())
                {
                    // Invalid input leaves the dialog open with the offending box focused and
                    // highlighted, and nothing is written.
                    return;
                }

                // With the proxy option off, host and port are saved as empty strings. On the next
                // load that makes LoadProxySettingsFromRegistry return false.
                m_ProxyAddress = checkBox1.Checked ? textBoxHTTPProxy.Text : "";
                m_PortNo = checkBox1.Checked ? textBoxPort.Text : "";

                //認証が不要な場合はクリア
                m_ProxyUser = checkBox1.Checked && chkAuth.Checked ? txtUser.Text : "";
                // Credentials are kept only when both checkboxes are ticked. For example, proxy on
                // and auth off writes "" for user and password, so on reload the auth checkbox
                // comes up unticked.
                m_ProxyPassword = checkBox1.Checked && chkAuth.Checked ? txtPassword.Text : "";

                //レジストリに保存
                using (Microsoft.Win32.RegistryKey rkLoadConf = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_conStrKey, true))
                {
                    //カレントユーザー用にレジストリ接続
                    if (rkLoadConf != null)
                    {
                        // All four values are always written as strings, including empty ones, so
                        // stale credentials are overwritten rather than left behind.
                        rkLoadConf.SetValue(m_conLMSProxyServer, m_ProxyAddress);
                        rkLoadConf.SetValue(m_conLMSProxyPort, m_PortNo);
                        rkLoadConf.SetValue(m_conLMSProxyUser, m_ProxyUser);
                        rkLoadConf.SetValue(m_conLMSProxyPassword, m_ProxyPassword);
                        // The dialog closes only after every value was written.
                        this.Close();
                    }
                    else
                    {
                        // A missing subkey is turned into an exception so that it goes through the
                        // same error message and rethrow as a write failure.
                        throw new System.ApplicationException();
                    }
                }
                //レジストリ処理失敗時、エラーメッセージを出力し、例外をスローする
            }
            catch (System.Exception ex)
            {
                //エラーメッセージを出力
                Control.MessageControl.OutPutMessage(new APMessage() { Type = "ERR", BtnType = "OK", Message = "プロキシ設定保存失敗しました。", Title = "プロキシ設定エラー" });
                //例外をスロー
                throw ex;
            }
        }

        //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
        /// <summary>
        /// 入力値のチェック
        /// </summary>
        /// <returns>True:処理可, False:処理不可</returns>
        private bool IsValidInput()
        {

            //枠の色を初期化
            textBoxHTTPProxy.BackColor = Color.Empty;
            // Highlights from an earlier failed attempt are cleared first, so only the field that
            // fails this time is marked.
            textBoxPort.BackColor = Color.Empty;
            txtUser.BackColor = Color.Empty;

            //プロキシを設定しない場合はチェックしない
            if (!checkBox1.Checked)
            {
                // With the proxy option off no field is required, because the save path blanks
                // them all.
                return true;
            }

            //HTTPプロキシの入力チェック
            if (string.IsNullOrEmpty(textBoxHTTPProxy.Text.Trim()))
            {
                // The message comes from the message store, group "17", number 1. The host is
                // trimmed for this check, so whitespace alone counts as empty, but the untrimmed
                // text is what gets saved.
                Control.MessageControl.OutPutMessage(msg.GetMessage("17", 1));
                textBoxHTTPProxy.Focus();
                textBoxHTTPProxy.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;

                // Checks stop at the first failure, so at most one field is highlighted at a time.
                return false;
            }

            //ポート番号の入力チェック
            if (string.IsNullOrEmpty(textBoxPort.Text))
            {
                Control.MessageControl.OutPutMessage(msg.GetMessage("17", 2));
                textBoxPort.Focus();
                textBoxPort.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;

                return false;
            }

            //認証プロキシを使用しない場合はチェックしない
            if (!chkAuth.Checked)
            {
                // Without authentication, the user name is not required.
                return true;
            }

            //ユーザー名の入力チェック
            if (string.IsNullOrEmpty(txtUser.Text))
            {
                // Only the user name is required when authentication is on. An empty password is
                // accepted.
                Control.MessageControl.OutPutMessage(msg.GetMessage("17", 3));
                txtUser.Focus();
                txtUser.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;

                return false;
            }

            //パスワードはチェックしない

            return true;
        }

        /// <summary>
        /// 取消ボタン押下時の処理
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // プロキシ情報を初期化する
            m_ProxyAddress = null;
            // Cancel sets the fields to null, not to an empty string, and writes nothing to the
            // registry. Callers reading ProxyAddress or PortNo afterwards get null.
            m_PortNo = null;
            textBoxHTTPProxy.Text = "";
            textBoxPort.Text = "";
            m_ProxyUser = null;
            m_ProxyPassword = null;
            txtUser.Text = "";
            txtPassword.Text = "";

            // Closing here skips the registry write entirely, so any earlier saved settings stay
            // in place.
            this.Close();
        }
        #endregion

        #region プロキシ設定の読込

        /// <summary>
        /// 画面ロード
        /// </summary>
        private void frmProxy_Load(object sender, EventArgs e)
        {

            //レジストリから、プロキシ情報を取得する
            if (!LoadProxySettingsFromRegistry())
            {
                // Setting Checked raises CheckedChanged only if the value actually changes. The
                // explicit ChangeCheckedTo call below therefore still applies the enabled state
                // when the checkbox was already false.
                checkBox1.Checked = false;

                //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
                chkAuth.Checked = false;
                //仕分名人_プロキシID、パスワード要対応_#12479 Add End

                //プロキシの設定が無い場合は、IE > オプション　→ 接続 → LANの設定をデフォルト値で設定する
                LoadDefaultProxySettingsFromIE();
            }
            else
            {
                // Stored settings exist, so the proxy option starts ticked. Authentication is
                // ticked only when a non-empty user name was stored.
                checkBox1.Checked = true;

                //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
                chkAuth.Checked = string.IsNullOrEmpty(m_ProxyUser) ? false : true;
                //仕分名人_プロキシID、パスワード要対応_#12479 Add End

            }

            //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
            ChangeCheckedTo(checkBox1.Checked);
            //仕分名人_プロキシID、パスワード要対応_#12479 Add End

            textBoxHTTPProxy.Text = this.ProxyAddress;
            // The text boxes are filled from the fields after the checkbox states are set. By this
            // point the fields hold either the registry values or the default-proxy values.
            textBoxPort.Text = this.PortNo;

            //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
            txtUser.Text = this.m_ProxyUser;
            // When the default-proxy path ran, both credentials are empty strings here.
            txtPassword.Text = this.m_ProxyPassword;
            //仕分名人_プロキシID、パスワード要対応_#12479 Add End

            buttonRegister.Enabled = true;
            // コントロール文字列を初期化
            InitStrings(); //仕分名人_仕分機多言語対応_#12473 Add
        }

        /// <summary>
        /// IE設定のプロキシ設定を取得する
        /// </summary>
        private void LoadDefaultProxySettingsFromIE()
        {

            try
            {
                //IE > オプション　→ 接続 → LAN設定 → プロキシを使う
                Uri proxyUri = System.Net.WebProxy.GetDefaultProxy().Address;
                // If GetDefaultProxy reports no proxy, Address is null. Reading Host then throws,
                // and the catch sets host and port to empty.
                ProxyAddress = proxyUri.Host;
                PortNo = proxyUri.Port.ToString();

            }
            catch (System.Exception)
            {
                // Any failure while reading the default proxy leaves both fields empty instead of
                // propagating.
                ProxyAddress = "";
                PortNo = "";
            }
            //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
            m_ProxyUser = "";
            // The default proxy does not supply credentials, so user and password always start
            // empty on this path.
            m_ProxyPassword = "";
            //仕分名人_プロキシID、パスワード要対応_#12479 Add End
        }


        //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
        /// <summary>
        /// レジストリから、プロキシ情報を取得する
        /// </summary>
        /// <returns></returns>
        protected bool LoadProxySettingsFromRegistry()
        {

            // The subkey is opened read-only. If it is missing, the four fields keep their current
            // values, which are empty strings on a fresh form.
            using (Microsoft.Win32.RegistryKey rkLoadConf = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_conStrKey, false))
            {
                //カレントユーザー用にレジストリ接続
                if (rkLoadConf != null)
                {
                    //レジストリからプロキシ設定を読込
                    ProxyAddress = (string)rkLoadConf.GetValue(m_conLMSProxyServer, "");
                    // Each value defaults to "" when absent. The cast to string assumes the value
                    // was stored as a string, as the save path does.
                    PortNo = (string)rkLoadConf.GetValue(m_conLMSProxyPort, "");
                    m_ProxyUser = (string)rkLoadConf.GetValue(m_conLMSProxyUser, "");
                    m_ProxyPassword = (string)rkLoadConf.GetValue(m_conLMSProxyPassword, "");
                }
            }

            //プロキシアドレスとポートNoを存在する場合、本関係を戻す
            if (!PortNo.Equals("") || !ProxyAddress.Equals(""))
            {
                // Either a port or a host alone counts as stored settings. For example, host ""
                // and port "8080" still returns true.
                return true;
            }

            //プロキシアドレスまたはポートNoが存在しない場合、本関係を戻す
            return false;
        }
        //仕分名人_プロキシID、パスワード要対応_#12479 Add End

        #endregion

        #endregion

        #region イベント

        /// <summary>
        /// プロキシを設定するチェック
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Re-applies enabled states whenever the proxy option is toggled.
            ChangeCheckedTo(checkBox1.Checked);
        }

        //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
        /// <summary>
        ///認証プロキシを使用するチェック
        /// </summary>
        private void chkAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the proxy checkbox state, not the auth state, because ChangeCheckedTo reads
            // chkAuth.Checked itself for the credential boxes.
            ChangeCheckedTo(checkBox1.Checked);
        }
        //仕分名人_プロキシID、パスワード要対応_#12479 Add End
        #endregion

        #region private メソッド
        //仕分名人_プロキシID、パスワード要対応_#12479 Add Start
        /// <summary>
        /// 有効無効切替
        /// </summary>
        /// <param name="Checked"></param>
        private void ChangeCheckedTo(bool Checked)
        {

            //プロキシを設定する場合
            if (Checked)
            {
                // Proxy on: host, port and the auth checkbox are enabled. The credential boxes
                // follow the auth checkbox.
                textBoxHTTPProxy.Enabled = true;
                textBoxPort.Enabled = true;
                buttonRegister.Enabled = true;

                chkAuth.Enabled = true;
                txtUser.Enabled = chkAuth.Checked ? true : false;
                txtPassword.Enabled = chkAuth.Checked ? true : false;
            }
            //プロキシを設定しない場合
            else
            {
                // Proxy off: every input is disabled. The values stay in the boxes, but saving
                // writes them as empty.
                textBoxHTTPProxy.Enabled = false;
                textBoxPort.Enabled = false;
                // The save button stays enabled in both branches, so turning the proxy off can
                // itself be saved.
                buttonRegister.Enabled = true;


                chkAuth.Enabled = false;
                txtUser.Enabled = false;
                txtPassword.Enabled = false;
            }
        }
        //仕分名人_プロキシID、パスワード要対応_#12479 Add End
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHTTPProxy = new System.Windows.Forms.Label();
            this.textBoxHTTPProxy = new System.Windows.Forms.TextBox();
            this.textBoxPort = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chkAuth = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelHTTPProxy
            // 
            this.labelHTTPProxy.AutoSize = true;
            this.labelHTTPProxy.Location = new System.Drawing.Point(27, 37);
            this.labelHTTPProxy.Name = "labelHTTPProxy";
            this.labelHTTPProxy.Size = new System.Drawing.Size(82, 12);
            this.labelHTTPProxy.TabIndex = 0;
            this.labelHTTPProxy.Text = "HTTP プロキシ：";
            // 
            // textBoxHTTPProxy
            // 
            this.textBoxHTTPProxy.Location = new System.Drawing.Point(115, 34);
            this.textBoxHTTPProxy.Name = "textBoxHTTPProxy";
            this.textBoxHTTPProxy.Size = new System.Drawing.Size(222, 19);
            this.textBoxHTTPProxy.TabIndex = 2;
            // 
            // textBoxPort
            // 
            this.textBoxPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPort.Location = new System.Drawing.Point(412, 34);
            this.textBoxPort.MaxValue = null;
            this.textBoxPort.MinValue = null;
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(58, 19);
            this.textBoxPort.TabIndex = 3;
            this.textBoxPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(343, 37);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(63, 12);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "ポート番号：";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(394, 129);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(76, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonRegister
            // 
            this.buttonRegister.Location = new System.Drawing.Point(313, 129);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(75, 23);
            this.buttonRegister.TabIndex = 7;
            this.buttonRegister.Text = "保存（&S）";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(114, 16);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "プロキシを設定する";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chkAuth
            // 
            this.chkAuth.AutoSize = true;
            this.chkAuth.Location = new System.Drawing.Point(12, 66);
            this.chkAuth.Name = "chkAuth";
            this.chkAuth.Size = new System.Drawing.Size(138, 16);
            this.chkAuth.TabIndex = 4;
            this.chkAuth.Text = "認証プロキシを使用する";
            this.chkAuth.UseVisualStyleBackColor = true;
            this.chkAuth.CheckedChanged += new System.EventHandler(this.chkAuth_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "ユーザー名";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(27, 116);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(58, 12);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "パスワード：";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(115, 88);
            this.txtUser.MaxLength = 255;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(144, 19);
            this.txtUser.TabIndex = 5;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(115, 113);
            this.txtPassword.MaxLength = 255;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(144, 19);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(27, 91);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(63, 12);
            this.lblUser.TabIndex = 7;
            this.lblUser.Text = "ユーザー名：";
            // 
            // frmProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 164);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkAuth);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.textBoxHTTPProxy);
            this.Controls.Add(this.labelHTTPProxy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProxy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プロキシ設定";
            this.Load += new System.EventHandler(this.frmProxy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labelHTTPProxy;
        private System.Windows.Forms.TextBox textBoxHTTPProxy;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox textBoxPort;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox chkAuth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUser;

        /// <summary>
        /// Shared by all instances and read once from the singleton. InitStrings relies on it for
        /// every caption, so the designer captions are replaced at the end of load.
        /// </summary>
        private static System.Resources.ResourceManager rm = Control.InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// Message source used by IsValidInput to look up its validation messages.
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;//仕分名人_仕分機多言語対応_#12473 Add
    }


}
