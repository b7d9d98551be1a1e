namespace SortManagerSetting.Forms.Common.Box
{
    partial class frmInterval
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
            this.btnRgst = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbBoxInterval = new System.Windows.Forms.GroupBox();
            this.txtBoxInterval = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.lblBoxInterval = new System.Windows.Forms.Label();
            this.grbBoxInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRgst
            // 
            this.btnRgst.Location = new System.Drawing.Point(82, 61);
            this.btnRgst.Name = "btnRgst";
            this.btnRgst.Size = new System.Drawing.Size(75, 23);
            this.btnRgst.TabIndex = 1;
            this.btnRgst.Text = "*登録(&R)";
            this.btnRgst.UseVisualStyleBackColor = true;
            this.btnRgst.Click += new System.EventHandler(this.btnRgst_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(163, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grbBoxInterval
            // 
            this.grbBoxInterval.Controls.Add(this.txtBoxInterval);
            this.grbBoxInterval.Controls.Add(this.lblBoxInterval);
            this.grbBoxInterval.Location = new System.Drawing.Point(12, 12);
            this.grbBoxInterval.Name = "grbBoxInterval";
            this.grbBoxInterval.Size = new System.Drawing.Size(227, 43);
            this.grbBoxInterval.TabIndex = 0;
            this.grbBoxInterval.TabStop = false;
            this.grbBoxInterval.Text = "*BOX監視間隔";
            // 
            // txtBoxInterval
            // 
            this.txtBoxInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxInterval.Location = new System.Drawing.Point(162, 18);
            this.txtBoxInterval.MaxValue = 1440L;
            this.txtBoxInterval.MinValue = null;
            this.txtBoxInterval.Name = "txtBoxInterval";
            this.txtBoxInterval.Size = new System.Drawing.Size(59, 19);
            this.txtBoxInterval.TabIndex = 2;
            this.txtBoxInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBoxInterval
            // 
            this.lblBoxInterval.AutoSize = true;
            this.lblBoxInterval.Location = new System.Drawing.Point(6, 21);
            this.lblBoxInterval.Name = "lblBoxInterval";
            this.lblBoxInterval.Size = new System.Drawing.Size(89, 12);
            this.lblBoxInterval.TabIndex = 0;
            this.lblBoxInterval.Text = "*監視間隔（分）：";
            // 
            // frmInterval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 96);
            this.Controls.Add(this.btnRgst);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbBoxInterval);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInterval";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*BOX自動取得間隔設定";
            this.grbBoxInterval.ResumeLayout(false);
            this.grbBoxInterval.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRgst;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbBoxInterval;
        private System.Windows.Forms.Label lblBoxInterval;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtBoxInterval;
    }
}
