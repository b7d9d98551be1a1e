namespace SortManagerSetting.UserControls.List
{
    partial class UserControlSortByMFP
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbMFP = new System.Windows.Forms.GroupBox();
            this.lblDispMFPRgstStates = new System.Windows.Forms.Label();
            this.lblMFPRgstStates = new System.Windows.Forms.Label();
            this.grbSort = new System.Windows.Forms.GroupBox();
            this.txtSortPath = new System.Windows.Forms.TextBox();
            this.txtSortName = new System.Windows.Forms.TextBox();
            this.lblSortPath = new System.Windows.Forms.Label();
            this.lblSortName = new System.Windows.Forms.Label();
            this.rtbMFP = new System.Windows.Forms.RichTextBox();
            this.lblMFP = new System.Windows.Forms.Label();
            this.grbMFP.SuspendLayout();
            this.grbSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbMFP
            // 
            this.grbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbMFP.Controls.Add(this.lblDispMFPRgstStates);
            this.grbMFP.Controls.Add(this.lblMFPRgstStates);
            this.grbMFP.Controls.Add(this.grbSort);
            this.grbMFP.Controls.Add(this.rtbMFP);
            this.grbMFP.Controls.Add(this.lblMFP);
            this.grbMFP.Location = new System.Drawing.Point(3, 4);
            this.grbMFP.Name = "grbMFP";
            this.grbMFP.Size = new System.Drawing.Size(248, 281);
            this.grbMFP.TabIndex = 3;
            this.grbMFP.TabStop = false;
            this.grbMFP.Text = "*複合機情報";
            // 
            // lblDispMFPRgstStates
            // 
            this.lblDispMFPRgstStates.Location = new System.Drawing.Point(80, 56);
            this.lblDispMFPRgstStates.Name = "lblDispMFPRgstStates";
            this.lblDispMFPRgstStates.Size = new System.Drawing.Size(74, 12);
            this.lblDispMFPRgstStates.TabIndex = 9;
            this.lblDispMFPRgstStates.Text = "lblDispMFPRgstStates";
            // 
            // lblMFPRgstStates
            // 
            this.lblMFPRgstStates.Location = new System.Drawing.Point(6, 56);
            this.lblMFPRgstStates.Name = "lblMFPRgstStates";
            this.lblMFPRgstStates.Size = new System.Drawing.Size(74, 12);
            this.lblMFPRgstStates.TabIndex = 8;
            this.lblMFPRgstStates.Text = "*AP登録状態：";
            // 
            // grbSort
            // 
            this.grbSort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbSort.Controls.Add(this.txtSortPath);
            this.grbSort.Controls.Add(this.txtSortName);
            this.grbSort.Controls.Add(this.lblSortPath);
            this.grbSort.Controls.Add(this.lblSortName);
            this.grbSort.Location = new System.Drawing.Point(6, 81);
            this.grbSort.Name = "grbSort";
            this.grbSort.Size = new System.Drawing.Size(236, 68);
            this.grbSort.TabIndex = 7;
            this.grbSort.TabStop = false;
            this.grbSort.Text = "*仕分先設定";
            // 
            // txtSortPath
            // 
            this.txtSortPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSortPath.Location = new System.Drawing.Point(47, 43);
            this.txtSortPath.Name = "txtSortPath";
            this.txtSortPath.ReadOnly = true;
            this.txtSortPath.Size = new System.Drawing.Size(183, 19);
            this.txtSortPath.TabIndex = 3;
            this.txtSortPath.TabStop = false;
            // 
            // txtSortName
            // 
            this.txtSortName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSortName.Location = new System.Drawing.Point(47, 18);
            this.txtSortName.Name = "txtSortName";
            this.txtSortName.ReadOnly = true;
            this.txtSortName.Size = new System.Drawing.Size(183, 19);
            this.txtSortName.TabIndex = 2;
            this.txtSortName.TabStop = false;
            // 
            // lblSortPath
            // 
            this.lblSortPath.AutoSize = true;
            this.lblSortPath.Location = new System.Drawing.Point(6, 46);
            this.lblSortPath.Name = "lblSortPath";
            this.lblSortPath.Size = new System.Drawing.Size(36, 12);
            this.lblSortPath.TabIndex = 1;
            this.lblSortPath.Text = "*パス：";
            // 
            // lblSortName
            // 
            this.lblSortName.AutoSize = true;
            this.lblSortName.Location = new System.Drawing.Point(6, 21);
            this.lblSortName.Name = "lblSortName";
            this.lblSortName.Size = new System.Drawing.Size(41, 12);
            this.lblSortName.TabIndex = 0;
            this.lblSortName.Text = "*名称：";
            // 
            // rtbMFP
            // 
            this.rtbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbMFP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMFP.Location = new System.Drawing.Point(82, 15);
            this.rtbMFP.Name = "rtbMFP";
            this.rtbMFP.ReadOnly = true;
            this.rtbMFP.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbMFP.Size = new System.Drawing.Size(160, 28);
            this.rtbMFP.TabIndex = 6;
            this.rtbMFP.TabStop = false;
            this.rtbMFP.Text = "rtbMFP";
            // 
            // lblMFP
            // 
            this.lblMFP.Location = new System.Drawing.Point(6, 15);
            this.lblMFP.Name = "lblMFP";
            this.lblMFP.Size = new System.Drawing.Size(74, 12);
            this.lblMFP.TabIndex = 1;
            this.lblMFP.Text = "*対象複合機：";
            // 
            // UserControlSortByMFP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbMFP);
            this.Name = "UserControlSortByMFP";
            this.Size = new System.Drawing.Size(254, 288);
            this.Load += new System.EventHandler(this.UserControlSortByMFP_Load);
            this.grbMFP.ResumeLayout(false);
            this.grbSort.ResumeLayout(false);
            this.grbSort.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbMFP;
        private System.Windows.Forms.GroupBox grbSort;
        private System.Windows.Forms.TextBox txtSortPath;
        private System.Windows.Forms.TextBox txtSortName;
        private System.Windows.Forms.Label lblSortPath;
        private System.Windows.Forms.Label lblSortName;
        private System.Windows.Forms.RichTextBox rtbMFP;
        private System.Windows.Forms.Label lblMFP;
        private System.Windows.Forms.Label lblDispMFPRgstStates;
        private System.Windows.Forms.Label lblMFPRgstStates;
    }
}
