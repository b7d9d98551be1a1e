namespace SortManagerSetting.Log
{
    partial class frmBackupSetting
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackupSetting));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbBackupSetting = new System.Windows.Forms.GroupBox();
            this.grbBackFileSelect = new System.Windows.Forms.GroupBox();
            this.rdbAfter = new System.Windows.Forms.RadioButton();
            this.rdbOriginal = new System.Windows.Forms.RadioButton();
            this.grbProtocolSetting = new System.Windows.Forms.GroupBox();
            this.rdbLocal = new System.Windows.Forms.RadioButton();
            this.grbServerSettting = new System.Windows.Forms.GroupBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.txtSite = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblSite = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.rdbSmb = new System.Windows.Forms.RadioButton();
            this.btnBackup = new System.Windows.Forms.Button();
            this.lblBackup = new System.Windows.Forms.Label();
            this.txtBackup = new System.Windows.Forms.TextBox();
            this.chkBackupFunction = new System.Windows.Forms.CheckBox();
            this.grbError = new System.Windows.Forms.GroupBox();
            this.lblErrorExplain = new System.Windows.Forms.Label();
            this.btnError = new System.Windows.Forms.Button();
            this.txtError = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.grbBackupSetting.SuspendLayout();
            this.grbBackFileSelect.SuspendLayout();
            this.grbProtocolSetting.SuspendLayout();
            this.grbServerSettting.SuspendLayout();
            this.grbError.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 417);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbBackupSetting
            // 
            this.grbBackupSetting.Controls.Add(this.grbBackFileSelect);
            this.grbBackupSetting.Controls.Add(this.grbProtocolSetting);
            this.grbBackupSetting.Location = new System.Drawing.Point(9, 34);
            this.grbBackupSetting.Name = "grbBackupSetting";
            this.grbBackupSetting.Size = new System.Drawing.Size(623, 308);
            this.grbBackupSetting.TabIndex = 1;
            this.grbBackupSetting.TabStop = false;
            this.grbBackupSetting.Text = "バックアップ設定";
            // 
            // grbBackFileSelect
            // 
            this.grbBackFileSelect.Controls.Add(this.rdbAfter);
            this.grbBackFileSelect.Controls.Add(this.rdbOriginal);
            this.grbBackFileSelect.Location = new System.Drawing.Point(8, 18);
            this.grbBackFileSelect.Name = "grbBackFileSelect";
            this.grbBackFileSelect.Size = new System.Drawing.Size(609, 66);
            this.grbBackFileSelect.TabIndex = 1;
            this.grbBackFileSelect.TabStop = false;
            this.grbBackFileSelect.Text = "バックアップするファイルの選択";
            // 
            // rdbAfter
            // 
            this.rdbAfter.AutoSize = true;
            this.rdbAfter.Location = new System.Drawing.Point(6, 40);
            this.rdbAfter.Name = "rdbAfter";
            this.rdbAfter.Size = new System.Drawing.Size(440, 16);
            this.rdbAfter.TabIndex = 2;
            this.rdbAfter.TabStop = true;
            this.rdbAfter.Text = "仕分け処理後のファイル（仕分け先フォルダに格納されたファイルのコピー）をバックアップする";
            this.rdbAfter.UseVisualStyleBackColor = true;
            // 
            // rdbOriginal
            // 
            this.rdbOriginal.AutoSize = true;
            this.rdbOriginal.Location = new System.Drawing.Point(7, 18);
            this.rdbOriginal.Name = "rdbOriginal";
            this.rdbOriginal.Size = new System.Drawing.Size(381, 16);
            this.rdbOriginal.TabIndex = 1;
            this.rdbOriginal.TabStop = true;
            this.rdbOriginal.Text = "仕分け処理前のファイル（監視フォルダに格納されたファイル）をバックアップする";
            this.rdbOriginal.UseVisualStyleBackColor = true;
            // 
            // grbProtocolSetting
            // 
            this.grbProtocolSetting.Controls.Add(this.rdbLocal);
            this.grbProtocolSetting.Controls.Add(this.grbServerSettting);
            this.grbProtocolSetting.Controls.Add(this.rdbSmb);
            this.grbProtocolSetting.Controls.Add(this.btnBackup);
            this.grbProtocolSetting.Controls.Add(this.lblBackup);
            this.grbProtocolSetting.Controls.Add(this.txtBackup);
            this.grbProtocolSetting.Location = new System.Drawing.Point(8, 90);
            this.grbProtocolSetting.Name = "grbProtocolSetting";
            this.grbProtocolSetting.Size = new System.Drawing.Size(609, 209);
            this.grbProtocolSetting.TabIndex = 2;
            this.grbProtocolSetting.TabStop = false;
            this.grbProtocolSetting.Text = "バックアップ先の指定";
            // 
            // rdbLocal
            // 
            this.rdbLocal.AutoSize = true;
            this.rdbLocal.Location = new System.Drawing.Point(6, 18);
            this.rdbLocal.Name = "rdbLocal";
            this.rdbLocal.Size = new System.Drawing.Size(156, 16);
            this.rdbLocal.TabIndex = 1;
            this.rdbLocal.Text = "ローカルファオルダを利用する";
            this.rdbLocal.UseVisualStyleBackColor = true;
            this.rdbLocal.CheckedChanged += new System.EventHandler(this.rdbLocal_CheckedChanged);
            // 
            // grbServerSettting
            // 
            this.grbServerSettting.Controls.Add(this.btnTest);
            this.grbServerSettting.Controls.Add(this.txtPass);
            this.grbServerSettting.Controls.Add(this.txtUser);
            this.grbServerSettting.Controls.Add(this.lblPass);
            this.grbServerSettting.Controls.Add(this.txtSite);
            this.grbServerSettting.Controls.Add(this.lblUser);
            this.grbServerSettting.Controls.Add(this.lblSite);
            this.grbServerSettting.Controls.Add(this.txtAddress);
            this.grbServerSettting.Controls.Add(this.lblAddress);
            this.grbServerSettting.Location = new System.Drawing.Point(26, 84);
            this.grbServerSettting.Name = "grbServerSettting";
            this.grbServerSettting.Size = new System.Drawing.Size(576, 116);
            this.grbServerSettting.TabIndex = 5;
            this.grbServerSettting.TabStop = false;
            this.grbServerSettting.Text = "ネットワークフォルダ接続情報";
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(490, 86);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 24);
            this.btnTest.TabIndex = 5;
            this.btnTest.Text = "接続テスト(T)";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // txtPass
            // 
            this.txtPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPass.Location = new System.Drawing.Point(77, 92);
            this.txtPass.MaxLength = 256;
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(196, 19);
            this.txtPass.TabIndex = 4;
            this.txtPass.UseSystemPasswordChar = true;
            // 
            // txtUser
            // 
            this.txtUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtUser.Location = new System.Drawing.Point(77, 67);
            this.txtUser.MaxLength = 256;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(196, 19);
            this.txtUser.TabIndex = 3;
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPass.Location = new System.Drawing.Point(6, 92);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(58, 12);
            this.lblPass.TabIndex = 5;
            this.lblPass.Text = "パスワード：";
            // 
            // txtSite
            // 
            this.txtSite.Location = new System.Drawing.Point(77, 43);
            this.txtSite.MaxLength = 255;
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(493, 19);
            this.txtSite.TabIndex = 2;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUser.Location = new System.Drawing.Point(6, 69);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(63, 12);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "ユーザー名：";
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSite.Location = new System.Drawing.Point(6, 45);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(64, 12);
            this.lblSite.TabIndex = 7;
            this.lblSite.Text = "ファイルパス：";
            // 
            // txtAddress
            // 
            this.txtAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtAddress.Location = new System.Drawing.Point(77, 18);
            this.txtAddress.MaxLength = 63;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(200, 19);
            this.txtAddress.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddress.Location = new System.Drawing.Point(6, 21);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(50, 12);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Text = "ホスト名：";
            // 
            // rdbSmb
            // 
            this.rdbSmb.AutoSize = true;
            this.rdbSmb.Checked = true;
            this.rdbSmb.Location = new System.Drawing.Point(6, 62);
            this.rdbSmb.Name = "rdbSmb";
            this.rdbSmb.Size = new System.Drawing.Size(162, 16);
            this.rdbSmb.TabIndex = 4;
            this.rdbSmb.TabStop = true;
            this.rdbSmb.Text = "ネットワークフォルダを利用する";
            this.rdbSmb.UseVisualStyleBackColor = true;
            this.rdbSmb.CheckedChanged += new System.EventHandler(this.rdbSmb_CheckedChanged);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(528, 34);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(75, 24);
            this.btnBackup.TabIndex = 3;
            this.btnBackup.Text = "参照(B)";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // lblBackup
            // 
            this.lblBackup.AutoSize = true;
            this.lblBackup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBackup.Location = new System.Drawing.Point(24, 40);
            this.lblBackup.Name = "lblBackup";
            this.lblBackup.Size = new System.Drawing.Size(73, 12);
            this.lblBackup.TabIndex = 8;
            this.lblBackup.Text = "バックアップ先：";
            // 
            // txtBackup
            // 
            this.txtBackup.Location = new System.Drawing.Point(103, 37);
            this.txtBackup.Name = "txtBackup";
            this.txtBackup.ReadOnly = true;
            this.txtBackup.Size = new System.Drawing.Size(419, 19);
            this.txtBackup.TabIndex = 2;
            this.txtBackup.TabStop = false;
            // 
            // chkBackupFunction
            // 
            this.chkBackupFunction.AutoSize = true;
            this.chkBackupFunction.Location = new System.Drawing.Point(9, 12);
            this.chkBackupFunction.Name = "chkBackupFunction";
            this.chkBackupFunction.Size = new System.Drawing.Size(188, 16);
            this.chkBackupFunction.TabIndex = 0;
            this.chkBackupFunction.Text = "仕分けファイルのバックアップを行う。";
            this.chkBackupFunction.UseVisualStyleBackColor = true;
            this.chkBackupFunction.CheckedChanged += new System.EventHandler(this.chkBackupFunction_CheckedChanged);
            // 
            // grbError
            // 
            this.grbError.Controls.Add(this.lblErrorExplain);
            this.grbError.Controls.Add(this.btnError);
            this.grbError.Controls.Add(this.txtError);
            this.grbError.Controls.Add(this.lblError);
            this.grbError.Location = new System.Drawing.Point(9, 348);
            this.grbError.Name = "grbError";
            this.grbError.Size = new System.Drawing.Size(623, 63);
            this.grbError.TabIndex = 2;
            this.grbError.TabStop = false;
            this.grbError.Text = "エラー設定";
            // 
            // lblErrorExplain
            // 
            this.lblErrorExplain.AutoSize = true;
            this.lblErrorExplain.ForeColor = System.Drawing.Color.Blue;
            this.lblErrorExplain.Location = new System.Drawing.Point(13, 15);
            this.lblErrorExplain.Name = "lblErrorExplain";
            this.lblErrorExplain.Size = new System.Drawing.Size(395, 12);
            this.lblErrorExplain.TabIndex = 11;
            this.lblErrorExplain.Text = "●仕分けに失敗した時、「エラーフォルダ」に設定したフォルダにファイルが移動します。";
            // 
            // btnError
            // 
            this.btnError.Location = new System.Drawing.Point(536, 32);
            this.btnError.Name = "btnError";
            this.btnError.Size = new System.Drawing.Size(75, 24);
            this.btnError.TabIndex = 10;
            this.btnError.Text = "参照(W)";
            this.btnError.UseVisualStyleBackColor = true;
            this.btnError.Click += new System.EventHandler(this.btnError_Click);
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(91, 35);
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.Size = new System.Drawing.Size(439, 19);
            this.txtError.TabIndex = 9;
            this.txtError.TabStop = false;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblError.Location = new System.Drawing.Point(12, 38);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(73, 12);
            this.lblError.TabIndex = 8;
            this.lblError.Text = "エラーフォルダ：";
            // 
            // frmBackupSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 451);
            this.Controls.Add(this.grbError);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkBackupFunction);
            this.Controls.Add(this.grbBackupSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackupSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バックアップ設定";
            this.Load += new System.EventHandler(this.frmBackupSetting_Load);
            this.grbBackupSetting.ResumeLayout(false);
            this.grbBackFileSelect.ResumeLayout(false);
            this.grbBackFileSelect.PerformLayout();
            this.grbProtocolSetting.ResumeLayout(false);
            this.grbProtocolSetting.PerformLayout();
            this.grbServerSettting.ResumeLayout(false);
            this.grbServerSettting.PerformLayout();
            this.grbError.ResumeLayout(false);
            this.grbError.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grbBackupSetting;
        private System.Windows.Forms.CheckBox chkBackupFunction;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.TextBox txtBackup;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.GroupBox grbError;
        private System.Windows.Forms.Button btnError;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblErrorExplain;
        private System.Windows.Forms.RadioButton rdbAfter;
        private System.Windows.Forms.RadioButton rdbOriginal;
        private System.Windows.Forms.GroupBox grbProtocolSetting;
        private System.Windows.Forms.RadioButton rdbLocal;
        private System.Windows.Forms.GroupBox grbServerSettting;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtSite;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.RadioButton rdbSmb;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.GroupBox grbBackFileSelect;
    }
}
