namespace SortManagerSetting.Forms.Version
{
    partial class frmLicense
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
            this.labelLicenseKey = new System.Windows.Forms.Label();
            this.textBoxLicenseKey1 = new System.Windows.Forms.TextBox();
            this.labelHyphen1 = new System.Windows.Forms.Label();
            this.textBoxLicenseKey2 = new System.Windows.Forms.TextBox();
            this.labelHyphen2 = new System.Windows.Forms.Label();
            this.textBoxLicenseKey3 = new System.Windows.Forms.TextBox();
            this.labelHyphen3 = new System.Windows.Forms.Label();
            this.textBoxLicenseKey4 = new System.Windows.Forms.TextBox();
            this.labelHyphen4 = new System.Windows.Forms.Label();
            this.textBoxLicenseKey5 = new System.Windows.Forms.TextBox();
            this.labelHyphen5 = new System.Windows.Forms.Label();
            this.textBoxLicenseKey6 = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonProxy = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLicenseKey
            // 
            this.labelLicenseKey.AutoSize = true;
            this.labelLicenseKey.Location = new System.Drawing.Point(12, 32);
            this.labelLicenseKey.Name = "labelLicenseKey";
            this.labelLicenseKey.Size = new System.Drawing.Size(76, 12);
            this.labelLicenseKey.TabIndex = 0;
            this.labelLicenseKey.Text = "ライセンスキー：";
            // 
            // textBoxLicenseKey1
            // 
            this.textBoxLicenseKey1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxLicenseKey1.Location = new System.Drawing.Point(12, 47);
            this.textBoxLicenseKey1.MaxLength = 4;
            this.textBoxLicenseKey1.Name = "textBoxLicenseKey1";
            this.textBoxLicenseKey1.Size = new System.Drawing.Size(53, 19);
            this.textBoxLicenseKey1.TabIndex = 1;
            // 
            // labelHyphen1
            // 
            this.labelHyphen1.AutoSize = true;
            this.labelHyphen1.Location = new System.Drawing.Point(71, 50);
            this.labelHyphen1.Name = "labelHyphen1";
            this.labelHyphen1.Size = new System.Drawing.Size(17, 12);
            this.labelHyphen1.TabIndex = 0;
            this.labelHyphen1.Text = "―";
            // 
            // textBoxLicenseKey2
            // 
            this.textBoxLicenseKey2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxLicenseKey2.Location = new System.Drawing.Point(94, 47);
            this.textBoxLicenseKey2.MaxLength = 4;
            this.textBoxLicenseKey2.Name = "textBoxLicenseKey2";
            this.textBoxLicenseKey2.Size = new System.Drawing.Size(53, 19);
            this.textBoxLicenseKey2.TabIndex = 2;
            // 
            // labelHyphen2
            // 
            this.labelHyphen2.AutoSize = true;
            this.labelHyphen2.Location = new System.Drawing.Point(153, 50);
            this.labelHyphen2.Name = "labelHyphen2";
            this.labelHyphen2.Size = new System.Drawing.Size(17, 12);
            this.labelHyphen2.TabIndex = 0;
            this.labelHyphen2.Text = "―";
            // 
            // textBoxLicenseKey3
            // 
            this.textBoxLicenseKey3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxLicenseKey3.Location = new System.Drawing.Point(176, 47);
            this.textBoxLicenseKey3.MaxLength = 4;
            this.textBoxLicenseKey3.Name = "textBoxLicenseKey3";
            this.textBoxLicenseKey3.Size = new System.Drawing.Size(53, 19);
            this.textBoxLicenseKey3.TabIndex = 3;
            // 
            // labelHyphen3
            // 
            this.labelHyphen3.AutoSize = true;
            this.labelHyphen3.Location = new System.Drawing.Point(235, 50);
            this.labelHyphen3.Name = "labelHyphen3";
            this.labelHyphen3.Size = new System.Drawing.Size(17, 12);
            this.labelHyphen3.TabIndex = 0;
            this.labelHyphen3.Text = "―";
            // 
            // textBoxLicenseKey4
            // 
            this.textBoxLicenseKey4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxLicenseKey4.Location = new System.Drawing.Point(258, 47);
            this.textBoxLicenseKey4.MaxLength = 4;
            this.textBoxLicenseKey4.Name = "textBoxLicenseKey4";
            this.textBoxLicenseKey4.Size = new System.Drawing.Size(53, 19);
            this.textBoxLicenseKey4.TabIndex = 4;
            // 
            // labelHyphen4
            // 
            this.labelHyphen4.AutoSize = true;
            this.labelHyphen4.Location = new System.Drawing.Point(317, 50);
            this.labelHyphen4.Name = "labelHyphen4";
            this.labelHyphen4.Size = new System.Drawing.Size(17, 12);
            this.labelHyphen4.TabIndex = 0;
            this.labelHyphen4.Text = "―";
            // 
            // textBoxLicenseKey5
            // 
            this.textBoxLicenseKey5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxLicenseKey5.Location = new System.Drawing.Point(340, 47);
            this.textBoxLicenseKey5.MaxLength = 4;
            this.textBoxLicenseKey5.Name = "textBoxLicenseKey5";
            this.textBoxLicenseKey5.Size = new System.Drawing.Size(53, 19);
            this.textBoxLicenseKey5.TabIndex = 5;
            // 
            // labelHyphen5
            // 
            this.labelHyphen5.AutoSize = true;
            this.labelHyphen5.Location = new System.Drawing.Point(399, 50);
            this.labelHyphen5.Name = "labelHyphen5";
            this.labelHyphen5.Size = new System.Drawing.Size(17, 12);
            this.labelHyphen5.TabIndex = 0;
            this.labelHyphen5.Text = "―";
            // 
            // textBoxLicenseKey6
            // 
            this.textBoxLicenseKey6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxLicenseKey6.Location = new System.Drawing.Point(422, 47);
            this.textBoxLicenseKey6.MaxLength = 4;
            this.textBoxLicenseKey6.Name = "textBoxLicenseKey6";
            this.textBoxLicenseKey6.Size = new System.Drawing.Size(53, 19);
            this.textBoxLicenseKey6.TabIndex = 6;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(399, 99);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(76, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonRegister
            // 
            this.buttonRegister.Location = new System.Drawing.Point(318, 99);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(75, 23);
            this.buttonRegister.TabIndex = 8;
            this.buttonRegister.Text = "認証(&A)";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // buttonProxy
            // 
            this.buttonProxy.Location = new System.Drawing.Point(222, 99);
            this.buttonProxy.Name = "buttonProxy";
            this.buttonProxy.Size = new System.Drawing.Size(90, 23);
            this.buttonProxy.TabIndex = 7;
            this.buttonProxy.Text = "プロキシ設定(&P)";
            this.buttonProxy.UseVisualStyleBackColor = true;
            this.buttonProxy.Click += new System.EventHandler(this.buttonProxy_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.ForeColor = System.Drawing.Color.Red;
            this.labelMessage.Location = new System.Drawing.Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(0, 12);
            this.labelMessage.TabIndex = 15;
            // 
            // frmLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 134);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonProxy);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxLicenseKey6);
            this.Controls.Add(this.labelHyphen5);
            this.Controls.Add(this.textBoxLicenseKey5);
            this.Controls.Add(this.labelHyphen4);
            this.Controls.Add(this.textBoxLicenseKey4);
            this.Controls.Add(this.labelHyphen3);
            this.Controls.Add(this.textBoxLicenseKey3);
            this.Controls.Add(this.labelHyphen2);
            this.Controls.Add(this.textBoxLicenseKey2);
            this.Controls.Add(this.labelHyphen1);
            this.Controls.Add(this.textBoxLicenseKey1);
            this.Controls.Add(this.labelLicenseKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ライセンス認証";
            this.Load += new System.EventHandler(this.frmLicense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLicenseKey;
        private System.Windows.Forms.TextBox textBoxLicenseKey1;
        private System.Windows.Forms.Label labelHyphen1;
        private System.Windows.Forms.TextBox textBoxLicenseKey2;
        private System.Windows.Forms.Label labelHyphen2;
        private System.Windows.Forms.TextBox textBoxLicenseKey3;
        private System.Windows.Forms.Label labelHyphen3;
        private System.Windows.Forms.TextBox textBoxLicenseKey4;
        private System.Windows.Forms.Label labelHyphen4;
        private System.Windows.Forms.TextBox textBoxLicenseKey5;
        private System.Windows.Forms.Label labelHyphen5;
        private System.Windows.Forms.TextBox textBoxLicenseKey6;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonProxy;
        private System.Windows.Forms.Label labelMessage;
    }
}
