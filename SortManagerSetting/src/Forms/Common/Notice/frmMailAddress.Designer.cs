namespace SortManagerSetting.Forms.Common.Notice
{
    partial class frmMailAddress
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
            this.txtMailAddress = new System.Windows.Forms.TextBox();
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.btnRgst = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkIsAttachment = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtMailAddress
            // 
            this.txtMailAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMailAddress.Location = new System.Drawing.Point(93, 12);
            this.txtMailAddress.MaxLength = 255;
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.Size = new System.Drawing.Size(539, 19);
            this.txtMailAddress.TabIndex = 1;
            // 
            // lblMailAddress
            // 
            this.lblMailAddress.AutoSize = true;
            this.lblMailAddress.Location = new System.Drawing.Point(12, 15);
            this.lblMailAddress.Name = "lblMailAddress";
            this.lblMailAddress.Size = new System.Drawing.Size(81, 12);
            this.lblMailAddress.TabIndex = 0;
            this.lblMailAddress.Text = "*メールアドレス：";
            // 
            // btnRgst
            // 
            this.btnRgst.Location = new System.Drawing.Point(475, 37);
            this.btnRgst.Name = "btnRgst";
            this.btnRgst.Size = new System.Drawing.Size(75, 23);
            this.btnRgst.TabIndex = 3;
            this.btnRgst.Text = "*登録(&R)";
            this.btnRgst.UseVisualStyleBackColor = true;
            this.btnRgst.Click += new System.EventHandler(this.btnRgst_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(556, 37);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkIsAttachment
            // 
            this.chkIsAttachment.AutoSize = true;
            this.chkIsAttachment.Location = new System.Drawing.Point(14, 41);
            this.chkIsAttachment.Name = "chkIsAttachment";
            this.chkIsAttachment.Size = new System.Drawing.Size(150, 16);
            this.chkIsAttachment.TabIndex = 2;
            this.chkIsAttachment.Text = "*仕分けファイルを添付する";
            this.chkIsAttachment.UseVisualStyleBackColor = true;
            // 
            // frmMailAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 72);
            this.Controls.Add(this.chkIsAttachment);
            this.Controls.Add(this.txtMailAddress);
            this.Controls.Add(this.lblMailAddress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRgst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*メール通知設定";
            this.Load += new System.EventHandler(this.frmMailAddress_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMailAddress;
        private System.Windows.Forms.Button btnRgst;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtMailAddress;
        private System.Windows.Forms.CheckBox chkIsAttachment;
    }
}
