namespace SortManagerSetting.Forms.Version
{
    partial class frmLicenseDialog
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
            this.button1 = new System.Windows.Forms.Button();
            this.tbLicenseCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(176, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "閉じる";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbLicenseCode
            // 
            this.tbLicenseCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLicenseCode.Font = new System.Drawing.Font("ＭＳ ゴシック", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbLicenseCode.Location = new System.Drawing.Point(12, 24);
            this.tbLicenseCode.Name = "tbLicenseCode";
            this.tbLicenseCode.ReadOnly = true;
            this.tbLicenseCode.Size = new System.Drawing.Size(402, 22);
            this.tbLicenseCode.TabIndex = 2;
            this.tbLicenseCode.Text = "WWWW-WWWW-WWWW-WWWW-WWWW";
            this.tbLicenseCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frmLicenseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 95);
            this.Controls.Add(this.tbLicenseCode);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmLicenseDialog";
            this.ShowIcon = false;
            this.Text = "ライセンスコード";
            this.Load += new System.EventHandler(this.frmLicenseDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbLicenseCode;
    }
}
