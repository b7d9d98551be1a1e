namespace SortManagerSetting.Forms.Common.Sort
{
    partial class frmSort
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSort));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.txtSortName = new System.Windows.Forms.TextBox();
            this.lblSortName = new System.Windows.Forms.Label();
            this.grbSortType = new System.Windows.Forms.GroupBox();
            this.rdbUseFTP = new System.Windows.Forms.RadioButton();
            this.rdbUseNetworkFolder = new System.Windows.Forms.RadioButton();
            this.rdbUseLocalFolder = new System.Windows.Forms.RadioButton();
            this.grbFTPUserSetting = new System.Windows.Forms.GroupBox();
            this.chkNotSendLoginData = new System.Windows.Forms.CheckBox();
            this.lblFTPPassword = new System.Windows.Forms.Label();
            this.lblFTPUserName = new System.Windows.Forms.Label();
            this.txtFTPUserName = new System.Windows.Forms.TextBox();
            this.txtFTPPassword = new System.Windows.Forms.TextBox();
            this.chkAnonymous = new System.Windows.Forms.CheckBox();
            this.btnFTPConnectionTest = new System.Windows.Forms.Button();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.lblHostName = new System.Windows.Forms.Label();
            this.txtLocalFolderPass = new System.Windows.Forms.TextBox();
            this.lblLocalFolderPass = new System.Windows.Forms.Label();
            this.chkPassiveMode = new System.Windows.Forms.CheckBox();
            this.lblPortNum = new System.Windows.Forms.Label();
            this.btnLocalBrowser = new System.Windows.Forms.Button();
            this.txtNetworkFolderPass = new System.Windows.Forms.TextBox();
            this.btnNetworkBrowser = new System.Windows.Forms.Button();
            this.lblNetworkFolderPass = new System.Windows.Forms.Label();
            this.grbNetworkUserSetting = new System.Windows.Forms.GroupBox();
            this.lblNetworkPassword = new System.Windows.Forms.Label();
            this.lblNetworkUserName = new System.Windows.Forms.Label();
            this.txtNetworkUserName = new System.Windows.Forms.TextBox();
            this.txtNetworkPassword = new System.Windows.Forms.TextBox();
            this.btnNetworkConnectionTest = new System.Windows.Forms.Button();
            this.txtFTPFolderPass = new System.Windows.Forms.TextBox();
            this.lblFTPFolderPass = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.txtPortNum = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.grbSortType.SuspendLayout();
            this.grbFTPUserSetting.SuspendLayout();
            this.grbNetworkUserSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(428, 256);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(347, 256);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 23;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // txtSortName
            // 
            this.txtSortName.Location = new System.Drawing.Point(99, 12);
            this.txtSortName.MaxLength = 30;
            this.txtSortName.Name = "txtSortName";
            this.txtSortName.Size = new System.Drawing.Size(315, 19);
            this.txtSortName.TabIndex = 1;
            // 
            // lblSortName
            // 
            this.lblSortName.AutoSize = true;
            this.lblSortName.Location = new System.Drawing.Point(12, 15);
            this.lblSortName.Name = "lblSortName";
            this.lblSortName.Size = new System.Drawing.Size(55, 12);
            this.lblSortName.TabIndex = 0;
            this.lblSortName.Text = "SortName";
            // 
            // grbSortType
            // 
            this.grbSortType.Controls.Add(this.rdbUseFTP);
            this.grbSortType.Controls.Add(this.rdbUseNetworkFolder);
            this.grbSortType.Controls.Add(this.rdbUseLocalFolder);
            this.grbSortType.Location = new System.Drawing.Point(12, 37);
            this.grbSortType.Name = "grbSortType";
            this.grbSortType.Size = new System.Drawing.Size(492, 40);
            this.grbSortType.TabIndex = 2;
            this.grbSortType.TabStop = false;
            this.grbSortType.Text = "SortType";
            // 
            // rdbUseFTP
            // 
            this.rdbUseFTP.AutoSize = true;
            this.rdbUseFTP.Location = new System.Drawing.Point(348, 18);
            this.rdbUseFTP.Name = "rdbUseFTP";
            this.rdbUseFTP.Size = new System.Drawing.Size(64, 16);
            this.rdbUseFTP.TabIndex = 5;
            this.rdbUseFTP.TabStop = true;
            this.rdbUseFTP.Text = "UseFTP";
            this.rdbUseFTP.UseVisualStyleBackColor = true;
            this.rdbUseFTP.CheckedChanged += new System.EventHandler(this.rdbUseFTP_CheckedChanged);
            // 
            // rdbUseNetworkFolder
            // 
            this.rdbUseNetworkFolder.AutoSize = true;
            this.rdbUseNetworkFolder.Location = new System.Drawing.Point(170, 18);
            this.rdbUseNetworkFolder.Name = "rdbUseNetworkFolder";
            this.rdbUseNetworkFolder.Size = new System.Drawing.Size(117, 16);
            this.rdbUseNetworkFolder.TabIndex = 4;
            this.rdbUseNetworkFolder.TabStop = true;
            this.rdbUseNetworkFolder.Text = "UseNetworkFolder";
            this.rdbUseNetworkFolder.UseVisualStyleBackColor = true;
            this.rdbUseNetworkFolder.CheckedChanged += new System.EventHandler(this.rdbUseNetworkFolder_CheckedChanged);
            // 
            // rdbUseLocalFolder
            // 
            this.rdbUseLocalFolder.AutoSize = true;
            this.rdbUseLocalFolder.Location = new System.Drawing.Point(6, 18);
            this.rdbUseLocalFolder.Name = "rdbUseLocalFolder";
            this.rdbUseLocalFolder.Size = new System.Drawing.Size(102, 16);
            this.rdbUseLocalFolder.TabIndex = 3;
            this.rdbUseLocalFolder.TabStop = true;
            this.rdbUseLocalFolder.Text = "UseLocalFolder";
            this.rdbUseLocalFolder.UseVisualStyleBackColor = true;
            this.rdbUseLocalFolder.CheckedChanged += new System.EventHandler(this.rdbUseLocalFolder_CheckedChanged);
            // 
            // grbFTPUserSetting
            // 
            this.grbFTPUserSetting.Controls.Add(this.lblFTPPassword);
            this.grbFTPUserSetting.Controls.Add(this.lblFTPUserName);
            this.grbFTPUserSetting.Controls.Add(this.txtFTPUserName);
            this.grbFTPUserSetting.Controls.Add(this.txtFTPPassword);
            this.grbFTPUserSetting.Controls.Add(this.chkAnonymous);
            this.grbFTPUserSetting.Controls.Add(this.btnFTPConnectionTest);
            this.grbFTPUserSetting.Location = new System.Drawing.Point(12, 158);
            this.grbFTPUserSetting.Name = "grbFTPUserSetting";
            this.grbFTPUserSetting.Size = new System.Drawing.Size(492, 92);
            this.grbFTPUserSetting.TabIndex = 18;
            this.grbFTPUserSetting.TabStop = false;
            this.grbFTPUserSetting.Text = "FTPUserSetting";
            // 
            // chkNotSendLoginData
            // 
            this.chkNotSendLoginData.AutoSize = true;
            this.chkNotSendLoginData.Location = new System.Drawing.Point(75, 18);
            this.chkNotSendLoginData.Name = "chkNotSendLoginData";
            this.chkNotSendLoginData.Size = new System.Drawing.Size(118, 16);
            this.chkNotSendLoginData.TabIndex = 23;
            this.chkNotSendLoginData.Text = "NotSendLoginData";
            this.chkNotSendLoginData.UseVisualStyleBackColor = true;
            // 
            // lblFTPPassword
            // 
            this.lblFTPPassword.AutoSize = true;
            this.lblFTPPassword.Location = new System.Drawing.Point(6, 68);
            this.lblFTPPassword.Name = "lblFTPPassword";
            this.lblFTPPassword.Size = new System.Drawing.Size(75, 12);
            this.lblFTPPassword.TabIndex = 0;
            this.lblFTPPassword.Text = "FTPPassword";
            // 
            // lblFTPUserName
            // 
            this.lblFTPUserName.AutoSize = true;
            this.lblFTPUserName.Location = new System.Drawing.Point(6, 43);
            this.lblFTPUserName.Name = "lblFTPUserName";
            this.lblFTPUserName.Size = new System.Drawing.Size(79, 12);
            this.lblFTPUserName.TabIndex = 0;
            this.lblFTPUserName.Text = "FTPUserName";
            // 
            // txtFTPUserName
            // 
            this.txtFTPUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFTPUserName.Location = new System.Drawing.Point(75, 40);
            this.txtFTPUserName.MaxLength = 256;
            this.txtFTPUserName.Name = "txtFTPUserName";
            this.txtFTPUserName.Size = new System.Drawing.Size(327, 19);
            this.txtFTPUserName.TabIndex = 20;
            // 
            // txtFTPPassword
            // 
            this.txtFTPPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFTPPassword.Location = new System.Drawing.Point(75, 65);
            this.txtFTPPassword.MaxLength = 256;
            this.txtFTPPassword.Name = "txtFTPPassword";
            this.txtFTPPassword.PasswordChar = '*';
            this.txtFTPPassword.Size = new System.Drawing.Size(327, 19);
            this.txtFTPPassword.TabIndex = 21;
            // 
            // chkAnonymous
            // 
            this.chkAnonymous.AutoSize = true;
            this.chkAnonymous.Location = new System.Drawing.Point(75, 18);
            this.chkAnonymous.Name = "chkAnonymous";
            this.chkAnonymous.Size = new System.Drawing.Size(83, 16);
            this.chkAnonymous.TabIndex = 19;
            this.chkAnonymous.Text = "Anonymous";
            this.chkAnonymous.UseVisualStyleBackColor = true;
            this.chkAnonymous.CheckedChanged += new System.EventHandler(this.chkAnonymous_CheckedChanged);
            // 
            // btnFTPConnectionTest
            // 
            this.btnFTPConnectionTest.Location = new System.Drawing.Point(408, 63);
            this.btnFTPConnectionTest.Name = "btnFTPConnectionTest";
            this.btnFTPConnectionTest.Size = new System.Drawing.Size(78, 23);
            this.btnFTPConnectionTest.TabIndex = 22;
            this.btnFTPConnectionTest.Text = "FTPConnectionTest";
            this.btnFTPConnectionTest.UseVisualStyleBackColor = true;
            this.btnFTPConnectionTest.Click += new System.EventHandler(this.btnFTPConnectionTest_Click);
            // 
            // txtHostName
            // 
            this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHostName.Location = new System.Drawing.Point(93, 83);
            this.txtHostName.MaxLength = 63;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(321, 19);
            this.txtHostName.TabIndex = 14;
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new System.Drawing.Point(12, 86);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(58, 12);
            this.lblHostName.TabIndex = 0;
            this.lblHostName.Text = "HostName";
            // 
            // txtLocalFolderPass
            // 
            this.txtLocalFolderPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtLocalFolderPass.Location = new System.Drawing.Point(93, 108);
            this.txtLocalFolderPass.MaxLength = 255;
            this.txtLocalFolderPass.Name = "txtLocalFolderPass";
            this.txtLocalFolderPass.Size = new System.Drawing.Size(321, 19);
            this.txtLocalFolderPass.TabIndex = 6;
            // 
            // lblLocalFolderPass
            // 
            this.lblLocalFolderPass.AutoSize = true;
            this.lblLocalFolderPass.Location = new System.Drawing.Point(12, 111);
            this.lblLocalFolderPass.Name = "lblLocalFolderPass";
            this.lblLocalFolderPass.Size = new System.Drawing.Size(89, 12);
            this.lblLocalFolderPass.TabIndex = 0;
            this.lblLocalFolderPass.Text = "LocalFolderPass";
            // 
            // chkPassiveMode
            // 
            this.chkPassiveMode.AutoSize = true;
            this.chkPassiveMode.Location = new System.Drawing.Point(149, 135);
            this.chkPassiveMode.Name = "chkPassiveMode";
            this.chkPassiveMode.Size = new System.Drawing.Size(91, 16);
            this.chkPassiveMode.TabIndex = 17;
            this.chkPassiveMode.Text = "PassiveMode";
            this.chkPassiveMode.UseVisualStyleBackColor = true;
            // 
            // lblPortNum
            // 
            this.lblPortNum.AutoSize = true;
            this.lblPortNum.Location = new System.Drawing.Point(12, 136);
            this.lblPortNum.Name = "lblPortNum";
            this.lblPortNum.Size = new System.Drawing.Size(49, 12);
            this.lblPortNum.TabIndex = 0;
            this.lblPortNum.Text = "PortNum";
            // 
            // btnLocalBrowser
            // 
            this.btnLocalBrowser.Location = new System.Drawing.Point(420, 106);
            this.btnLocalBrowser.Name = "btnLocalBrowser";
            this.btnLocalBrowser.Size = new System.Drawing.Size(75, 23);
            this.btnLocalBrowser.TabIndex = 7;
            this.btnLocalBrowser.Text = "LocalBrowser";
            this.btnLocalBrowser.UseVisualStyleBackColor = true;
            this.btnLocalBrowser.Click += new System.EventHandler(this.btnLocalBrowser_Click);
            // 
            // txtNetworkFolderPass
            // 
            this.txtNetworkFolderPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtNetworkFolderPass.Location = new System.Drawing.Point(93, 108);
            this.txtNetworkFolderPass.MaxLength = 255;
            this.txtNetworkFolderPass.Name = "txtNetworkFolderPass";
            this.txtNetworkFolderPass.Size = new System.Drawing.Size(321, 19);
            this.txtNetworkFolderPass.TabIndex = 8;
            // 
            // btnNetworkBrowser
            // 
            this.btnNetworkBrowser.Location = new System.Drawing.Point(420, 106);
            this.btnNetworkBrowser.Name = "btnNetworkBrowser";
            this.btnNetworkBrowser.Size = new System.Drawing.Size(75, 23);
            this.btnNetworkBrowser.TabIndex = 9;
            this.btnNetworkBrowser.Text = "NetworkBrowser";
            this.btnNetworkBrowser.UseVisualStyleBackColor = true;
            this.btnNetworkBrowser.Click += new System.EventHandler(this.btnNetworkBrowser_Click);
            // 
            // lblNetworkFolderPass
            // 
            this.lblNetworkFolderPass.AutoSize = true;
            this.lblNetworkFolderPass.Location = new System.Drawing.Point(12, 111);
            this.lblNetworkFolderPass.Name = "lblNetworkFolderPass";
            this.lblNetworkFolderPass.Size = new System.Drawing.Size(104, 12);
            this.lblNetworkFolderPass.TabIndex = 0;
            this.lblNetworkFolderPass.Text = "NetworkFolderPass";
            // 
            // grbNetworkUserSetting
            // 
            this.grbNetworkUserSetting.Controls.Add(this.chkNotSendLoginData);
            this.grbNetworkUserSetting.Controls.Add(this.lblNetworkPassword);
            this.grbNetworkUserSetting.Controls.Add(this.lblNetworkUserName);
            this.grbNetworkUserSetting.Controls.Add(this.txtNetworkUserName);
            this.grbNetworkUserSetting.Controls.Add(this.txtNetworkPassword);
            this.grbNetworkUserSetting.Controls.Add(this.btnNetworkConnectionTest);
            this.grbNetworkUserSetting.Location = new System.Drawing.Point(12, 158);
            this.grbNetworkUserSetting.Name = "grbNetworkUserSetting";
            this.grbNetworkUserSetting.Size = new System.Drawing.Size(492, 92);
            this.grbNetworkUserSetting.TabIndex = 10;
            this.grbNetworkUserSetting.TabStop = false;
            this.grbNetworkUserSetting.Text = "NetworkUserSetting";
            // 
            // lblNetworkPassword
            // 
            this.lblNetworkPassword.AutoSize = true;
            this.lblNetworkPassword.Location = new System.Drawing.Point(6, 68);
            this.lblNetworkPassword.Name = "lblNetworkPassword";
            this.lblNetworkPassword.Size = new System.Drawing.Size(96, 12);
            this.lblNetworkPassword.TabIndex = 0;
            this.lblNetworkPassword.Text = "NetworkPassword";
            // 
            // lblNetworkUserName
            // 
            this.lblNetworkUserName.AutoSize = true;
            this.lblNetworkUserName.Location = new System.Drawing.Point(6, 43);
            this.lblNetworkUserName.Name = "lblNetworkUserName";
            this.lblNetworkUserName.Size = new System.Drawing.Size(100, 12);
            this.lblNetworkUserName.TabIndex = 0;
            this.lblNetworkUserName.Text = "NetworkUserName";
            // 
            // txtNetworkUserName
            // 
            this.txtNetworkUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNetworkUserName.Location = new System.Drawing.Point(75, 40);
            this.txtNetworkUserName.MaxLength = 256;
            this.txtNetworkUserName.Name = "txtNetworkUserName";
            this.txtNetworkUserName.Size = new System.Drawing.Size(327, 19);
            this.txtNetworkUserName.TabIndex = 11;
            // 
            // txtNetworkPassword
            // 
            this.txtNetworkPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNetworkPassword.Location = new System.Drawing.Point(75, 65);
            this.txtNetworkPassword.MaxLength = 256;
            this.txtNetworkPassword.Name = "txtNetworkPassword";
            this.txtNetworkPassword.PasswordChar = '*';
            this.txtNetworkPassword.Size = new System.Drawing.Size(327, 19);
            this.txtNetworkPassword.TabIndex = 12;
            // 
            // btnNetworkConnectionTest
            // 
            this.btnNetworkConnectionTest.Location = new System.Drawing.Point(408, 63);
            this.btnNetworkConnectionTest.Name = "btnNetworkConnectionTest";
            this.btnNetworkConnectionTest.Size = new System.Drawing.Size(78, 23);
            this.btnNetworkConnectionTest.TabIndex = 13;
            this.btnNetworkConnectionTest.Text = "NetworkConnectionTest";
            this.btnNetworkConnectionTest.UseVisualStyleBackColor = true;
            this.btnNetworkConnectionTest.Click += new System.EventHandler(this.btnNetworkConnectionTest_Click);
            // 
            // txtFTPFolderPass
            // 
            this.txtFTPFolderPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtFTPFolderPass.Location = new System.Drawing.Point(93, 108);
            this.txtFTPFolderPass.MaxLength = 96;
            this.txtFTPFolderPass.Name = "txtFTPFolderPass";
            this.txtFTPFolderPass.Size = new System.Drawing.Size(321, 19);
            this.txtFTPFolderPass.TabIndex = 15;
            // 
            // lblFTPFolderPass
            // 
            this.lblFTPFolderPass.AutoSize = true;
            this.lblFTPFolderPass.Location = new System.Drawing.Point(12, 111);
            this.lblFTPFolderPass.Name = "lblFTPFolderPass";
            this.lblFTPFolderPass.Size = new System.Drawing.Size(83, 12);
            this.lblFTPFolderPass.TabIndex = 0;
            this.lblFTPFolderPass.Text = "FTPFolderPass";
            // 
            // txtPortNum
            // 
            this.txtPortNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPortNum.Location = new System.Drawing.Point(93, 133);
            this.txtPortNum.MaxLength = 5;
            this.txtPortNum.MaxValue = 65535L;
            this.txtPortNum.MinValue = null;
            this.txtPortNum.Name = "txtPortNum";
            this.txtPortNum.Size = new System.Drawing.Size(50, 19);
            this.txtPortNum.TabIndex = 16;
            this.txtPortNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmSort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 291);
            this.Controls.Add(this.lblPortNum);
            this.Controls.Add(this.chkPassiveMode);
            this.Controls.Add(this.txtPortNum);
            this.Controls.Add(this.lblLocalFolderPass);
            this.Controls.Add(this.lblHostName);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.grbSortType);
            this.Controls.Add(this.lblSortName);
            this.Controls.Add(this.txtSortName);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNetworkBrowser);
            this.Controls.Add(this.txtFTPFolderPass);
            this.Controls.Add(this.btnLocalBrowser);
            this.Controls.Add(this.txtNetworkFolderPass);
            this.Controls.Add(this.txtLocalFolderPass);
            this.Controls.Add(this.lblFTPFolderPass);
            this.Controls.Add(this.lblNetworkFolderPass);
            this.Controls.Add(this.grbFTPUserSetting);
            this.Controls.Add(this.grbNetworkUserSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSort";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSort_FormClosing);
            this.grbSortType.ResumeLayout(false);
            this.grbSortType.PerformLayout();
            this.grbFTPUserSetting.ResumeLayout(false);
            this.grbFTPUserSetting.PerformLayout();
            this.grbNetworkUserSetting.ResumeLayout(false);
            this.grbNetworkUserSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.TextBox txtSortName;
        private System.Windows.Forms.Label lblSortName;
        private System.Windows.Forms.GroupBox grbSortType;
        private System.Windows.Forms.RadioButton rdbUseFTP;
        private System.Windows.Forms.RadioButton rdbUseNetworkFolder;
        private System.Windows.Forms.RadioButton rdbUseLocalFolder;
        private System.Windows.Forms.GroupBox grbFTPUserSetting;
        private System.Windows.Forms.TextBox txtFTPPassword;
        private System.Windows.Forms.Button btnFTPConnectionTest;
        private System.Windows.Forms.CheckBox chkAnonymous;
        private System.Windows.Forms.Label lblFTPPassword;
        private System.Windows.Forms.Label lblFTPUserName;
        private System.Windows.Forms.TextBox txtFTPUserName;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.TextBox txtLocalFolderPass;
        private System.Windows.Forms.Label lblLocalFolderPass;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtPortNum;
        private System.Windows.Forms.CheckBox chkPassiveMode;
        private System.Windows.Forms.Label lblPortNum;
        private System.Windows.Forms.Button btnLocalBrowser;
        private System.Windows.Forms.TextBox txtNetworkFolderPass;
        private System.Windows.Forms.Button btnNetworkBrowser;
        private System.Windows.Forms.Label lblNetworkFolderPass;
        private System.Windows.Forms.GroupBox grbNetworkUserSetting;
        private System.Windows.Forms.Label lblNetworkPassword;
        private System.Windows.Forms.Label lblNetworkUserName;
        private System.Windows.Forms.TextBox txtNetworkUserName;
        private System.Windows.Forms.TextBox txtNetworkPassword;
        private System.Windows.Forms.Button btnNetworkConnectionTest;
        private System.Windows.Forms.TextBox txtFTPFolderPass;
        private System.Windows.Forms.Label lblFTPFolderPass;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.CheckBox chkNotSendLoginData;
    }
}
