namespace SortManagerSetting.Notice
{
    partial class frmPCSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPCSetting));
            this.grbPCSetting = new System.Windows.Forms.GroupBox();
            this.lblAddress3 = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.rdbIPAddress = new System.Windows.Forms.RadioButton();
            this.rdbHostName = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // grbPCSetting
            // 
            this.grbPCSetting.Location = new System.Drawing.Point(625, 2);
            this.grbPCSetting.Name = "grbPCSetting";
            this.grbPCSetting.Size = new System.Drawing.Size(101, 16);
            this.grbPCSetting.TabIndex = 1;
            this.grbPCSetting.TabStop = false;
            this.grbPCSetting.Text = "ポップアップ通知設定";
            this.grbPCSetting.Visible = false;
            // 
            // lblAddress3
            // 
            this.lblAddress3.AutoSize = true;
            this.lblAddress3.Location = new System.Drawing.Point(268, 44);
            this.lblAddress3.Name = "lblAddress3";
            this.lblAddress3.Size = new System.Drawing.Size(7, 12);
            this.lblAddress3.TabIndex = 9;
            this.lblAddress3.Text = ".";
            this.lblAddress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(215, 44);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(7, 12);
            this.lblAddress2.TabIndex = 8;
            this.lblAddress2.Text = ".";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(161, 43);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(7, 12);
            this.lblAddress1.TabIndex = 7;
            this.lblAddress1.Text = ".";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAddress4
            // 
            this.txtAddress4.Location = new System.Drawing.Point(280, 37);
            this.txtAddress4.MaxLength = 3;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(37, 19);
            this.txtAddress4.TabIndex = 6;
            this.txtAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress4_KeyPress);
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(226, 37);
            this.txtAddress3.MaxLength = 3;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(37, 19);
            this.txtAddress3.TabIndex = 5;
            this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress3_KeyPress);
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(172, 37);
            this.txtAddress2.MaxLength = 3;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(37, 19);
            this.txtAddress2.TabIndex = 4;
            this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress2_KeyPress);
            // 
            // txtAddress1
            // 
            this.txtAddress1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtAddress1.Location = new System.Drawing.Point(121, 37);
            this.txtAddress1.MaxLength = 3;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(37, 19);
            this.txtAddress1.TabIndex = 3;
            this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress1_KeyPress);
            // 
            // txtHostName
            // 
            this.txtHostName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtHostName.Location = new System.Drawing.Point(121, 12);
            this.txtHostName.MaxLength = 15;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(196, 19);
            this.txtHostName.TabIndex = 1;
            // 
            // rdbIPAddress
            // 
            this.rdbIPAddress.AutoSize = true;
            this.rdbIPAddress.Location = new System.Drawing.Point(12, 38);
            this.rdbIPAddress.Name = "rdbIPAddress";
            this.rdbIPAddress.Size = new System.Drawing.Size(103, 16);
            this.rdbIPAddress.TabIndex = 2;
            this.rdbIPAddress.TabStop = true;
            this.rdbIPAddress.Text = "IPアドレスで登録";
            this.rdbIPAddress.UseVisualStyleBackColor = true;
            // 
            // rdbHostName
            // 
            this.rdbHostName.AutoSize = true;
            this.rdbHostName.Location = new System.Drawing.Point(12, 13);
            this.rdbHostName.Name = "rdbHostName";
            this.rdbHostName.Size = new System.Drawing.Size(96, 16);
            this.rdbHostName.TabIndex = 0;
            this.rdbHostName.TabStop = true;
            this.rdbHostName.Text = "ホスト名で登録";
            this.rdbHostName.UseVisualStyleBackColor = true;
            this.rdbHostName.CheckedChanged += new System.EventHandler(this.rdbHostName_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(151, 71);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 71);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPCSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 111);
            this.Controls.Add(this.lblAddress3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblAddress1);
            this.Controls.Add(this.grbPCSetting);
            this.Controls.Add(this.txtAddress4);
            this.Controls.Add(this.rdbHostName);
            this.Controls.Add(this.txtAddress3);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.rdbIPAddress);
            this.Controls.Add(this.txtAddress1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPCSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ポップアップ通知設定画面";
            this.Load += new System.EventHandler(this.frmPCSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbPCSetting;
        private System.Windows.Forms.Label lblAddress3;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.RadioButton rdbIPAddress;
        public System.Windows.Forms.RadioButton rdbHostName;
        public System.Windows.Forms.TextBox txtAddress4;
        public System.Windows.Forms.TextBox txtAddress3;
        public System.Windows.Forms.TextBox txtAddress2;
        public System.Windows.Forms.TextBox txtAddress1;
        public System.Windows.Forms.TextBox txtHostName;
    }
}
