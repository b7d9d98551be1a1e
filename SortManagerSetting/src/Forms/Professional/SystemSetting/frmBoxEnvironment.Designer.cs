namespace SortManagerSetting.Forms.Professional.SystemSetting
{
    partial class frmBoxEnvironment
    {
        /// <summary>
        /// designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// release resources
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grbTCP = new System.Windows.Forms.GroupBox();
            this.txtTCPPortSSL = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.txtTCPPort = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.lblTCPPort = new System.Windows.Forms.Label();
            this.lblTCPPortSSL = new System.Windows.Forms.Label();
            this.grbFTP = new System.Windows.Forms.GroupBox();
            this.txtFTPPort = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.lblFTPPort = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbSystem = new System.Windows.Forms.GroupBox();
            this.lblIsMfpFileDelete = new System.Windows.Forms.Label();
            this.btnReference = new System.Windows.Forms.Button();
            this.txtTempFileRootPath = new System.Windows.Forms.TextBox();
            this.lblTempFileRootPath = new System.Windows.Forms.Label();
            this.chkIsMfpFileDelete = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.lb_save_cation = new System.Windows.Forms.Label();
            this.grbTCP.SuspendLayout();
            this.grbFTP.SuspendLayout();
            this.grbSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbTCP
            // 
            this.grbTCP.Controls.Add(this.txtTCPPortSSL);
            this.grbTCP.Controls.Add(this.txtTCPPort);
            this.grbTCP.Controls.Add(this.lblTCPPort);
            this.grbTCP.Controls.Add(this.lblTCPPortSSL);
            this.grbTCP.Location = new System.Drawing.Point(268, 83);
            this.grbTCP.Name = "grbTCP";
            this.grbTCP.Size = new System.Drawing.Size(250, 68);
            this.grbTCP.TabIndex = 29;
            this.grbTCP.TabStop = false;
            this.grbTCP.Text = "TCP";
            // 
            // txtTCPPortSSL
            // 
            this.txtTCPPortSSL.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTCPPortSSL.Location = new System.Drawing.Point(191, 43);
            this.txtTCPPortSSL.MaxLength = 5;
            this.txtTCPPortSSL.MaxValue = 65535L;
            this.txtTCPPortSSL.MinValue = null;
            this.txtTCPPortSSL.Name = "txtTCPPortSSL";
            this.txtTCPPortSSL.Size = new System.Drawing.Size(53, 19);
            this.txtTCPPortSSL.TabIndex = 21;
            this.txtTCPPortSSL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTCPPort
            // 
            this.txtTCPPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTCPPort.Location = new System.Drawing.Point(191, 18);
            this.txtTCPPort.MaxLength = 5;
            this.txtTCPPort.MaxValue = 65535L;
            this.txtTCPPort.MinValue = null;
            this.txtTCPPort.Name = "txtTCPPort";
            this.txtTCPPort.Size = new System.Drawing.Size(53, 19);
            this.txtTCPPort.TabIndex = 20;
            this.txtTCPPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTCPPort
            // 
            this.lblTCPPort.AutoSize = true;
            this.lblTCPPort.Location = new System.Drawing.Point(6, 21);
            this.lblTCPPort.Name = "lblTCPPort";
            this.lblTCPPort.Size = new System.Drawing.Size(99, 12);
            this.lblTCPPort.TabIndex = 16;
            this.lblTCPPort.Text = "複合機ポート番号：";
            // 
            // lblTCPPortSSL
            // 
            this.lblTCPPortSSL.AutoSize = true;
            this.lblTCPPortSSL.Location = new System.Drawing.Point(6, 46);
            this.lblTCPPortSSL.Name = "lblTCPPortSSL";
            this.lblTCPPortSSL.Size = new System.Drawing.Size(131, 12);
            this.lblTCPPortSSL.TabIndex = 17;
            this.lblTCPPortSSL.Text = "複合機ポート番号（SSL）：";
            // 
            // grbFTP
            // 
            this.grbFTP.Controls.Add(this.txtFTPPort);
            this.grbFTP.Controls.Add(this.lblFTPPort);
            this.grbFTP.Location = new System.Drawing.Point(12, 83);
            this.grbFTP.Name = "grbFTP";
            this.grbFTP.Size = new System.Drawing.Size(250, 68);
            this.grbFTP.TabIndex = 28;
            this.grbFTP.TabStop = false;
            this.grbFTP.Text = "FTP";
            // 
            // txtFTPPort
            // 
            this.txtFTPPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFTPPort.Location = new System.Drawing.Point(191, 18);
            this.txtFTPPort.MaxLength = 5;
            this.txtFTPPort.MaxValue = 65535L;
            this.txtFTPPort.MinValue = null;
            this.txtFTPPort.Name = "txtFTPPort";
            this.txtFTPPort.Size = new System.Drawing.Size(53, 19);
            this.txtFTPPort.TabIndex = 22;
            this.txtFTPPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFTPPort
            // 
            this.lblFTPPort.AutoSize = true;
            this.lblFTPPort.Location = new System.Drawing.Point(6, 21);
            this.lblFTPPort.Name = "lblFTPPort";
            this.lblFTPPort.Size = new System.Drawing.Size(108, 12);
            this.lblFTPPort.TabIndex = 2;
            this.lblFTPPort.Text = "FTP通信ポート番号：";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(438, 157);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(352, 157);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbSystem
            // 
            this.grbSystem.Controls.Add(this.lblIsMfpFileDelete);
            this.grbSystem.Controls.Add(this.btnReference);
            this.grbSystem.Controls.Add(this.txtTempFileRootPath);
            this.grbSystem.Controls.Add(this.lblTempFileRootPath);
            this.grbSystem.Controls.Add(this.chkIsMfpFileDelete);
            this.grbSystem.Location = new System.Drawing.Point(12, 12);
            this.grbSystem.Name = "grbSystem";
            this.grbSystem.Size = new System.Drawing.Size(506, 65);
            this.grbSystem.TabIndex = 27;
            this.grbSystem.TabStop = false;
            this.grbSystem.Text = "System";
            // 
            // lblIsMfpFileDelete
            // 
            this.lblIsMfpFileDelete.AutoSize = true;
            this.lblIsMfpFileDelete.Location = new System.Drawing.Point(6, 44);
            this.lblIsMfpFileDelete.Name = "lblIsMfpFileDelete";
            this.lblIsMfpFileDelete.Size = new System.Drawing.Size(147, 12);
            this.lblIsMfpFileDelete.TabIndex = 23;
            this.lblIsMfpFileDelete.Text = "複合機BOXのファイルを削除：";
            this.lblIsMfpFileDelete.Visible = false;
            // 
            // btnReference
            // 
            this.btnReference.Location = new System.Drawing.Point(425, 16);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(75, 23);
            this.btnReference.TabIndex = 13;
            this.btnReference.Text = "参照(&B)";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // txtTempFileRootPath
            // 
            this.txtTempFileRootPath.Location = new System.Drawing.Point(125, 18);
            this.txtTempFileRootPath.MaxLength = 255;
            this.txtTempFileRootPath.Name = "txtTempFileRootPath";
            this.txtTempFileRootPath.Size = new System.Drawing.Size(294, 19);
            this.txtTempFileRootPath.TabIndex = 7;
            // 
            // lblTempFileRootPath
            // 
            this.lblTempFileRootPath.AutoSize = true;
            this.lblTempFileRootPath.Location = new System.Drawing.Point(6, 21);
            this.lblTempFileRootPath.Name = "lblTempFileRootPath";
            this.lblTempFileRootPath.Size = new System.Drawing.Size(113, 12);
            this.lblTempFileRootPath.TabIndex = 1;
            this.lblTempFileRootPath.Text = "テンポラリディレクトリー：";
            // 
            // chkIsMfpFileDelete
            // 
            this.chkIsMfpFileDelete.AutoSize = true;
            this.chkIsMfpFileDelete.Location = new System.Drawing.Point(159, 43);
            this.chkIsMfpFileDelete.Name = "chkIsMfpFileDelete";
            this.chkIsMfpFileDelete.Size = new System.Drawing.Size(48, 16);
            this.chkIsMfpFileDelete.TabIndex = 15;
            this.chkIsMfpFileDelete.Text = "有効";
            this.chkIsMfpFileDelete.UseVisualStyleBackColor = true;
            this.chkIsMfpFileDelete.Visible = false;
            // 
            // lb_save_cation
            // 
            this.lb_save_cation.AutoSize = true;
            this.lb_save_cation.ForeColor = System.Drawing.Color.Red;
            this.lb_save_cation.Location = new System.Drawing.Point(71, 163);
            this.lb_save_cation.Name = "lb_save_cation";
            this.lb_save_cation.Size = new System.Drawing.Size(275, 12);
            this.lb_save_cation.TabIndex = 31;
            this.lb_save_cation.Text = "設定を変更する場合は仕分けサービスを停止して下さい。";
            this.lb_save_cation.Visible = false;
            // 
            // frmBoxEnvironment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 191);
            this.Controls.Add(this.lb_save_cation);
            this.Controls.Add(this.grbTCP);
            this.Controls.Add(this.grbFTP);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbSystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBoxEnvironment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBoxEnvironment";
            this.grbTCP.ResumeLayout(false);
            this.grbTCP.PerformLayout();
            this.grbFTP.ResumeLayout(false);
            this.grbFTP.PerformLayout();
            this.grbSystem.ResumeLayout(false);
            this.grbSystem.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbTCP;
        private System.Windows.Forms.Label lblTCPPort;
        private System.Windows.Forms.Label lblTCPPortSSL;
        private System.Windows.Forms.GroupBox grbFTP;
        private System.Windows.Forms.Label lblFTPPort;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grbSystem;
        private System.Windows.Forms.Label lblIsMfpFileDelete;
        private System.Windows.Forms.Button btnReference;
        private System.Windows.Forms.TextBox txtTempFileRootPath;
        private System.Windows.Forms.Label lblTempFileRootPath;
        private System.Windows.Forms.CheckBox chkIsMfpFileDelete;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtTCPPortSSL;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtTCPPort;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtFTPPort;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label lb_save_cation;
    }
}
