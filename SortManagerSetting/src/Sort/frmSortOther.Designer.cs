namespace SortManagerSetting.Sort
{
    partial class frmSortOther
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSortOther));
            this.grbFaxSortSetting = new System.Windows.Forms.GroupBox();
            this.lblDisplayNotice = new System.Windows.Forms.Label();
            this.grbReNameSetting = new System.Windows.Forms.GroupBox();
            this.cmbFolderReName = new System.Windows.Forms.ComboBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.cmbFileReName = new System.Windows.Forms.ComboBox();
            this.chkFolderReName = new System.Windows.Forms.CheckBox();
            this.chkFileReName = new System.Windows.Forms.CheckBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.cmbSortName = new System.Windows.Forms.ComboBox();
            this.lblSortName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbCheckFolder = new System.Windows.Forms.GroupBox();
            this.grbSMBSetting = new System.Windows.Forms.GroupBox();
            this.btnTestConnect = new System.Windows.Forms.Button();
            this.lblSMBNotify = new System.Windows.Forms.Label();
            this.txtSMBPass = new System.Windows.Forms.TextBox();
            this.lblSMBPass = new System.Windows.Forms.Label();
            this.txtSMBUser = new System.Windows.Forms.TextBox();
            this.lblSMBUser = new System.Windows.Forms.Label();
            this.txtCheckInterval = new System.Windows.Forms.TextBox();
            this.chkInterval = new System.Windows.Forms.CheckBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.btnCheckFolder = new System.Windows.Forms.Button();
            this.txtCheckFolder = new System.Windows.Forms.TextBox();
            this.lblCheckFolder = new System.Windows.Forms.Label();
            this.grbFaxSortSetting.SuspendLayout();
            this.grbReNameSetting.SuspendLayout();
            this.grbCheckFolder.SuspendLayout();
            this.grbSMBSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbFaxSortSetting
            // 
            this.grbFaxSortSetting.Controls.Add(this.lblDisplayNotice);
            this.grbFaxSortSetting.Controls.Add(this.grbReNameSetting);
            this.grbFaxSortSetting.Controls.Add(this.lblNotice);
            this.grbFaxSortSetting.Controls.Add(this.cmbSortName);
            this.grbFaxSortSetting.Controls.Add(this.lblSortName);
            this.grbFaxSortSetting.Location = new System.Drawing.Point(12, 192);
            this.grbFaxSortSetting.Name = "grbFaxSortSetting";
            this.grbFaxSortSetting.Size = new System.Drawing.Size(620, 212);
            this.grbFaxSortSetting.TabIndex = 1;
            this.grbFaxSortSetting.TabStop = false;
            this.grbFaxSortSetting.Text = "仕分け設定";
            // 
            // lblDisplayNotice
            // 
            this.lblDisplayNotice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDisplayNotice.Location = new System.Drawing.Point(91, 48);
            this.lblDisplayNotice.Name = "lblDisplayNotice";
            this.lblDisplayNotice.Size = new System.Drawing.Size(501, 12);
            this.lblDisplayNotice.TabIndex = 2;
            // 
            // grbReNameSetting
            // 
            this.grbReNameSetting.Controls.Add(this.cmbFolderReName);
            this.grbReNameSetting.Controls.Add(this.lblFolder);
            this.grbReNameSetting.Controls.Add(this.lblFile);
            this.grbReNameSetting.Controls.Add(this.cmbFileReName);
            this.grbReNameSetting.Controls.Add(this.chkFolderReName);
            this.grbReNameSetting.Controls.Add(this.chkFileReName);
            this.grbReNameSetting.Location = new System.Drawing.Point(8, 71);
            this.grbReNameSetting.Name = "grbReNameSetting";
            this.grbReNameSetting.Size = new System.Drawing.Size(606, 133);
            this.grbReNameSetting.TabIndex = 3;
            this.grbReNameSetting.TabStop = false;
            this.grbReNameSetting.Text = "リネーム設定";
            // 
            // cmbFolderReName
            // 
            this.cmbFolderReName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFolderReName.Location = new System.Drawing.Point(145, 103);
            this.cmbFolderReName.Name = "cmbFolderReName";
            this.cmbFolderReName.Size = new System.Drawing.Size(391, 20);
            this.cmbFolderReName.TabIndex = 4;
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFolder.Location = new System.Drawing.Point(17, 106);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(123, 12);
            this.lblFolder.TabIndex = 15;
            this.lblFolder.Text = "フォルダのリネームルール：";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFile.Location = new System.Drawing.Point(17, 44);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(122, 12);
            this.lblFile.TabIndex = 13;
            this.lblFile.Text = "ファイルのリネームルール：";
            // 
            // cmbFileReName
            // 
            this.cmbFileReName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileReName.Location = new System.Drawing.Point(145, 41);
            this.cmbFileReName.Name = "cmbFileReName";
            this.cmbFileReName.Size = new System.Drawing.Size(391, 20);
            this.cmbFileReName.TabIndex = 2;
            // 
            // chkFolderReName
            // 
            this.chkFolderReName.AutoSize = true;
            this.chkFolderReName.Location = new System.Drawing.Point(6, 81);
            this.chkFolderReName.Name = "chkFolderReName";
            this.chkFolderReName.Size = new System.Drawing.Size(357, 16);
            this.chkFolderReName.TabIndex = 3;
            this.chkFolderReName.Text = "『仕分け先名称』で選択した仕分け先フォルダの下にフォルダを作成する";
            this.chkFolderReName.UseVisualStyleBackColor = true;
            this.chkFolderReName.CheckedChanged += new System.EventHandler(this.chkFolderReName_CheckedChanged);
            // 
            // chkFileReName
            // 
            this.chkFileReName.AutoSize = true;
            this.chkFileReName.Location = new System.Drawing.Point(6, 18);
            this.chkFileReName.Name = "chkFileReName";
            this.chkFileReName.Size = new System.Drawing.Size(133, 16);
            this.chkFileReName.TabIndex = 1;
            this.chkFileReName.Text = "ファイルのリネームを行う";
            this.chkFileReName.UseVisualStyleBackColor = true;
            this.chkFileReName.CheckedChanged += new System.EventHandler(this.chkFileReName_CheckedChanged);
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNotice.Location = new System.Drawing.Point(6, 48);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(71, 12);
            this.lblNotice.TabIndex = 33;
            this.lblNotice.Text = "通知先名称：";
            // 
            // cmbSortName
            // 
            this.cmbSortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortName.Location = new System.Drawing.Point(93, 18);
            this.cmbSortName.Name = "cmbSortName";
            this.cmbSortName.Size = new System.Drawing.Size(388, 20);
            this.cmbSortName.TabIndex = 1;
            this.cmbSortName.SelectedIndexChanged += new System.EventHandler(this.cmbSortName_SelectedIndexChanged);
            // 
            // lblSortName
            // 
            this.lblSortName.AutoSize = true;
            this.lblSortName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSortName.Location = new System.Drawing.Point(6, 21);
            this.lblSortName.Name = "lblSortName";
            this.lblSortName.Size = new System.Drawing.Size(81, 12);
            this.lblSortName.TabIndex = 33;
            this.lblSortName.Text = "仕分け先名称：";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "登録(R)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbCheckFolder
            // 
            this.grbCheckFolder.Controls.Add(this.grbSMBSetting);
            this.grbCheckFolder.Controls.Add(this.txtCheckInterval);
            this.grbCheckFolder.Controls.Add(this.chkInterval);
            this.grbCheckFolder.Controls.Add(this.lblInterval);
            this.grbCheckFolder.Controls.Add(this.btnCheckFolder);
            this.grbCheckFolder.Controls.Add(this.txtCheckFolder);
            this.grbCheckFolder.Controls.Add(this.lblCheckFolder);
            this.grbCheckFolder.Location = new System.Drawing.Point(12, 12);
            this.grbCheckFolder.Name = "grbCheckFolder";
            this.grbCheckFolder.Size = new System.Drawing.Size(620, 174);
            this.grbCheckFolder.TabIndex = 0;
            this.grbCheckFolder.TabStop = false;
            this.grbCheckFolder.Text = "監視フォルダ設定";
            // 
            // grbSMBSetting
            // 
            this.grbSMBSetting.Controls.Add(this.btnTestConnect);
            this.grbSMBSetting.Controls.Add(this.lblSMBNotify);
            this.grbSMBSetting.Controls.Add(this.txtSMBPass);
            this.grbSMBSetting.Controls.Add(this.lblSMBPass);
            this.grbSMBSetting.Controls.Add(this.txtSMBUser);
            this.grbSMBSetting.Controls.Add(this.lblSMBUser);
            this.grbSMBSetting.Location = new System.Drawing.Point(8, 43);
            this.grbSMBSetting.Name = "grbSMBSetting";
            this.grbSMBSetting.Size = new System.Drawing.Size(584, 99);
            this.grbSMBSetting.TabIndex = 3;
            this.grbSMBSetting.TabStop = false;
            this.grbSMBSetting.Text = "ネットワークフォルダ ユーザー設定";
            // 
            // btnTestConnect
            // 
            this.btnTestConnect.Location = new System.Drawing.Point(488, 39);
            this.btnTestConnect.Name = "btnTestConnect";
            this.btnTestConnect.Size = new System.Drawing.Size(80, 24);
            this.btnTestConnect.TabIndex = 4;
            this.btnTestConnect.Text = "接続テスト(&T)";
            this.btnTestConnect.UseVisualStyleBackColor = true;
            this.btnTestConnect.Click += new System.EventHandler(this.btnTestConnect_Click);
            // 
            // lblSMBNotify
            // 
            this.lblSMBNotify.AutoSize = true;
            this.lblSMBNotify.ForeColor = System.Drawing.Color.Blue;
            this.lblSMBNotify.Location = new System.Drawing.Point(6, 75);
            this.lblSMBNotify.Name = "lblSMBNotify";
            this.lblSMBNotify.Size = new System.Drawing.Size(465, 12);
            this.lblSMBNotify.TabIndex = 5;
            this.lblSMBNotify.Text = "●監視フォルダにネットワークフォルダを指定する場合は、ユーザー名、パスワードを設定してください。";
            // 
            // txtSMBPass
            // 
            this.txtSMBPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSMBPass.Location = new System.Drawing.Point(74, 44);
            this.txtSMBPass.MaxLength = 256;
            this.txtSMBPass.Name = "txtSMBPass";
            this.txtSMBPass.Size = new System.Drawing.Size(399, 19);
            this.txtSMBPass.TabIndex = 3;
            this.txtSMBPass.UseSystemPasswordChar = true;
            // 
            // lblSMBPass
            // 
            this.lblSMBPass.AutoSize = true;
            this.lblSMBPass.Location = new System.Drawing.Point(6, 47);
            this.lblSMBPass.Name = "lblSMBPass";
            this.lblSMBPass.Size = new System.Drawing.Size(58, 12);
            this.lblSMBPass.TabIndex = 2;
            this.lblSMBPass.Text = "パスワード：";
            // 
            // txtSMBUser
            // 
            this.txtSMBUser.Location = new System.Drawing.Point(74, 19);
            this.txtSMBUser.MaxLength = 256;
            this.txtSMBUser.Name = "txtSMBUser";
            this.txtSMBUser.Size = new System.Drawing.Size(399, 19);
            this.txtSMBUser.TabIndex = 1;
            // 
            // lblSMBUser
            // 
            this.lblSMBUser.AutoSize = true;
            this.lblSMBUser.Location = new System.Drawing.Point(6, 22);
            this.lblSMBUser.Name = "lblSMBUser";
            this.lblSMBUser.Size = new System.Drawing.Size(63, 12);
            this.lblSMBUser.TabIndex = 0;
            this.lblSMBUser.Text = "ユーザー名：";
            // 
            // txtCheckInterval
            // 
            this.txtCheckInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCheckInterval.Location = new System.Drawing.Point(264, 146);
            this.txtCheckInterval.MaxLength = 3;
            this.txtCheckInterval.Name = "txtCheckInterval";
            this.txtCheckInterval.Size = new System.Drawing.Size(42, 19);
            this.txtCheckInterval.TabIndex = 6;
            this.txtCheckInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCheckInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCheckInterval_KeyPress);
            // 
            // chkInterval
            // 
            this.chkInterval.AutoSize = true;
            this.chkInterval.Location = new System.Drawing.Point(8, 148);
            this.chkInterval.Name = "chkInterval";
            this.chkInterval.Size = new System.Drawing.Size(129, 16);
            this.chkInterval.TabIndex = 4;
            this.chkInterval.Text = "リアルタイムに監視する";
            this.chkInterval.UseVisualStyleBackColor = true;
            this.chkInterval.CheckedChanged += new System.EventHandler(this.chkInterval_CheckedChanged);
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInterval.Location = new System.Drawing.Point(151, 150);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(107, 12);
            this.lblInterval.TabIndex = 5;
            this.lblInterval.Text = "監視間隔時間（分）：";
            // 
            // btnCheckFolder
            // 
            this.btnCheckFolder.Location = new System.Drawing.Point(517, 15);
            this.btnCheckFolder.Name = "btnCheckFolder";
            this.btnCheckFolder.Size = new System.Drawing.Size(75, 24);
            this.btnCheckFolder.TabIndex = 2;
            this.btnCheckFolder.Text = "参照(B)";
            this.btnCheckFolder.UseVisualStyleBackColor = true;
            this.btnCheckFolder.Click += new System.EventHandler(this.btnCheckFolder_Click);
            // 
            // txtCheckFolder
            // 
            this.txtCheckFolder.Location = new System.Drawing.Point(82, 18);
            this.txtCheckFolder.Name = "txtCheckFolder";
            this.txtCheckFolder.Size = new System.Drawing.Size(429, 19);
            this.txtCheckFolder.TabIndex = 1;
            // 
            // lblCheckFolder
            // 
            this.lblCheckFolder.AutoSize = true;
            this.lblCheckFolder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCheckFolder.Location = new System.Drawing.Point(6, 21);
            this.lblCheckFolder.Name = "lblCheckFolder";
            this.lblCheckFolder.Size = new System.Drawing.Size(70, 12);
            this.lblCheckFolder.TabIndex = 0;
            this.lblCheckFolder.Text = "監視フォルダ：";
            // 
            // frmSortOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 442);
            this.Controls.Add(this.grbCheckFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbFaxSortSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSortOther";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仕分け(その他)設定画面";
            this.Load += new System.EventHandler(this.frmSortFax_Load);
            this.grbFaxSortSetting.ResumeLayout(false);
            this.grbFaxSortSetting.PerformLayout();
            this.grbReNameSetting.ResumeLayout(false);
            this.grbReNameSetting.PerformLayout();
            this.grbCheckFolder.ResumeLayout(false);
            this.grbCheckFolder.PerformLayout();
            this.grbSMBSetting.ResumeLayout(false);
            this.grbSMBSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbFaxSortSetting;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grbCheckFolder;
        private System.Windows.Forms.Button btnCheckFolder;
        private System.Windows.Forms.TextBox txtCheckFolder;
        private System.Windows.Forms.Label lblCheckFolder;
        private System.Windows.Forms.GroupBox grbReNameSetting;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.ComboBox cmbFileReName;
        private System.Windows.Forms.ComboBox cmbSortName;
        private System.Windows.Forms.Label lblSortName;
        private System.Windows.Forms.CheckBox chkFileReName;
        private System.Windows.Forms.CheckBox chkFolderReName;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.ComboBox cmbFolderReName;
        private System.Windows.Forms.CheckBox chkInterval;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.TextBox txtCheckInterval;
        private System.Windows.Forms.Label lblDisplayNotice;
        private System.Windows.Forms.TextBox txtSMBPass;
        private System.Windows.Forms.Label lblSMBPass;
        private System.Windows.Forms.TextBox txtSMBUser;
        private System.Windows.Forms.Label lblSMBUser;
        private System.Windows.Forms.GroupBox grbSMBSetting;
        private System.Windows.Forms.Label lblSMBNotify;
        private System.Windows.Forms.Button btnTestConnect;
    }
}
