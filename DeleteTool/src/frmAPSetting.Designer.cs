namespace DeleteTool
{
    partial class frmAPSetting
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAPSetting));
            this.btnClose = new System.Windows.Forms.Button();
            this.lblAPList = new System.Windows.Forms.Label();
            this.lstAPList = new System.Windows.Forms.DataGridView();
            this.APNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.APName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGetList = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grbAPSetting = new System.Windows.Forms.GroupBox();
            this.grbMFPSetting = new System.Windows.Forms.GroupBox();
            this.chkSSLFunction = new System.Windows.Forms.CheckBox();
            this.txtAdminPassword = new System.Windows.Forms.TextBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.txtOpenAPIPort = new System.Windows.Forms.TextBox();
            this.lblAdminPassword = new System.Windows.Forms.Label();
            this.lblOpenAPIPort = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.lstAPList)).BeginInit();
            this.grbAPSetting.SuspendLayout();
            this.grbMFPSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(566, 437);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblAPList
            // 
            this.lblAPList.AutoSize = true;
            this.lblAPList.Location = new System.Drawing.Point(16, 26);
            this.lblAPList.Name = "lblAPList";
            this.lblAPList.Size = new System.Drawing.Size(124, 12);
            this.lblAPList.TabIndex = 2;
            this.lblAPList.Text = "アプリケーション登録一覧:";
            // 
            // lstAPList
            // 
            this.lstAPList.AllowUserToAddRows = false;
            this.lstAPList.AllowUserToDeleteRows = false;
            this.lstAPList.AllowUserToResizeRows = false;
            this.lstAPList.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstAPList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstAPList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.APNo,
            this.APName,
            this.Type,
            this.Version});
            this.lstAPList.Location = new System.Drawing.Point(18, 41);
            this.lstAPList.MultiSelect = false;
            this.lstAPList.Name = "lstAPList";
            this.lstAPList.ReadOnly = true;
            this.lstAPList.RowHeadersVisible = false;
            this.lstAPList.RowTemplate.Height = 21;
            this.lstAPList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstAPList.Size = new System.Drawing.Size(500, 230);
            this.lstAPList.TabIndex = 0;
            // 
            // APNo
            // 
            this.APNo.HeaderText = "登録No";
            this.APNo.Name = "APNo";
            this.APNo.ReadOnly = true;
            this.APNo.Width = 80;
            // 
            // APName
            // 
            this.APName.HeaderText = "AP名";
            this.APName.Name = "APName";
            this.APName.ReadOnly = true;
            this.APName.Width = 150;
            // 
            // Type
            // 
            this.Type.HeaderText = "APタイプ";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Version
            // 
            this.Version.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Version.HeaderText = "OpenAPIバージョン";
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            // 
            // btnGetList
            // 
            this.btnGetList.Location = new System.Drawing.Point(524, 41);
            this.btnGetList.Name = "btnGetList";
            this.btnGetList.Size = new System.Drawing.Size(85, 25);
            this.btnGetList.TabIndex = 1;
            this.btnGetList.Text = "情報取得(&G)";
            this.btnGetList.UseVisualStyleBackColor = true;
            this.btnGetList.Click += new System.EventHandler(this.btnGetList_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(524, 70);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(85, 25);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "削除(&D)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grbAPSetting
            // 
            this.grbAPSetting.Controls.Add(this.lstAPList);
            this.grbAPSetting.Controls.Add(this.lblAPList);
            this.grbAPSetting.Controls.Add(this.btnDelete);
            this.grbAPSetting.Controls.Add(this.btnGetList);
            this.grbAPSetting.Location = new System.Drawing.Point(26, 25);
            this.grbAPSetting.Name = "grbAPSetting";
            this.grbAPSetting.Size = new System.Drawing.Size(625, 290);
            this.grbAPSetting.TabIndex = 0;
            this.grbAPSetting.TabStop = false;
            this.grbAPSetting.Text = "アプリケーション登録情報";
            // 
            // grbMFPSetting
            // 
            this.grbMFPSetting.Controls.Add(this.chkSSLFunction);
            this.grbMFPSetting.Controls.Add(this.txtAdminPassword);
            this.grbMFPSetting.Controls.Add(this.txtIPAddress);
            this.grbMFPSetting.Controls.Add(this.txtOpenAPIPort);
            this.grbMFPSetting.Controls.Add(this.lblAdminPassword);
            this.grbMFPSetting.Controls.Add(this.lblOpenAPIPort);
            this.grbMFPSetting.Controls.Add(this.lblIPAddress);
            this.grbMFPSetting.Location = new System.Drawing.Point(26, 321);
            this.grbMFPSetting.Name = "grbMFPSetting";
            this.grbMFPSetting.Size = new System.Drawing.Size(625, 102);
            this.grbMFPSetting.TabIndex = 1;
            this.grbMFPSetting.TabStop = false;
            this.grbMFPSetting.Text = "MFP設定";
            // 
            // chkSSLFunction
            // 
            this.chkSSLFunction.AutoSize = true;
            this.chkSSLFunction.Location = new System.Drawing.Point(18, 18);
            this.chkSSLFunction.Name = "chkSSLFunction";
            this.chkSSLFunction.Size = new System.Drawing.Size(96, 16);
            this.chkSSLFunction.TabIndex = 8;
            this.chkSSLFunction.Text = "SSL通信を行う";
            this.chkSSLFunction.UseVisualStyleBackColor = true;
            // 
            // txtAdminPassword
            // 
            this.txtAdminPassword.Location = new System.Drawing.Point(352, 74);
            this.txtAdminPassword.Name = "txtAdminPassword";
            this.txtAdminPassword.PasswordChar = '*';
            this.txtAdminPassword.Size = new System.Drawing.Size(100, 19);
            this.txtAdminPassword.TabIndex = 1;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(118, 43);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.ReadOnly = true;
            this.txtIPAddress.Size = new System.Drawing.Size(100, 19);
            this.txtIPAddress.TabIndex = 7;
            // 
            // txtOpenAPIPort
            // 
            this.txtOpenAPIPort.Location = new System.Drawing.Point(118, 73);
            this.txtOpenAPIPort.Name = "txtOpenAPIPort";
            this.txtOpenAPIPort.Size = new System.Drawing.Size(100, 19);
            this.txtOpenAPIPort.TabIndex = 0;
            this.txtOpenAPIPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpenAPIPort_KeyPress);
            // 
            // lblAdminPassword
            // 
            this.lblAdminPassword.AutoSize = true;
            this.lblAdminPassword.Location = new System.Drawing.Point(254, 76);
            this.lblAdminPassword.Name = "lblAdminPassword";
            this.lblAdminPassword.Size = new System.Drawing.Size(90, 12);
            this.lblAdminPassword.TabIndex = 5;
            this.lblAdminPassword.Text = "管理者パスワード:";
            // 
            // lblOpenAPIPort
            // 
            this.lblOpenAPIPort.AutoSize = true;
            this.lblOpenAPIPort.Location = new System.Drawing.Point(16, 77);
            this.lblOpenAPIPort.Name = "lblOpenAPIPort";
            this.lblOpenAPIPort.Size = new System.Drawing.Size(103, 12);
            this.lblOpenAPIPort.TabIndex = 4;
            this.lblOpenAPIPort.Text = "OpenAPIポート番号:";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(16, 46);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(53, 12);
            this.lblIPAddress.TabIndex = 3;
            this.lblIPAddress.Text = "IPアドレス:";
            // 
            // frmAPSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 474);
            this.Controls.Add(this.grbMFPSetting);
            this.Controls.Add(this.grbAPSetting);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAPSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AP設定";
            this.Load += new System.EventHandler(this.frmAPSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstAPList)).EndInit();
            this.grbAPSetting.ResumeLayout(false);
            this.grbAPSetting.PerformLayout();
            this.grbMFPSetting.ResumeLayout(false);
            this.grbMFPSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblAPList;
        private System.Windows.Forms.DataGridView lstAPList;
        private System.Windows.Forms.Button btnGetList;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox grbAPSetting;
        private System.Windows.Forms.GroupBox grbMFPSetting;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblAdminPassword;
        private System.Windows.Forms.Label lblOpenAPIPort;
        private System.Windows.Forms.TextBox txtAdminPassword;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.TextBox txtOpenAPIPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn APNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn APName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.CheckBox chkSSLFunction;
    }
}
