/*
 * Shows a dialog for editing the SMTP settings held by the notice data access, and saves them
 * back. The constructor builds the controls, sets captions from resources, fills in defaults and
 * then overwrites them with stored values through LoadData. Save runs only when the owner form
 * reports a license, and only after IsSaveData accepts every field. A successful save sets
 * DialogResult to OK, while Cancel or closing the window leaves it at Cancel.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.Utility;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Notice;

namespace SortManagerSetting.Forms.Professional.SystemSetting
{
    /// <summary>
    /// SMTPサーバー設定フォーム。<br />
    /// </summary>
    /// <remarks>
    /// <para>
    /// SMTPサーバーの設定を行います。<br />
    /// </para>
    /// </remarks>
    public class frmMailServer : Form
    {

        #region 内部データ

        /// <summary>
        /// resxリソースファイルを操作する機能を提供します。
        /// </summary>
        static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// DBのMessageテーブルからメッセージ取得します。
        /// </summary>
        static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// データベースのNoticeテーブルから内容を取得、更新する為、定義
        /// </summary>
        static NoticeDataAccess m_NoticeDataAccess = InternalDataControlSingleton.GetInstance().NoticeDataAccess;

        #endregion

        #region メンバ変数

        // フォーム毎に定義してください
        private SMTPInfo m_SMTPInfo;

        #endregion

        #region 定数

        // フォーム毎に定義してください
        private const string SCREEN_ID = "13";

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmMailServer()
        {
            // Creates every control, so it must run before InitString or any other code in the
            // constructor touches a control.
            InitializeComponent();

            // Replaces the designer's fixed captions with resource strings under the STR13_ keys.
            InitString();  //Ver2.0.2 帳票対応

            // Defaults of port 25 and a 60-second timeout. They remain only when LoadData finds no
            // stored SMTP info.
            txtSmtpPortNo.Text = "25";
            txtSmtpTimeout.Text = "60";

            //メールサイズ上限の値を1～上限値の範囲で設定
            for (int i = 1; i <= InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxLimitMailSize; i++)
            {
                // Items are added as strings from 1 up to the configured maximum. For example, a
                // maximum of 10 gives "1" to "10", and a maximum of zero or less leaves the list
                // empty.
                cmbSmtpLimitMailSize.Items.Add(i.ToString());
            }

            // Selection matches by string equality, because the items were added as strings.
            cmbSmtpLimitMailSize.SelectedItem = "2";
            chkSmtpAccount.Checked = false;
            // Cancel is the default result, so closing through the title bar reports Cancel to the
            // caller.
            DialogResult = DialogResult.Cancel;

            // Runs after the defaults so that stored values replace them.
            LoadData();

            //専用機モード（アクセス子プロセス）では、保存不可にする
            if (InternalDataControlSingleton.GetInstance().SortManagerService == 2) {
                // When SortManagerService is 2, the form can still show values but cannot save
                // them.
                btnSave.Enabled = false;
            }
        }

        #region イベント

        /// <summary>
        /// SMTPアカウント入力可否ボタンチェンジカードイベント<br />
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベントの引数</param>
        private void chkSmtpAccount_CheckedChanged(object sender, EventArgs e)
        {
            // The authentication group is enabled exactly when the checkbox is checked. Setting
            // Checked in code also raises this handler when the value changes.
            if (chkSmtpAccount.Checked)
            {
                grbSmtpAuth.Enabled = true;
            }
            else
            {
                grbSmtpAuth.Enabled = false;
            }
        }

        /// <summary>
        /// 保存ボタンボタンクリックイベント<br />
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベントの引数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //ライセンス認証されていない場合は処理を行わない
            if (!((frmMain)Owner).IsLicenseAttested())
            {
                // The Owner cast means the dialog must be shown with a frmMain as its owner.
                return;
            }

            // IsSaveData highlights the first bad field and shows its message, so nothing is
            // written unless every check passes.
            if (IsSaveData())
            {
                // Writes into the object returned by LoadData, updating it in place rather than
                // building a new one.
                m_SMTPInfo.IsSMTPAuthEnable = chkSmtpAccount.Checked;
                m_SMTPInfo.SMTPAccount = txtSmtpAccountName.Text;
                m_SMTPInfo.SMTPPassword = txtSmtpAccountPassword.Text;
                m_SMTPInfo.SMTPAddress = txtSmtpAddress.Text;
                m_SMTPInfo.SMTPFrom = txtSmtpFrom.Text;
                // Port and timeout are parsed from the text boxes. The port has already been
                // range-checked by IsSaveData.
                m_SMTPInfo.SMTPPort = int.Parse(txtSmtpPortNo.Text);
                m_SMTPInfo.SMTPTimeout = int.Parse(txtSmtpTimeout.Text);
                // The size comes from the selected item string. For example, "2" is stored as 2.
                m_SMTPInfo.SMTPLimitMailSize = int.Parse(cmbSmtpLimitMailSize.SelectedItem.ToString());

                // Saving always marks SMTP as enabled, whatever the stored flag was before.
                m_SMTPInfo.IsSMTPEnable = true;

                // Hands the updated info to the notice data access first, then calls its settings
                // save.
                m_NoticeDataAccess.UpdateNoticeSMTPInfo(m_SMTPInfo);
                m_NoticeDataAccess.NoticeSettingDataSave();

                // OK tells the caller that the settings were saved.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// キャンセルボタンボタンクリックイベント<br />
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベントの引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so the values fetched by LoadData stay as they
            // were.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region メソッド

        //Ver2.0.2 帳票対応
        /// <summary>
        /// テキストリソースの指定を行います。
        /// </summary>
        private void InitString()
        {
            // フォーム
            // メールサーバー情報設定
            this.Text = rm.GetString("STR13_FRM_1");

            // ラベル
            // サーバーアドレス
            lblSmtpAddress.Text = rm.GetString("STR13_LBL_1");
            // ポート番号
            lblSmtpPortNo.Text = rm.GetString("STR13_LBL_2");
            // 送信元メールアドレス
            lblSmtpFrom.Text = rm.GetString("STR13_LBL_3");
            // 接続タイムアウト
            lblSmtpTimeout.Text = rm.GetString("STR13_LBL_4");
            // 秒
            lblSeconds.Text = rm.GetString("STR13_LBL_5");
            // メールサイズ上限
            lblSmtpLimitMailSize.Text = rm.GetString("STR13_LBL_6");
            // MB
            lblSmtpMB.Text = rm.GetString("STR13_LBL_7");
            // ユーザー名
            lblSmtpAccountName.Text = rm.GetString("STR13_LBL_8");
            // パスワード
            lblSmtpAccountPassword.Text = rm.GetString("STR13_LBL_9");

            // サブフォーム
            // ユーザー設定
            grbSmtpAuth.Text = rm.GetString("STR13_GRB_1");

            // チェック
            // 接続するアカウントを指定する
            chkSmtpAccount.Text = rm.GetString("STR13_CHK_1");

            // ボタン
            // 保存
            btnSave.Text = rm.GetString("STR13_BTN_1");
            // キャンセル
            btnCancel.Text = rm.GetString("STR13_BTN_2");
        }

        /// <summary>
        /// フォーム値取得
        /// </summary>
        private void LoadData()
        {
            // If this returns null, every control keeps the default set in the constructor.
            m_SMTPInfo = m_NoticeDataAccess.SelectSMTPInfo();
            if (m_SMTPInfo != null)
            {
                // Raises CheckedChanged whenever the stored flag is true, because the checkbox
                // starts unchecked. That in turn enables the authentication group.
                chkSmtpAccount.Checked = m_SMTPInfo.IsSMTPAuthEnable;
                txtSmtpAccountName.Text = m_SMTPInfo.SMTPAccount;
                txtSmtpAccountPassword.Text = m_SMTPInfo.SMTPPassword;
                txtSmtpAddress.Text = m_SMTPInfo.SMTPAddress;
                txtSmtpFrom.Text = m_SMTPInfo.SMTPFrom;
                txtSmtpPortNo.Text = m_SMTPInfo.SMTPPort.ToString();
                txtSmtpTimeout.Text = m_SMTPInfo.SMTPTimeout.ToString();
                // Setting Text on a DropDownList combo selects the entry whose text equals the
                // stored size.
                cmbSmtpLimitMailSize.Text = m_SMTPInfo.SMTPLimitMailSize.ToString();
            }
        }

        /// <summary>
        /// 確認処理
        /// </summary>
        /// <returns></returns>
        private bool IsSaveData()
        {
            // Clears earlier error colors so that only the field failing in this run is
            // highlighted.
            txtSmtpAddress.BackColor = Color.Empty;
            txtSmtpPortNo.BackColor = Color.Empty;
            txtSmtpFrom.BackColor = Color.Empty;
            txtSmtpTimeout.BackColor = Color.Empty;
            txtSmtpAccountName.BackColor = Color.Empty;


            // Checks run in a fixed order: address, port present, port range, sender present,
            // sender format, timeout present, then the account name. The first failure returns
            // false, showing the message numbered 1 to 7 for screen "13".
            if (txtSmtpAddress.Text.Trim() == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
                txtSmtpAddress.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                txtSmtpAddress.Focus();
                return false;
            }

            if (txtSmtpPortNo.Text.Trim() == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2));
                txtSmtpPortNo.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                txtSmtpPortNo.Focus();
                return false;
            }

            // The port must be between 1 and 65535. The box sets no minimum, so "0" can be typed
            // and is rejected here, while "25" passes.
            if (int.Parse(txtSmtpPortNo.Text) < 1 ||
               int.Parse(txtSmtpPortNo.Text) > 65535)
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 6));
                txtSmtpPortNo.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                txtSmtpPortNo.Focus();
                return false;
            }

            if (txtSmtpFrom.Text.Trim() == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 3));
                txtSmtpFrom.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                txtSmtpFrom.Focus();
                return false;
            }

            // Runs only once the sender is known to be non-blank. The format test is left to
            // StringUtil.IsMailFormat.
            if (!StringUtil.IsMailFormat(txtSmtpFrom.Text))
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 7));
                txtSmtpFrom.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                txtSmtpFrom.Focus();
                return false;
            }

            // Checks only that the timeout is present. The designer gives the box bounds of 0 to
            // 300.
            if (txtSmtpTimeout.Text.Trim() == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 4));
                txtSmtpTimeout.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                txtSmtpTimeout.Focus();
                return false;
            }

            //SMTPの認証を有効にできている場合は確認
            if (chkSmtpAccount.Checked
                && txtSmtpAccountName.Text.Trim() == "")
            {
                // The account name is required only when authentication is checked. The password
                // is never checked.
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 5));
                txtSmtpAccountName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                txtSmtpAccountName.Focus();
                return false;
            }

            // Reached only when every check has passed.
            return true;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent. The CheckedChanged handler of chkSmtpAccount is wired
        /// there, and it enables or disables grbSmtpAuth.
        /// </summary>
        private CheckBox chkSmtpAccount;
        private GroupBox grbSmtpAuth;
        private TextBox txtSmtpAccountPassword;
        private TextBox txtSmtpAccountName;
        private Label lblSmtpAccountPassword;
        private Label lblSmtpAccountName;
        private Button btnCancel;
        private TextBox txtSmtpFrom;
        private Button btnSave;
        private Label lblSmtpFrom;
        private Label lblSmtpAddress;
        private Label lblSmtpPortNo;
        private Label lblSmtpTimeout;
        private TextBox txtSmtpAddress;
        private Label lblSeconds;
        /// <summary>
        /// Port and timeout use the custom numeric box, which carries the MinValue and MaxValue
        /// bounds set in InitializeComponent.
        /// </summary>
        private UserControlNumericTextBox txtSmtpPortNo;
        private UserControlNumericTextBox txtSmtpTimeout;
        private Label lblSmtpLimitMailSize;
        private Label lblSmtpMB;
        /// <summary>
        /// Filled in the constructor and set as a DropDownList, so only the listed sizes can be
        /// chosen.
        /// </summary>
        private ComboBox cmbSmtpLimitMailSize;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkSmtpAccount = new System.Windows.Forms.CheckBox();
            this.grbSmtpAuth = new System.Windows.Forms.GroupBox();
            this.txtSmtpAccountPassword = new System.Windows.Forms.TextBox();
            this.txtSmtpAccountName = new System.Windows.Forms.TextBox();
            this.lblSmtpAccountPassword = new System.Windows.Forms.Label();
            this.lblSmtpAccountName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSmtpFrom = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSmtpFrom = new System.Windows.Forms.Label();
            this.lblSmtpAddress = new System.Windows.Forms.Label();
            this.lblSmtpPortNo = new System.Windows.Forms.Label();
            this.lblSmtpTimeout = new System.Windows.Forms.Label();
            this.txtSmtpAddress = new System.Windows.Forms.TextBox();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblSmtpLimitMailSize = new System.Windows.Forms.Label();
            this.lblSmtpMB = new System.Windows.Forms.Label();
            this.txtSmtpTimeout = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.txtSmtpPortNo = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.cmbSmtpLimitMailSize = new System.Windows.Forms.ComboBox();
            this.grbSmtpAuth.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSmtpAccount
            // 
            this.chkSmtpAccount.AutoSize = true;
            this.chkSmtpAccount.Location = new System.Drawing.Point(14, 85);
            this.chkSmtpAccount.Name = "chkSmtpAccount";
            this.chkSmtpAccount.Size = new System.Drawing.Size(163, 16);
            this.chkSmtpAccount.TabIndex = 6;
            this.chkSmtpAccount.Text = "接続するアカウントを指定する";
            this.chkSmtpAccount.UseVisualStyleBackColor = true;
            this.chkSmtpAccount.CheckedChanged += new System.EventHandler(this.chkSmtpAccount_CheckedChanged);
            // 
            // grbSmtpAuth
            // 
            this.grbSmtpAuth.Controls.Add(this.txtSmtpAccountPassword);
            this.grbSmtpAuth.Controls.Add(this.txtSmtpAccountName);
            this.grbSmtpAuth.Controls.Add(this.lblSmtpAccountPassword);
            this.grbSmtpAuth.Controls.Add(this.lblSmtpAccountName);
            this.grbSmtpAuth.Enabled = false;
            this.grbSmtpAuth.Location = new System.Drawing.Point(14, 107);
            this.grbSmtpAuth.Name = "grbSmtpAuth";
            this.grbSmtpAuth.Size = new System.Drawing.Size(447, 68);
            this.grbSmtpAuth.TabIndex = 6;
            this.grbSmtpAuth.TabStop = false;
            this.grbSmtpAuth.Text = "ユーザー設定";
            // 
            // txtSmtpAccountPassword
            // 
            this.txtSmtpAccountPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpAccountPassword.Location = new System.Drawing.Point(115, 43);
            this.txtSmtpAccountPassword.MaxLength = 255;
            this.txtSmtpAccountPassword.Name = "txtSmtpAccountPassword";
            this.txtSmtpAccountPassword.PasswordChar = '*';
            this.txtSmtpAccountPassword.Size = new System.Drawing.Size(318, 19);
            this.txtSmtpAccountPassword.TabIndex = 8;
            this.txtSmtpAccountPassword.UseSystemPasswordChar = true;
            // 
            // txtSmtpAccountName
            // 
            this.txtSmtpAccountName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpAccountName.Location = new System.Drawing.Point(115, 18);
            this.txtSmtpAccountName.MaxLength = 255;
            this.txtSmtpAccountName.Name = "txtSmtpAccountName";
            this.txtSmtpAccountName.Size = new System.Drawing.Size(318, 19);
            this.txtSmtpAccountName.TabIndex = 7;
            // 
            // lblSmtpAccountPassword
            // 
            this.lblSmtpAccountPassword.AutoSize = true;
            this.lblSmtpAccountPassword.Location = new System.Drawing.Point(6, 46);
            this.lblSmtpAccountPassword.Name = "lblSmtpAccountPassword";
            this.lblSmtpAccountPassword.Size = new System.Drawing.Size(58, 12);
            this.lblSmtpAccountPassword.TabIndex = 0;
            this.lblSmtpAccountPassword.Text = "パスワード：";
            // 
            // lblSmtpAccountName
            // 
            this.lblSmtpAccountName.AutoSize = true;
            this.lblSmtpAccountName.Location = new System.Drawing.Point(6, 21);
            this.lblSmtpAccountName.Name = "lblSmtpAccountName";
            this.lblSmtpAccountName.Size = new System.Drawing.Size(63, 12);
            this.lblSmtpAccountName.TabIndex = 0;
            this.lblSmtpAccountName.Text = "ユーザー名：";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(549, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSmtpFrom
            // 
            this.txtSmtpFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpFrom.Location = new System.Drawing.Point(129, 37);
            this.txtSmtpFrom.MaxLength = 255;
            this.txtSmtpFrom.Name = "txtSmtpFrom";
            this.txtSmtpFrom.Size = new System.Drawing.Size(318, 19);
            this.txtSmtpFrom.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(468, 152);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSmtpFrom
            // 
            this.lblSmtpFrom.AutoSize = true;
            this.lblSmtpFrom.Location = new System.Drawing.Point(12, 40);
            this.lblSmtpFrom.Name = "lblSmtpFrom";
            this.lblSmtpFrom.Size = new System.Drawing.Size(111, 12);
            this.lblSmtpFrom.TabIndex = 0;
            this.lblSmtpFrom.Text = "送信元メールアドレス：";
            // 
            // lblSmtpAddress
            // 
            this.lblSmtpAddress.AutoSize = true;
            this.lblSmtpAddress.Location = new System.Drawing.Point(12, 15);
            this.lblSmtpAddress.Name = "lblSmtpAddress";
            this.lblSmtpAddress.Size = new System.Drawing.Size(87, 12);
            this.lblSmtpAddress.TabIndex = 0;
            this.lblSmtpAddress.Text = "サーバーアドレス：";
            // 
            // lblSmtpPortNo
            // 
            this.lblSmtpPortNo.AutoSize = true;
            this.lblSmtpPortNo.Location = new System.Drawing.Point(453, 15);
            this.lblSmtpPortNo.Name = "lblSmtpPortNo";
            this.lblSmtpPortNo.Size = new System.Drawing.Size(63, 12);
            this.lblSmtpPortNo.TabIndex = 0;
            this.lblSmtpPortNo.Text = "ポート番号：";
            // 
            // lblSmtpTimeout
            // 
            this.lblSmtpTimeout.AutoSize = true;
            this.lblSmtpTimeout.Location = new System.Drawing.Point(453, 43);
            this.lblSmtpTimeout.Name = "lblSmtpTimeout";
            this.lblSmtpTimeout.Size = new System.Drawing.Size(88, 12);
            this.lblSmtpTimeout.TabIndex = 0;
            this.lblSmtpTimeout.Text = "接続タイムアウト：";
            // 
            // txtSmtpAddress
            // 
            this.txtSmtpAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpAddress.Location = new System.Drawing.Point(129, 12);
            this.txtSmtpAddress.MaxLength = 255;
            this.txtSmtpAddress.Name = "txtSmtpAddress";
            this.txtSmtpAddress.Size = new System.Drawing.Size(318, 19);
            this.txtSmtpAddress.TabIndex = 1;
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(599, 40);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(17, 12);
            this.lblSeconds.TabIndex = 0;
            this.lblSeconds.Text = "秒";
            // 
            // lblSmtpLimitMailSize
            // 
            this.lblSmtpLimitMailSize.AutoSize = true;
            this.lblSmtpLimitMailSize.Location = new System.Drawing.Point(453, 69);
            this.lblSmtpLimitMailSize.Name = "lblSmtpLimitMailSize";
            this.lblSmtpLimitMailSize.Size = new System.Drawing.Size(92, 12);
            this.lblSmtpLimitMailSize.TabIndex = 10;
            this.lblSmtpLimitMailSize.Text = "メールサイズ上限：";
            // 
            // lblSmtpMB
            // 
            this.lblSmtpMB.AutoSize = true;
            this.lblSmtpMB.Location = new System.Drawing.Point(599, 66);
            this.lblSmtpMB.Name = "lblSmtpMB";
            this.lblSmtpMB.Size = new System.Drawing.Size(22, 12);
            this.lblSmtpMB.TabIndex = 9;
            this.lblSmtpMB.Text = "MB";
            // 
            // txtSmtpTimeout
            // 
            this.txtSmtpTimeout.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpTimeout.Location = new System.Drawing.Point(547, 37);
            this.txtSmtpTimeout.MaxValue = 300L;
            this.txtSmtpTimeout.MinValue = 0L;
            this.txtSmtpTimeout.Name = "txtSmtpTimeout";
            this.txtSmtpTimeout.Size = new System.Drawing.Size(46, 19);
            this.txtSmtpTimeout.TabIndex = 4;
            this.txtSmtpTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSmtpPortNo
            // 
            this.txtSmtpPortNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpPortNo.Location = new System.Drawing.Point(547, 12);
            this.txtSmtpPortNo.MaxLength = 5;
            this.txtSmtpPortNo.MaxValue = 65535L;
            this.txtSmtpPortNo.MinValue = null;
            this.txtSmtpPortNo.Name = "txtSmtpPortNo";
            this.txtSmtpPortNo.Size = new System.Drawing.Size(46, 19);
            this.txtSmtpPortNo.TabIndex = 2;
            this.txtSmtpPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbSmtpLimitMailSize
            // 
            this.cmbSmtpLimitMailSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSmtpLimitMailSize.FormattingEnabled = true;
            this.cmbSmtpLimitMailSize.Location = new System.Drawing.Point(547, 63);
            this.cmbSmtpLimitMailSize.Name = "cmbSmtpLimitMailSize";
            this.cmbSmtpLimitMailSize.Size = new System.Drawing.Size(46, 20);
            this.cmbSmtpLimitMailSize.TabIndex = 5;
            // 
            // frmMailServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 190);
            this.Controls.Add(this.cmbSmtpLimitMailSize);
            this.Controls.Add(this.lblSmtpLimitMailSize);
            this.Controls.Add(this.lblSmtpMB);
            this.Controls.Add(this.txtSmtpTimeout);
            this.Controls.Add(this.txtSmtpPortNo);
            this.Controls.Add(this.chkSmtpAccount);
            this.Controls.Add(this.grbSmtpAuth);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtSmtpFrom);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblSmtpFrom);
            this.Controls.Add(this.lblSmtpAddress);
            this.Controls.Add(this.lblSmtpPortNo);
            this.Controls.Add(this.lblSmtpTimeout);
            this.Controls.Add(this.txtSmtpAddress);
            this.Controls.Add(this.lblSeconds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailServer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メールサーバー情報設定";
            this.grbSmtpAuth.ResumeLayout(false);
            this.grbSmtpAuth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
