namespace SortManagerSetting.Log
{
    partial class frmLogSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogSetting));
            this.chkLogFunction = new System.Windows.Forms.CheckBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblHundred = new System.Windows.Forms.Label();
            this.txtLogSize = new System.Windows.Forms.TextBox();
            this.lblLogSize = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkLogFunction
            // 
            this.chkLogFunction.AutoSize = true;
            this.chkLogFunction.Location = new System.Drawing.Point(12, 12);
            this.chkLogFunction.Name = "chkLogFunction";
            this.chkLogFunction.Size = new System.Drawing.Size(152, 16);
            this.chkLogFunction.TabIndex = 0;
            this.chkLogFunction.Text = "仕分けログ情報を保存する";
            this.chkLogFunction.UseVisualStyleBackColor = true;
            this.chkLogFunction.CheckedChanged += new System.EventHandler(this.chkLogFunction_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(12, 65);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(335, 45);
            this.lblMsg.TabIndex = 3;
            this.lblMsg.Text = "●『ログ保存期間』に設定された期間、ログを保存します。\r\n\r\n●『ログ保存期間』に『0』を設定すると、ログの削除が行われません。";
            // 
            // lblHundred
            // 
            this.lblHundred.AutoSize = true;
            this.lblHundred.Location = new System.Drawing.Point(193, 34);
            this.lblHundred.Name = "lblHundred";
            this.lblHundred.Size = new System.Drawing.Size(17, 12);
            this.lblHundred.TabIndex = 2;
            this.lblHundred.Text = "日";
            // 
            // txtLogSize
            // 
            this.txtLogSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLogSize.Location = new System.Drawing.Point(116, 31);
            this.txtLogSize.MaxLength = 3;
            this.txtLogSize.Name = "txtLogSize";
            this.txtLogSize.Size = new System.Drawing.Size(71, 19);
            this.txtLogSize.TabIndex = 1;
            this.txtLogSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLogSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogSize_KeyPress);
            // 
            // lblLogSize
            // 
            this.lblLogSize.AutoSize = true;
            this.lblLogSize.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLogSize.Location = new System.Drawing.Point(33, 35);
            this.lblLogSize.Name = "lblLogSize";
            this.lblLogSize.Size = new System.Drawing.Size(77, 12);
            this.lblLogSize.TabIndex = 0;
            this.lblLogSize.Text = "ログ保存期間：";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(268, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(182, 127);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmLogSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 163);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblHundred);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtLogSize);
            this.Controls.Add(this.lblLogSize);
            this.Controls.Add(this.chkLogFunction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ログ情報設定画面";
            this.Load += new System.EventHandler(this.frmLogSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkLogFunction;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblHundred;
        private System.Windows.Forms.TextBox txtLogSize;
        private System.Windows.Forms.Label lblLogSize;
    }
}
