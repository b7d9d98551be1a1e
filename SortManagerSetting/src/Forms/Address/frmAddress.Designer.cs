namespace SortManagerSetting.Forms.Address
{
    partial class frmAddress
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.grbAddress = new System.Windows.Forms.GroupBox();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.lblSectionName = new System.Windows.Forms.Label();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.txtSectionName = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblFaxID = new System.Windows.Forms.Label();
            this.txtFaxID = new SortManagerSetting.UserControls.Custom.UserControlFaxIDAddressTextBox();
            this.grbAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(294, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(213, 136);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 5;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // grbAddress
            // 
            this.grbAddress.Controls.Add(this.txtFaxID);
            this.grbAddress.Controls.Add(this.lblEmployeeName);
            this.grbAddress.Controls.Add(this.lblSectionName);
            this.grbAddress.Controls.Add(this.txtEmployeeName);
            this.grbAddress.Controls.Add(this.txtSectionName);
            this.grbAddress.Controls.Add(this.txtCompanyName);
            this.grbAddress.Controls.Add(this.lblCompanyName);
            this.grbAddress.Controls.Add(this.lblFaxID);
            this.grbAddress.Location = new System.Drawing.Point(12, 12);
            this.grbAddress.Name = "grbAddress";
            this.grbAddress.Size = new System.Drawing.Size(358, 118);
            this.grbAddress.TabIndex = 0;
            this.grbAddress.TabStop = false;
            this.grbAddress.Text = "Address";
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.Location = new System.Drawing.Point(6, 96);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(83, 12);
            this.lblEmployeeName.TabIndex = 0;
            this.lblEmployeeName.Text = "EmployeeName";
            // 
            // lblSectionName
            // 
            this.lblSectionName.AutoSize = true;
            this.lblSectionName.Location = new System.Drawing.Point(6, 71);
            this.lblSectionName.Name = "lblSectionName";
            this.lblSectionName.Size = new System.Drawing.Size(72, 12);
            this.lblSectionName.TabIndex = 0;
            this.lblSectionName.Text = "SectionName";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new System.Drawing.Point(95, 93);
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(257, 19);
            this.txtEmployeeName.TabIndex = 4;
            // 
            // txtSectionName
            // 
            this.txtSectionName.Location = new System.Drawing.Point(95, 68);
            this.txtSectionName.Name = "txtSectionName";
            this.txtSectionName.Size = new System.Drawing.Size(257, 19);
            this.txtSectionName.TabIndex = 3;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(95, 43);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(257, 19);
            this.txtCompanyName.TabIndex = 2;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(6, 46);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(81, 12);
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.Text = "CompanyName";
            // 
            // lblFaxID
            // 
            this.lblFaxID.AutoSize = true;
            this.lblFaxID.Location = new System.Drawing.Point(6, 21);
            this.lblFaxID.Name = "lblFaxID";
            this.lblFaxID.Size = new System.Drawing.Size(35, 12);
            this.lblFaxID.TabIndex = 0;
            this.lblFaxID.Text = "FaxID";
            // 
            // txtFaxID
            // 
            this.txtFaxID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFaxID.Location = new System.Drawing.Point(95, 18);
            this.txtFaxID.MaxLength = 20;
            this.txtFaxID.Name = "txtFaxID";
            this.txtFaxID.Size = new System.Drawing.Size(257, 19);
            this.txtFaxID.TabIndex = 1;
            // 
            // frmAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 171);
            this.Controls.Add(this.grbAddress);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmAddress";
            this.Load += new System.EventHandler(this.frmAddress_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddress_FormClosing);
            this.grbAddress.ResumeLayout(false);
            this.grbAddress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.GroupBox grbAddress;
        private System.Windows.Forms.TextBox txtSectionName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblFaxID;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.Label lblSectionName;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private UserControls.Custom.UserControlFaxIDAddressTextBox txtFaxID;
    }
}
