/*
 * Dialog that edits the FTP publishing settings read and written through RegCommon. The
 * constructor loads port, root folder, anonymous flag, user name, password, proxy and passive
 * flags into the controls. On Load it applies localized strings, hides the proxy box and disables
 * Save if ServiceUtil reports the service alive. Save first runs the owner's license check and
 * then CheckError, and only when both pass sets DialogResult to OK and closes. The values are
 * written back in FormClosing, and only when DialogResult is OK, so Cancel or the close box leaves
 * the stored settings unchanged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Properties;
using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.Professional.SystemSetting
{
    /// <summary>
    /// FTP公開の設定画面
    /// </summary>
    public class frmFTP : Form
    {
        /// <summary>
        /// ResourceManagerクラスのインスタンスを生成
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// Message catalog looked up by screen id and message number; CheckError uses screen "9"
        /// for its own messages and "99" for the shared path-name message.
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// The same instance loads the values in the constructor and writes them back in
        /// FormClosing.
        /// </summary>
        private RegCommon m_regAccess;
        /// <summary>
        /// Static and shared by every instance of the dialog; CheckError reads its other-file list
        /// to reject a root folder that is already in use.
        /// </summary>
        private static SortDataAccess sortAccess = InternalDataControlSingleton.GetInstance().SortDataAccess;       //Sort設定保持用
        /// <summary>
        /// Read only by CheckError, whose FAX transfer folders must not equal the FTP root folder.
        /// </summary>
        private static PanelControlDataAccess panelAccess = InternalDataControlSingleton.GetInstance().PanelControlDataAccess;   //Panel設定保持用

        /// <summary>
        /// frmFTPの初期化を行います。
        /// </summary>
        public frmFTP()
        {
            // Must run first, because it creates the controls that the following lines fill; it
            // also wires chkAnonymous_CheckedChanged, so loading a true anonymous flag below
            // already disables the user and password boxes.
            InitializeComponent();

            // If the stored anonymous flag is false, no change event fires and the user and
            // password boxes stay at their designer default of enabled.
            m_regAccess = new RegCommon();

            //ポート番号
            txtPortNo.Text = m_regAccess.GetPortNo().ToString();
            //ルートフォルダー
            txtRootFolder.Text = m_regAccess.GetRootFolder();
            //アノニマスダウンロードを許可
            chkAnonymous.Checked = m_regAccess.GetAnonymous();
            //ユーザー名
            txtUser.Text = m_regAccess.GetUserName();
            //パスワード
            txtPassword.Text = m_regAccess.GetPassword();
            //プロキシ設定使用
            chkProxy.Checked = m_regAccess.IsProxy();
            //パッシブモードを使用
            chkPassive.Checked = m_regAccess.IsPasv();
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void Initialize()
        {
            //アイコン設定
            Icon = Resources.start;

            // Replaces the designer placeholder texts, which are just the control names.
            InitStrings();

            //プロキシ設定使用：非表示
            chkProxy.Visible = false;

            // Checked only once at load, so Save stays disabled for as long as this dialog is
            // open.
            if (ServiceUtil.IsServiceAlive())
            {
                //起動状態の場合は保存できないようにする
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// 設定画面の各文字列の初期化・翻訳を行います。
        /// </summary>
        private void InitStrings()
        {
            //「FTP公開の設定」
            Text = rm.GetString("STR9_FRM_1");
            //「ユーザー認証」
            grbUser.Text = rm.GetString("STR9_GRB_1");
            //「待受けポート番号（1～65535）」
            lblPortNo.Text = rm.GetString("STR9_LBL_1");
            //「ルートフォルダー」
            lblRootFolder.Text = rm.GetString("STR9_LBL_2");
            //「ユーザー名」
            lblUser.Text = rm.GetString("STR9_LBL_3");
            //「パスワード」
            lblPassword.Text = rm.GetString("STR9_LBL_4");
            //「参照」
            btnRefer.Text = rm.GetString("STR9_BTN_1");
            //「保存」
            btnSave.Text = rm.GetString("STR9_BTN_2");
            //「キャンセル」
            btnCancel.Text = rm.GetString("STR9_BTN_3");
            //「アノニマスダウンロードを許可」
            chkAnonymous.Text = rm.GetString("STR9_CHK_1");
            //「プロキシ設定使用」
            chkProxy.Text = rm.GetString("STR9_CHK_2");
            //「パッシブモードを使用」
            chkPassive.Text = rm.GetString("STR9_CHK_3");
        }

        /// <summary>
        /// 保存前のチェック処理
        /// </summary>
        /// <returns>
        /// チェック処理結果
        ///     true：エラーあり
        ///     false：エラーなし
        /// </returns>
        private bool CheckError()
        {
            //エラー表示の背景色クリア
            txtPortNo.BackColor = Color.Empty;
            // The password box is not reset here because no check ever marks it.
            txtRootFolder.BackColor = Color.Empty;
            // Only the box that fails gets the error colour, so clearing all three first leaves at
            // most one marked.
            txtUser.BackColor = Color.Empty;

            //ポート番号未入力・範囲外
            if ((string.IsNullOrEmpty(txtPortNo.Text.Trim())) || (txtPortNo.IntValue <= 0) || (65535 < txtPortNo.IntValue))
            {
                // メッセージによって、バックカラーの設定を行います。
                //ポート番号を入力して下さい。
                MessageControl.OutPutMessage(msg.GetMessage("9", 1));
                // Empty text or a value outside 1 to 65535 fails, for example "0" through IntValue
                // <= 0; the error box is focused and coloured, and true here means an error, the
                // reverse of frmLog.IsLogSetting.
                txtPortNo.Focus();
                txtPortNo.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }
            //ルートフォルダー未入力
            if (string.IsNullOrEmpty(txtRootFolder.Text.Trim()))
            {
                // メッセージによって、バックカラーの設定を行います。
                //ルートフォルダーを入力して下さい。
                MessageControl.OutPutMessage(msg.GetMessage("9", 2));
                txtRootFolder.Focus();
                txtRootFolder.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            // The untrimmed text is used from here on, even though the empty check above trimmed
            // it.
            string rootFolder = txtRootFolder.Text;
            //絶対パスが指定されていない
            if (!StringUtil.IsAbsolutePath(rootFolder))
            {
                // Per the existing comment, outErrMsg colours txtRootFolder; relative paths stop
                // here before DriveInfo is built.
                MessageUtil.outErrMsg(txtRootFolder, "9", 6); //メッセージによって、バックカラーの設定を行います。
                return true;
            }

            //ドライブの状態確認
            DriveInfo drInfo = new DriveInfo(rootFolder);

            //ドライブが無効な状態である。
            if (!StringUtil.IsReadyDrive(drInfo))
            {
                // DriveInfo is created from the absolute path that passed the check above;
                // readiness is tested before writability.
                MessageUtil.outErrMsg(txtRootFolder, "9", 7); //メッセージによって、バックカラーの設定を行います。
                return true;
            }

            //ドライブに書き込み許可がない
            if (!StringUtil.IsConfigurableDrive(drInfo))
            {
                // Message 8 of screen "9" is used when the drive is ready but not writable.
                MessageUtil.outErrMsg(txtRootFolder, "9", 8);
                return true;
            }

            //フォルダー名に対して、システム環境依存かつアプリで独自に制限している文字を入力できない
            if (!StringUtil.IsValidPathName(rootFolder))
            {
                // Uses the shared screen "99" message, not one of this screen's own.
                MessageUtil.outErrMsg(txtRootFolder, "99", 1);
                return true;
            }

            //ルートフォルダーに登録されているパスを正規化する
            string fixedRootFolder = StringUtil.GetFixedPathStringFormat(rootFolder);

            // Sortのフォルダ
            foreach (OtherFileinfo item in sortAccess.OtherSortSetting.OtherFileList)
            {
                // For each Sort entry the compared folder is CheckFolder when it is not blank,
                // otherwise a path built from the SMB host name and file path.
                string SortFolder = "";
                //フォルダー指定で場合
                if (!string.IsNullOrEmpty((item.CheckFolder).Trim()))
                {
                    //フォルダーをチェック用に指定した。
                    SortFolder = item.CheckFolder;
                }
                else
                {
                    //ユーザー認証で場合
                    SortFolder = StringUtil.GetFolderPath(item.SMBInfo.HostName, item.SMBInfo.FilePath);
                }

                //フォルダパスを正規化する
                string SortingFolder = StringUtil.GetFixedPathStringFormat(SortFolder);

                // Both sides are normalized and compared ignoring case, so only an exact match is
                // rejected; a root folder inside or above a used folder passes.
                if (string.Compare(SortingFolder, fixedRootFolder, true) == 0)
                {
                    //指定のフォルダは使用されているため、登録出来ません
                    MessageControl.OutPutMessage(msg.GetMessage("9", 4));

                    txtRootFolder.Focus();
                    txtRootFolder.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }
            }

            //パネルで指定しているフォルダ
            foreach (MFPInfo item in panelAccess.PanelSetting.MFPList)
            {
                // MFP entries without a FAX transfer setting are skipped.
                if (item.FAXTransferSetting != null)
                {
                    // Same choice as the Sort loop: the check folder if not blank, else the SMB
                    // host and path.
                    string faxTransfSendingFolder = "";
                    //フォルダー指定で場合
                    if (!string.IsNullOrEmpty((item.FAXTransferSetting.CheckFolder).Trim()))
                    {
                        //フォルダーをチェック用に指定した。
                        faxTransfSendingFolder = item.FAXTransferSetting.CheckFolder;
                    }
                    else
                    {
                        //ユーザー認証で場合
                        faxTransfSendingFolder = StringUtil.GetFolderPath(item.FAXTransferSetting.SMBInfo.HostName, item.FAXTransferSetting.SMBInfo.FilePath);
                    }

                    //フォルダパスを正規化する
                    string fixedFaxTransfSendingFolder = StringUtil.GetFixedPathStringFormat(faxTransfSendingFolder);

                    // A match uses message 5 rather than the Sort loop's 4, so the user can tell
                    // which kind of use conflicts.
                    if (string.Compare(fixedFaxTransfSendingFolder, fixedRootFolder, true) == 0)
                    {
                        //指定のフォルダは使用されているため、登録出来ません
                        MessageControl.OutPutMessage(msg.GetMessage("9", 5));

                        txtRootFolder.Focus();
                        txtRootFolder.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                }
            }

            //ネットワークフォルダーかつアノニマスダウンロードを許可のチェック無効状態の場合
            //ユーザー名空欄
            if ((StringUtil.IsNetworkFolderPath(txtRootFolder.Text)) && (!chkAnonymous.Checked) && (string.IsNullOrEmpty(txtUser.Text.Trim())))
            {
                // メッセージによって、バックカラーの設定を行います。
                // ユーザー名を入力して下さい。
                MessageControl.OutPutMessage(msg.GetMessage("9", 3));
                // The user name is required only for a network root folder with anonymous off; a
                // local folder passes with an empty user name.
                txtUser.Focus();
                txtUser.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            // False means every check passed.
            return false;
        }

        /// <summary>
        /// The browser starts at the current text; if the user cancels, the text is left unchanged.
        /// </summary>
        private void btnRefer_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = txtRootFolder.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtRootFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// The cast needs the dialog to be shown with the main form as its owner.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //ライセンスチェック
            if (!((Forms.Main.frmMain)Owner).IsLicenseAttested()) return;

            //保存前のチェック処理
            if (CheckError()) return;

            //OK
            DialogResult = DialogResult.OK;
            // Close raises FormClosing, which writes the values because DialogResult is now OK.
            Close();

        }

        /// <summary>
        /// With Cancel set, FormClosing writes nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs after the constructor has already filled the controls from the stored settings.
        /// </summary>
        private void frmFTP_Load(object sender, EventArgs e)
        {
            //画面初期化
            Initialize();
        }

        /// <summary>
        /// Close-box closes leave DialogResult at None and also skip saving; the proxy flag is
        /// still written even though its box is hidden, so it keeps the value that was loaded.
        /// </summary>
        private void frmFTP_FormClosing(object sender, FormClosingEventArgs e)
        {
            //OK
            if (DialogResult == DialogResult.OK)
            {
                //ポート番号
                m_regAccess.SetPortNo(txtPortNo.Text);
                //ルートフォルダー
                m_regAccess.SetRootFolder(txtRootFolder.Text);
                //アノニマスダウンロードを許可
                m_regAccess.SetAnonymous(chkAnonymous.Checked);
                //ユーザー名
                m_regAccess.SetUserName(txtUser.Text);
                //パスワード
                m_regAccess.SetPassword(txtPassword.Text);
                //プロキシ設定使用
                m_regAccess.SetProxy(chkProxy.Checked);
                //パッシブモードを使用
                m_regAccess.SetPassive(chkPassive.Checked);
            }
        }

        /// <summary>
        /// chkAnonymous CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAnonymous_CheckedChanged(object sender, EventArgs e)
        {
            // User name and password are only disabled, not cleared; their text is still saved on
            // OK.
            if (chkAnonymous.Checked == true)
            {
                txtUser.Enabled = false;
                txtPassword.Enabled = false;
            }
            else
            {
                txtUser.Enabled = true;
                txtPassword.Enabled = true;
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-generated cleanup of the component container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkPassive = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.chkAnonymous = new System.Windows.Forms.CheckBox();
            this.chkProxy = new System.Windows.Forms.CheckBox();
            this.grbUser = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRefer = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtRootFolder = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.lblRootFolder = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtPortNo = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.grbUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkPassive
            // 
            this.chkPassive.AutoSize = true;
            this.chkPassive.Location = new System.Drawing.Point(14, 192);
            this.chkPassive.Name = "chkPassive";
            this.chkPassive.Size = new System.Drawing.Size(82, 16);
            this.chkPassive.TabIndex = 6;
            this.chkPassive.Text = "chkPassive";
            this.chkPassive.UseVisualStyleBackColor = true;
            // 
            // txtPassword
            // 
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(95, 64);
            this.txtPassword.MaxLength = 31;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(297, 19);
            this.txtPassword.TabIndex = 3;
            // 
            // txtUser
            // 
            this.txtUser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUser.Location = new System.Drawing.Point(95, 40);
            this.txtUser.MaxLength = 47;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(297, 19);
            this.txtUser.TabIndex = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassword.Location = new System.Drawing.Point(14, 67);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(66, 12);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "lblPassword";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUser.Location = new System.Drawing.Point(14, 43);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(41, 12);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "lblUser";
            // 
            // chkAnonymous
            // 
            this.chkAnonymous.AutoSize = true;
            this.chkAnonymous.Location = new System.Drawing.Point(16, 18);
            this.chkAnonymous.Name = "chkAnonymous";
            this.chkAnonymous.Size = new System.Drawing.Size(101, 16);
            this.chkAnonymous.TabIndex = 1;
            this.chkAnonymous.Text = "chkAnonymous";
            this.chkAnonymous.UseVisualStyleBackColor = true;
            this.chkAnonymous.CheckedChanged += new System.EventHandler(this.chkAnonymous_CheckedChanged);
            // 
            // chkProxy
            // 
            this.chkProxy.AutoSize = true;
            this.chkProxy.Location = new System.Drawing.Point(14, 170);
            this.chkProxy.Name = "chkProxy";
            this.chkProxy.Size = new System.Drawing.Size(71, 16);
            this.chkProxy.TabIndex = 5;
            this.chkProxy.Text = "chkProxy";
            this.chkProxy.UseVisualStyleBackColor = true;
            // 
            // grbUser
            // 
            this.grbUser.Controls.Add(this.txtPassword);
            this.grbUser.Controls.Add(this.txtUser);
            this.grbUser.Controls.Add(this.lblPassword);
            this.grbUser.Controls.Add(this.lblUser);
            this.grbUser.Controls.Add(this.chkAnonymous);
            this.grbUser.Location = new System.Drawing.Point(14, 61);
            this.grbUser.Name = "grbUser";
            this.grbUser.Size = new System.Drawing.Size(618, 97);
            this.grbUser.TabIndex = 4;
            this.grbUser.TabStop = false;
            this.grbUser.Text = "grbUser";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(556, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRefer
            // 
            this.btnRefer.Location = new System.Drawing.Point(552, 31);
            this.btnRefer.Name = "btnRefer";
            this.btnRefer.Size = new System.Drawing.Size(75, 23);
            this.btnRefer.TabIndex = 3;
            this.btnRefer.Text = "btnRefer";
            this.btnRefer.UseVisualStyleBackColor = true;
            this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(475, 194);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtRootFolder
            // 
            this.txtRootFolder.Location = new System.Drawing.Point(109, 34);
            this.txtRootFolder.MaxLength = 255;
            this.txtRootFolder.Name = "txtRootFolder";
            this.txtRootFolder.Size = new System.Drawing.Size(437, 19);
            this.txtRootFolder.TabIndex = 2;
            // 
            // lblPortNo
            // 
            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPortNo.Location = new System.Drawing.Point(12, 12);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(52, 12);
            this.lblPortNo.TabIndex = 8;
            this.lblPortNo.Text = "lblPortNo";
            // 
            // lblRootFolder
            // 
            this.lblRootFolder.AutoSize = true;
            this.lblRootFolder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRootFolder.Location = new System.Drawing.Point(12, 39);
            this.lblRootFolder.Name = "lblRootFolder";
            this.lblRootFolder.Size = new System.Drawing.Size(73, 12);
            this.lblRootFolder.TabIndex = 11;
            this.lblRootFolder.Text = "lblRootFolder";
            // 
            // txtPortNo
            // 
            this.txtPortNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPortNo.Location = new System.Drawing.Point(109, 9);
            this.txtPortNo.MaxLength = 5;
            this.txtPortNo.MaxValue = 65535;
            this.txtPortNo.MinValue = null;
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(54, 19);
            this.txtPortNo.TabIndex = 1;
            this.txtPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmFTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 226);
            this.Controls.Add(this.txtPortNo);
            this.Controls.Add(this.chkPassive);
            this.Controls.Add(this.chkProxy);
            this.Controls.Add(this.grbUser);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRefer);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtRootFolder);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.lblRootFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFTP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmFTP";
            this.Load += new System.EventHandler(this.frmFTP_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFTP_FormClosing);
            this.grbUser.ResumeLayout(false);
            this.grbUser.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chkPassive;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.CheckBox chkAnonymous;
        private System.Windows.Forms.CheckBox chkProxy;
        private System.Windows.Forms.GroupBox grbUser;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRefer;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtRootFolder;
        private System.Windows.Forms.Label lblPortNo;
        private System.Windows.Forms.Label lblRootFolder;
        /// <summary>
        /// Numeric box whose IntValue is read by CheckError; MaxLength 5 and MaxValue 65535 match
        /// the accepted port range.
        /// </summary>
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtPortNo;
        /// <summary>
        /// A single dialog instance is reused for every Refer click.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        #endregion
    }
}
