namespace SortManagerSetting.Forms.Professional.SortScanSetting
{
    partial class frmScanConnection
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
            this.components = new System.ComponentModel.Container();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSortService = new System.Windows.Forms.Label();
            this.lblPanelService = new System.Windows.Forms.Label();
            this.grbSecurity = new System.Windows.Forms.GroupBox();
            this.chkSSLFunction = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rdbIPAddress = new System.Windows.Forms.RadioButton();
            this.rdbHostName = new System.Windows.Forms.RadioButton();
            this.grbPort = new System.Windows.Forms.GroupBox();
            this.txtSortServicePort = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.txtPanelServicePort = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.txtMFPPort = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.lblMFP = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbScanConnection = new System.Windows.Forms.GroupBox();
            this.userControlIPAddressTextBox1 = new SortManagerSetting.UserControls.Custom.UserControlIPAddressTextBox();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.lblHostName = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.grbSecurity.SuspendLayout();
            this.grbPort.SuspendLayout();
            this.grbScanConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(195, 298);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSortService
            // 
            this.lblSortService.AutoSize = true;
            this.lblSortService.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSortService.Location = new System.Drawing.Point(15, 74);
            this.lblSortService.Name = "lblSortService";
            this.lblSortService.Size = new System.Drawing.Size(76, 12);
            this.lblSortService.TabIndex = 10;
            this.lblSortService.Text = "lblSortService";
            // 
            // lblPanelService
            // 
            this.lblPanelService.AutoSize = true;
            this.lblPanelService.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPanelService.Location = new System.Drawing.Point(15, 46);
            this.lblPanelService.Name = "lblPanelService";
            this.lblPanelService.Size = new System.Drawing.Size(83, 12);
            this.lblPanelService.TabIndex = 9;
            this.lblPanelService.Text = "lblPanelService";
            // 
            // grbSecurity
            // 
            this.grbSecurity.Controls.Add(this.chkSSLFunction);
            this.grbSecurity.Location = new System.Drawing.Point(11, 12);
            this.grbSecurity.Name = "grbSecurity";
            this.grbSecurity.Size = new System.Drawing.Size(342, 46);
            this.grbSecurity.TabIndex = 1;
            this.grbSecurity.TabStop = false;
            this.grbSecurity.Text = "grbSecurity";
            // 
            // chkSSLFunction
            // 
            this.chkSSLFunction.AutoSize = true;
            this.chkSSLFunction.Location = new System.Drawing.Point(6, 20);
            this.chkSSLFunction.Name = "chkSSLFunction";
            this.chkSSLFunction.Size = new System.Drawing.Size(106, 16);
            this.chkSSLFunction.TabIndex = 1;
            this.chkSSLFunction.Text = "chkSSLFunction";
            this.chkSSLFunction.UseVisualStyleBackColor = true;
            // 
            // rdbIPAddress
            // 
            this.rdbIPAddress.AutoSize = true;
            this.rdbIPAddress.Checked = true;
            this.rdbIPAddress.Location = new System.Drawing.Point(6, 18);
            this.rdbIPAddress.Name = "rdbIPAddress";
            this.rdbIPAddress.Size = new System.Drawing.Size(91, 16);
            this.rdbIPAddress.TabIndex = 1;
            this.rdbIPAddress.TabStop = true;
            this.rdbIPAddress.Text = "rdbIPAddress";
            this.rdbIPAddress.UseVisualStyleBackColor = true;
            // 
            // rdbHostName
            // 
            this.rdbHostName.AutoSize = true;
            this.rdbHostName.Location = new System.Drawing.Point(6, 63);
            this.rdbHostName.Name = "rdbHostName";
            this.rdbHostName.Size = new System.Drawing.Size(92, 16);
            this.rdbHostName.TabIndex = 2;
            this.rdbHostName.TabStop = true;
            this.rdbHostName.Text = "rdbHostName";
            this.rdbHostName.UseVisualStyleBackColor = true;
            // 
            // grbPort
            // 
            this.grbPort.Controls.Add(this.txtSortServicePort);
            this.grbPort.Controls.Add(this.txtPanelServicePort);
            this.grbPort.Controls.Add(this.txtMFPPort);
            this.grbPort.Controls.Add(this.lblSortService);
            this.grbPort.Controls.Add(this.lblPanelService);
            this.grbPort.Controls.Add(this.lblMFP);
            this.grbPort.Location = new System.Drawing.Point(11, 186);
            this.grbPort.Name = "grbPort";
            this.grbPort.Size = new System.Drawing.Size(342, 105);
            this.grbPort.TabIndex = 3;
            this.grbPort.TabStop = false;
            this.grbPort.Text = "grbPort";
            // 
            // txtSortServicePort
            // 
            this.txtSortServicePort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSortServicePort.Location = new System.Drawing.Point(171, 71);
            this.txtSortServicePort.MaxLength = 5;
            this.txtSortServicePort.MaxValue = new long?(65535L);
            this.txtSortServicePort.MinValue = null;
            this.txtSortServicePort.Name = "txtSortServicePort";
            this.txtSortServicePort.Size = new System.Drawing.Size(60, 19);
            this.txtSortServicePort.TabIndex = 3;
            this.txtSortServicePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPanelServicePort
            // 
            this.txtPanelServicePort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPanelServicePort.Location = new System.Drawing.Point(171, 43);
            this.txtPanelServicePort.MaxLength = 5;
            this.txtPanelServicePort.MaxValue = new long?(65535L);
            this.txtPanelServicePort.MinValue = null;
            this.txtPanelServicePort.Name = "txtPanelServicePort";
            this.txtPanelServicePort.Size = new System.Drawing.Size(60, 19);
            this.txtPanelServicePort.TabIndex = 2;
            this.txtPanelServicePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMFPPort
            // 
            this.txtMFPPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMFPPort.Location = new System.Drawing.Point(171, 18);
            this.txtMFPPort.MaxLength = 5;
            this.txtMFPPort.MaxValue = new long?(65535L);
            this.txtMFPPort.MinValue = null;
            this.txtMFPPort.Name = "txtMFPPort";
            this.txtMFPPort.Size = new System.Drawing.Size(60, 19);
            this.txtMFPPort.TabIndex = 1;
            this.txtMFPPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMFP
            // 
            this.lblMFP.AutoSize = true;
            this.lblMFP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMFP.Location = new System.Drawing.Point(15, 21);
            this.lblMFP.Name = "lblMFP";
            this.lblMFP.Size = new System.Drawing.Size(40, 12);
            this.lblMFP.TabIndex = 5;
            this.lblMFP.Text = "lblMFP";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(276, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grbScanConnection
            // 
            this.grbScanConnection.Controls.Add(this.userControlIPAddressTextBox1);
            this.grbScanConnection.Controls.Add(this.rdbIPAddress);
            this.grbScanConnection.Controls.Add(this.txtHostName);
            this.grbScanConnection.Controls.Add(this.lblHostName);
            this.grbScanConnection.Controls.Add(this.lblIPAddress);
            this.grbScanConnection.Controls.Add(this.rdbHostName);
            this.grbScanConnection.Location = new System.Drawing.Point(11, 64);
            this.grbScanConnection.Name = "grbScanConnection";
            this.grbScanConnection.Size = new System.Drawing.Size(342, 116);
            this.grbScanConnection.TabIndex = 2;
            this.grbScanConnection.TabStop = false;
            this.grbScanConnection.Text = "grbScanConnection";
            // 
            // userControlIPAddressTextBox1
            // 
            this.userControlIPAddressTextBox1.IPAddress = "...";
            this.userControlIPAddressTextBox1.Location = new System.Drawing.Point(141, 38);
            this.userControlIPAddressTextBox1.Name = "userControlIPAddressTextBox1";
            this.userControlIPAddressTextBox1.ReadOnly = true;
            this.userControlIPAddressTextBox1.Size = new System.Drawing.Size(199, 22);
            this.userControlIPAddressTextBox1.TabIndex = 14;
            this.userControlIPAddressTextBox1.TabStop = false;
            this.userControlIPAddressTextBox1.TextBackColor = System.Drawing.SystemColors.Control;
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new System.Drawing.Point(141, 85);
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.ReadOnly = true;
            this.txtHostName.Size = new System.Drawing.Size(151, 19);
            this.txtHostName.TabIndex = 13;
            this.txtHostName.TabStop = false;
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.ForeColor = System.Drawing.Color.Black;
            this.lblHostName.Location = new System.Drawing.Point(62, 88);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(70, 12);
            this.lblHostName.TabIndex = 10;
            this.lblHostName.Text = "lblHostName";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.ForeColor = System.Drawing.Color.Black;
            this.lblIPAddress.Location = new System.Drawing.Point(62, 41);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(69, 12);
            this.lblIPAddress.TabIndex = 11;
            this.lblIPAddress.Text = "lblIPAddress";
            // 
            // frmScanConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 333);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbSecurity);
            this.Controls.Add(this.grbPort);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbScanConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScanConnection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmScanConnection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScanConnection_FormClosing);
            this.grbSecurity.ResumeLayout(false);
            this.grbSecurity.PerformLayout();
            this.grbPort.ResumeLayout(false);
            this.grbPort.PerformLayout();
            this.grbScanConnection.ResumeLayout(false);
            this.grbScanConnection.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblSortService;
        private System.Windows.Forms.Label lblPanelService;
        private System.Windows.Forms.GroupBox grbSecurity;
        private System.Windows.Forms.CheckBox chkSSLFunction;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rdbIPAddress;
        private System.Windows.Forms.RadioButton rdbHostName;
        private System.Windows.Forms.GroupBox grbPort;
        private System.Windows.Forms.Label lblMFP;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbScanConnection;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.Label lblIPAddress;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtSortServicePort;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtPanelServicePort;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtMFPPort;
        private SortManagerSetting.UserControls.Custom.UserControlIPAddressTextBox userControlIPAddressTextBox1;
    }
}
