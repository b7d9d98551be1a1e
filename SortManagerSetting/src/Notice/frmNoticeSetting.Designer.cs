namespace SortManagerSetting.Notice
{
    partial class frmNoticeSetting
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNoticeSetting));
            this.grbActionSetting = new System.Windows.Forms.GroupBox();
            this.btnNoticeDelete = new System.Windows.Forms.Button();
            this.btnNoticeUpdate = new System.Windows.Forms.Button();
            this.btnNoticeAdd = new System.Windows.Forms.Button();
            this.lstNoticeList = new System.Windows.Forms.DataGridView();
            this.NoticeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkNoticeFunction = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSmtpAddress = new System.Windows.Forms.Label();
            this.txtSmtpAddress = new System.Windows.Forms.TextBox();
            this.txtSmtpPortNo = new System.Windows.Forms.TextBox();
            this.lblSmtpPortNo = new System.Windows.Forms.Label();
            this.lblSmtpTimeout = new System.Windows.Forms.Label();
            this.txtSmtpTimeout = new System.Windows.Forms.TextBox();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.lblSmtpAccountName = new System.Windows.Forms.Label();
            this.lblSmtpAccountPassword = new System.Windows.Forms.Label();
            this.txtSmtpAccountName = new System.Windows.Forms.TextBox();
            this.txtSmtpAccountPassword = new System.Windows.Forms.TextBox();
            this.chkMailFunction = new System.Windows.Forms.CheckBox();
            this.grbSmtpSetting = new System.Windows.Forms.GroupBox();
            this.chkSmtpAccount = new System.Windows.Forms.CheckBox();
            this.grbSmtpAuth = new System.Windows.Forms.GroupBox();
            this.txtSmtpFrom = new System.Windows.Forms.TextBox();
            this.lblSmtpFrom = new System.Windows.Forms.Label();
            this.grbActionSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstNoticeList)).BeginInit();
            this.grbSmtpSetting.SuspendLayout();
            this.grbSmtpAuth.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbActionSetting
            // 
            this.grbActionSetting.Controls.Add(this.btnNoticeDelete);
            this.grbActionSetting.Controls.Add(this.btnNoticeUpdate);
            this.grbActionSetting.Controls.Add(this.btnNoticeAdd);
            this.grbActionSetting.Controls.Add(this.lstNoticeList);
            this.grbActionSetting.Location = new System.Drawing.Point(12, 34);
            this.grbActionSetting.Name = "grbActionSetting";
            this.grbActionSetting.Size = new System.Drawing.Size(620, 205);
            this.grbActionSetting.TabIndex = 1;
            this.grbActionSetting.TabStop = false;
            this.grbActionSetting.Text = "通知機能を使用する仕分け先一覧";
            // 
            // btnNoticeDelete
            // 
            this.btnNoticeDelete.Location = new System.Drawing.Point(178, 176);
            this.btnNoticeDelete.Name = "btnNoticeDelete";
            this.btnNoticeDelete.Size = new System.Drawing.Size(80, 23);
            this.btnNoticeDelete.TabIndex = 4;
            this.btnNoticeDelete.Text = "削除";
            this.btnNoticeDelete.UseVisualStyleBackColor = true;
            this.btnNoticeDelete.Click += new System.EventHandler(this.btnNoticeDelete_Click);
            // 
            // btnNoticeUpdate
            // 
            this.btnNoticeUpdate.Location = new System.Drawing.Point(92, 176);
            this.btnNoticeUpdate.Name = "btnNoticeUpdate";
            this.btnNoticeUpdate.Size = new System.Drawing.Size(80, 23);
            this.btnNoticeUpdate.TabIndex = 3;
            this.btnNoticeUpdate.Text = "編集";
            this.btnNoticeUpdate.UseVisualStyleBackColor = true;
            this.btnNoticeUpdate.Click += new System.EventHandler(this.btnNoticeUpdate_Click);
            // 
            // btnNoticeAdd
            // 
            this.btnNoticeAdd.Location = new System.Drawing.Point(6, 177);
            this.btnNoticeAdd.Name = "btnNoticeAdd";
            this.btnNoticeAdd.Size = new System.Drawing.Size(80, 23);
            this.btnNoticeAdd.TabIndex = 2;
            this.btnNoticeAdd.Text = "新規登録";
            this.btnNoticeAdd.UseVisualStyleBackColor = true;
            this.btnNoticeAdd.Click += new System.EventHandler(this.btnNoticeAdd_Click);
            // 
            // lstNoticeList
            // 
            this.lstNoticeList.AllowUserToAddRows = false;
            this.lstNoticeList.AllowUserToResizeRows = false;
            this.lstNoticeList.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstNoticeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstNoticeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NoticeName,
            this.GroupName});
            this.lstNoticeList.Location = new System.Drawing.Point(6, 18);
            this.lstNoticeList.MultiSelect = false;
            this.lstNoticeList.Name = "lstNoticeList";
            this.lstNoticeList.ReadOnly = true;
            this.lstNoticeList.RowHeadersVisible = false;
            this.lstNoticeList.RowTemplate.Height = 21;
            this.lstNoticeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstNoticeList.Size = new System.Drawing.Size(607, 153);
            this.lstNoticeList.StandardTab = true;
            this.lstNoticeList.TabIndex = 1;
            this.lstNoticeList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstNoticeList_CellDoubleClick);
            // 
            // NoticeName
            // 
            this.NoticeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.NoticeName.HeaderText = "新着通知設定名称";
            this.NoticeName.MinimumWidth = 302;
            this.NoticeName.Name = "NoticeName";
            this.NoticeName.ReadOnly = true;
            this.NoticeName.Width = 302;
            // 
            // GroupName
            // 
            this.GroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.GroupName.HeaderText = "通知グループ名";
            this.GroupName.MinimumWidth = 302;
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.Width = 302;
            // 
            // chkNoticeFunction
            // 
            this.chkNoticeFunction.AutoSize = true;
            this.chkNoticeFunction.Location = new System.Drawing.Point(12, 12);
            this.chkNoticeFunction.Name = "chkNoticeFunction";
            this.chkNoticeFunction.Size = new System.Drawing.Size(133, 16);
            this.chkNoticeFunction.TabIndex = 0;
            this.chkNoticeFunction.Text = "通知機能を有効にする";
            this.chkNoticeFunction.UseVisualStyleBackColor = true;
            this.chkNoticeFunction.CheckedChanged += new System.EventHandler(this.chkNoticeFunction_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 441);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 441);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSmtpAddress
            // 
            this.lblSmtpAddress.AutoSize = true;
            this.lblSmtpAddress.Location = new System.Drawing.Point(6, 21);
            this.lblSmtpAddress.Name = "lblSmtpAddress";
            this.lblSmtpAddress.Size = new System.Drawing.Size(87, 12);
            this.lblSmtpAddress.TabIndex = 8;
            this.lblSmtpAddress.Text = "サーバーアドレス：";
            // 
            // txtSmtpAddress
            // 
            this.txtSmtpAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpAddress.Location = new System.Drawing.Point(123, 18);
            this.txtSmtpAddress.MaxLength = 255;
            this.txtSmtpAddress.Name = "txtSmtpAddress";
            this.txtSmtpAddress.Size = new System.Drawing.Size(318, 19);
            this.txtSmtpAddress.TabIndex = 1;
            // 
            // txtSmtpPortNo
            // 
            this.txtSmtpPortNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtSmtpPortNo.Location = new System.Drawing.Point(544, 18);
            this.txtSmtpPortNo.MaxLength = 5;
            this.txtSmtpPortNo.Name = "txtSmtpPortNo";
            this.txtSmtpPortNo.Size = new System.Drawing.Size(46, 19);
            this.txtSmtpPortNo.TabIndex = 2;
            this.txtSmtpPortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSmtpPortNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSmtpPortNo_KeyPress);
            // 
            // lblSmtpPortNo
            // 
            this.lblSmtpPortNo.AutoSize = true;
            this.lblSmtpPortNo.Location = new System.Drawing.Point(450, 21);
            this.lblSmtpPortNo.Name = "lblSmtpPortNo";
            this.lblSmtpPortNo.Size = new System.Drawing.Size(63, 12);
            this.lblSmtpPortNo.TabIndex = 8;
            this.lblSmtpPortNo.Text = "ポート番号：";
            // 
            // lblSmtpTimeout
            // 
            this.lblSmtpTimeout.AutoSize = true;
            this.lblSmtpTimeout.Location = new System.Drawing.Point(450, 49);
            this.lblSmtpTimeout.Name = "lblSmtpTimeout";
            this.lblSmtpTimeout.Size = new System.Drawing.Size(88, 12);
            this.lblSmtpTimeout.TabIndex = 8;
            this.lblSmtpTimeout.Text = "接続タイムアウト：";
            // 
            // txtSmtpTimeout
            // 
            this.txtSmtpTimeout.Location = new System.Drawing.Point(544, 46);
            this.txtSmtpTimeout.MaxLength = 3;
            this.txtSmtpTimeout.Name = "txtSmtpTimeout";
            this.txtSmtpTimeout.Size = new System.Drawing.Size(46, 19);
            this.txtSmtpTimeout.TabIndex = 4;
            this.txtSmtpTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSmtpTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSmtpTimeout_KeyPress);
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(597, 49);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(17, 12);
            this.lblSeconds.TabIndex = 8;
            this.lblSeconds.Text = "秒";
            // 
            // lblSmtpAccountName
            // 
            this.lblSmtpAccountName.AutoSize = true;
            this.lblSmtpAccountName.Location = new System.Drawing.Point(6, 21);
            this.lblSmtpAccountName.Name = "lblSmtpAccountName";
            this.lblSmtpAccountName.Size = new System.Drawing.Size(53, 12);
            this.lblSmtpAccountName.TabIndex = 8;
            this.lblSmtpAccountName.Text = "ユーザ名：";
            // 
            // lblSmtpAccountPassword
            // 
            this.lblSmtpAccountPassword.AutoSize = true;
            this.lblSmtpAccountPassword.Location = new System.Drawing.Point(6, 43);
            this.lblSmtpAccountPassword.Name = "lblSmtpAccountPassword";
            this.lblSmtpAccountPassword.Size = new System.Drawing.Size(58, 12);
            this.lblSmtpAccountPassword.TabIndex = 8;
            this.lblSmtpAccountPassword.Text = "パスワード：";
            // 
            // txtSmtpAccountName
            // 
            this.txtSmtpAccountName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpAccountName.Location = new System.Drawing.Point(115, 14);
            this.txtSmtpAccountName.MaxLength = 255;
            this.txtSmtpAccountName.Name = "txtSmtpAccountName";
            this.txtSmtpAccountName.Size = new System.Drawing.Size(312, 19);
            this.txtSmtpAccountName.TabIndex = 1;
            // 
            // txtSmtpAccountPassword
            // 
            this.txtSmtpAccountPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpAccountPassword.Location = new System.Drawing.Point(115, 39);
            this.txtSmtpAccountPassword.MaxLength = 255;
            this.txtSmtpAccountPassword.Name = "txtSmtpAccountPassword";
            this.txtSmtpAccountPassword.Size = new System.Drawing.Size(312, 19);
            this.txtSmtpAccountPassword.TabIndex = 2;
            this.txtSmtpAccountPassword.UseSystemPasswordChar = true;
            // 
            // chkMailFunction
            // 
            this.chkMailFunction.AutoSize = true;
            this.chkMailFunction.Location = new System.Drawing.Point(12, 252);
            this.chkMailFunction.Name = "chkMailFunction";
            this.chkMailFunction.Size = new System.Drawing.Size(161, 16);
            this.chkMailFunction.TabIndex = 2;
            this.chkMailFunction.Text = "メール送信機能を有効にする";
            this.chkMailFunction.UseVisualStyleBackColor = true;
            this.chkMailFunction.CheckedChanged += new System.EventHandler(this.chkMailFunction_CheckedChanged);
            // 
            // grbSmtpSetting
            // 
            this.grbSmtpSetting.Controls.Add(this.chkSmtpAccount);
            this.grbSmtpSetting.Controls.Add(this.grbSmtpAuth);
            this.grbSmtpSetting.Controls.Add(this.txtSmtpFrom);
            this.grbSmtpSetting.Controls.Add(this.lblSmtpFrom);
            this.grbSmtpSetting.Controls.Add(this.txtSmtpTimeout);
            this.grbSmtpSetting.Controls.Add(this.txtSmtpPortNo);
            this.grbSmtpSetting.Controls.Add(this.txtSmtpAddress);
            this.grbSmtpSetting.Controls.Add(this.lblSeconds);
            this.grbSmtpSetting.Controls.Add(this.lblSmtpTimeout);
            this.grbSmtpSetting.Controls.Add(this.lblSmtpPortNo);
            this.grbSmtpSetting.Controls.Add(this.lblSmtpAddress);
            this.grbSmtpSetting.Location = new System.Drawing.Point(12, 274);
            this.grbSmtpSetting.Name = "grbSmtpSetting";
            this.grbSmtpSetting.Size = new System.Drawing.Size(620, 161);
            this.grbSmtpSetting.TabIndex = 3;
            this.grbSmtpSetting.TabStop = false;
            this.grbSmtpSetting.Text = "メールサーバー（SMTP）設定";
            // 
            // chkSmtpAccount
            // 
            this.chkSmtpAccount.AutoSize = true;
            this.chkSmtpAccount.Location = new System.Drawing.Point(6, 71);
            this.chkSmtpAccount.Name = "chkSmtpAccount";
            this.chkSmtpAccount.Size = new System.Drawing.Size(163, 16);
            this.chkSmtpAccount.TabIndex = 5;
            this.chkSmtpAccount.Text = "接続するアカウントを指定する";
            this.chkSmtpAccount.UseVisualStyleBackColor = true;
            this.chkSmtpAccount.Click += new System.EventHandler(this.chkSmtpAccount_CheckedChanged);
            // 
            // grbSmtpAuth
            // 
            this.grbSmtpAuth.Controls.Add(this.txtSmtpAccountPassword);
            this.grbSmtpAuth.Controls.Add(this.txtSmtpAccountName);
            this.grbSmtpAuth.Controls.Add(this.lblSmtpAccountPassword);
            this.grbSmtpAuth.Controls.Add(this.lblSmtpAccountName);
            this.grbSmtpAuth.Enabled = false;
            this.grbSmtpAuth.Location = new System.Drawing.Point(8, 93);
            this.grbSmtpAuth.Name = "grbSmtpAuth";
            this.grbSmtpAuth.Size = new System.Drawing.Size(433, 68);
            this.grbSmtpAuth.TabIndex = 6;
            this.grbSmtpAuth.TabStop = false;
            this.grbSmtpAuth.Text = "ユーザー設定";
            // 
            // txtSmtpFrom
            // 
            this.txtSmtpFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSmtpFrom.Location = new System.Drawing.Point(123, 46);
            this.txtSmtpFrom.MaxLength = 255;
            this.txtSmtpFrom.Name = "txtSmtpFrom";
            this.txtSmtpFrom.Size = new System.Drawing.Size(318, 19);
            this.txtSmtpFrom.TabIndex = 3;
            // 
            // lblSmtpFrom
            // 
            this.lblSmtpFrom.AutoSize = true;
            this.lblSmtpFrom.Location = new System.Drawing.Point(6, 49);
            this.lblSmtpFrom.Name = "lblSmtpFrom";
            this.lblSmtpFrom.Size = new System.Drawing.Size(111, 12);
            this.lblSmtpFrom.TabIndex = 8;
            this.lblSmtpFrom.Text = "送信元メールアドレス：";
            // 
            // frmNoticeSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 479);
            this.Controls.Add(this.chkMailFunction);
            this.Controls.Add(this.grbSmtpSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbActionSetting);
            this.Controls.Add(this.chkNoticeFunction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新着通知先一覧画面";
            this.grbActionSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstNoticeList)).EndInit();
            this.grbSmtpSetting.ResumeLayout(false);
            this.grbSmtpSetting.PerformLayout();
            this.grbSmtpAuth.ResumeLayout(false);
            this.grbSmtpAuth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbActionSetting;
        private System.Windows.Forms.Button btnNoticeDelete;
        private System.Windows.Forms.Button btnNoticeUpdate;
        private System.Windows.Forms.Button btnNoticeAdd;
        private System.Windows.Forms.DataGridView lstNoticeList;
        private System.Windows.Forms.CheckBox chkNoticeFunction;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblSmtpAddress;
        private System.Windows.Forms.TextBox txtSmtpAddress;
        private System.Windows.Forms.TextBox txtSmtpPortNo;
        private System.Windows.Forms.Label lblSmtpPortNo;
        private System.Windows.Forms.Label lblSmtpTimeout;
        private System.Windows.Forms.TextBox txtSmtpTimeout;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Label lblSmtpAccountName;
        private System.Windows.Forms.Label lblSmtpAccountPassword;
        private System.Windows.Forms.TextBox txtSmtpAccountName;
        private System.Windows.Forms.TextBox txtSmtpAccountPassword;
        private System.Windows.Forms.TextBox txtSmtpFrom;
        private System.Windows.Forms.Label lblSmtpFrom;
        private System.Windows.Forms.GroupBox grbSmtpSetting;
        private System.Windows.Forms.GroupBox grbSmtpAuth;
        private System.Windows.Forms.CheckBox chkMailFunction;
        private System.Windows.Forms.CheckBox chkSmtpAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoticeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
    }
}
