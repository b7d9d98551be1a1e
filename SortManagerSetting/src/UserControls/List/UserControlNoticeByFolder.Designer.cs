namespace SortManagerSetting.UserControls.List
{
    partial class UserControlNoticeByFolder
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
        private void InitializeComponent() {
            this.grbMFP = new System.Windows.Forms.GroupBox();
            this.lblNoticeFolderList = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.dgvNoticeFolderList = new System.Windows.Forms.DataGridView();
            this.rtbNoticeRoot = new System.Windows.Forms.RichTextBox();
            this.lblNoticeRoot = new System.Windows.Forms.Label();
            this.rtbMFP = new System.Windows.Forms.RichTextBox();
            this.lblMFP = new System.Windows.Forms.Label();
            this.ClmFolderPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmNoticeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbMFP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNoticeFolderList)).BeginInit();
            this.SuspendLayout();
            // 
            // grbMFP
            // 
            this.grbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbMFP.Controls.Add(this.lblNoticeFolderList);
            this.grbMFP.Controls.Add(this.btnSetting);
            this.grbMFP.Controls.Add(this.dgvNoticeFolderList);
            this.grbMFP.Controls.Add(this.rtbNoticeRoot);
            this.grbMFP.Controls.Add(this.lblNoticeRoot);
            this.grbMFP.Controls.Add(this.rtbMFP);
            this.grbMFP.Controls.Add(this.lblMFP);
            this.grbMFP.Location = new System.Drawing.Point(3, 4);
            this.grbMFP.Name = "grbMFP";
            this.grbMFP.Size = new System.Drawing.Size(229, 332);
            this.grbMFP.TabIndex = 0;
            this.grbMFP.TabStop = false;
            this.grbMFP.Text = "*複合機情報";
            // 
            // lblNoticeFolderList
            // 
            this.lblNoticeFolderList.Location = new System.Drawing.Point(6, 104);
            this.lblNoticeFolderList.Name = "lblNoticeFolderList";
            this.lblNoticeFolderList.Size = new System.Drawing.Size(134, 12);
            this.lblNoticeFolderList.TabIndex = 0;
            this.lblNoticeFolderList.Text = "*お知らせ対象フォルダー：";
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetting.Location = new System.Drawing.Point(148, 303);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(75, 23);
            this.btnSetting.TabIndex = 2;
            this.btnSetting.Text = "*設定(&S)";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // dgvNoticeFolderList
            // 
            this.dgvNoticeFolderList.AllowUserToAddRows = false;
            this.dgvNoticeFolderList.AllowUserToDeleteRows = false;
            this.dgvNoticeFolderList.AllowUserToResizeRows = false;
            this.dgvNoticeFolderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNoticeFolderList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNoticeFolderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvNoticeFolderList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmFolderPath,
            this.ClmNoticeName});
            this.dgvNoticeFolderList.Location = new System.Drawing.Point(8, 119);
            this.dgvNoticeFolderList.Name = "dgvNoticeFolderList";
            this.dgvNoticeFolderList.ReadOnly = true;
            this.dgvNoticeFolderList.RowHeadersVisible = false;
            this.dgvNoticeFolderList.RowTemplate.Height = 21;
            this.dgvNoticeFolderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNoticeFolderList.Size = new System.Drawing.Size(215, 178);
            this.dgvNoticeFolderList.StandardTab = true;
            this.dgvNoticeFolderList.TabIndex = 1;
            // 
            // rtbNoticeRoot
            // 
            this.rtbNoticeRoot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbNoticeRoot.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbNoticeRoot.DetectUrls = false;
            this.rtbNoticeRoot.Location = new System.Drawing.Point(8, 64);
            this.rtbNoticeRoot.Name = "rtbNoticeRoot";
            this.rtbNoticeRoot.ReadOnly = true;
            this.rtbNoticeRoot.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbNoticeRoot.Size = new System.Drawing.Size(215, 32);
            this.rtbNoticeRoot.TabIndex = 0;
            this.rtbNoticeRoot.TabStop = false;
            this.rtbNoticeRoot.Text = "richTextBox1";
            // 
            // lblNoticeRoot
            // 
            this.lblNoticeRoot.Location = new System.Drawing.Point(6, 49);
            this.lblNoticeRoot.Name = "lblNoticeRoot";
            this.lblNoticeRoot.Size = new System.Drawing.Size(87, 12);
            this.lblNoticeRoot.TabIndex = 0;
            this.lblNoticeRoot.Text = "*仕分先ルート：";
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
            this.rtbMFP.Size = new System.Drawing.Size(141, 32);
            this.rtbMFP.TabIndex = 0;
            this.rtbMFP.TabStop = false;
            this.rtbMFP.Text = "rtbMFP";
            // 
            // lblMFP
            // 
            this.lblMFP.Location = new System.Drawing.Point(6, 15);
            this.lblMFP.Name = "lblMFP";
            this.lblMFP.Size = new System.Drawing.Size(74, 12);
            this.lblMFP.TabIndex = 0;
            this.lblMFP.Text = "*対象複合機：";
            // 
            // ClmFolderPath
            // 
            this.ClmFolderPath.HeaderText = "*フォルダーパス";
            this.ClmFolderPath.Name = "ClmFolderPath";
            this.ClmFolderPath.ReadOnly = true;
            this.ClmFolderPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmFolderPath.Width = 112;
            // 
            // ClmNoticeName
            // 
            this.ClmNoticeName.HeaderText = "*お知らせ先名称";
            this.ClmNoticeName.Name = "ClmNoticeName";
            this.ClmNoticeName.ReadOnly = true;
            this.ClmNoticeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UserControlNoticeByFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbMFP);
            this.Name = "UserControlNoticeByFolder";
            this.Size = new System.Drawing.Size(235, 339);
            this.Load += new System.EventHandler(this.UserControlNoticeByFolder_Load);
            this.grbMFP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNoticeFolderList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbMFP;
        private System.Windows.Forms.Label lblNoticeFolderList;
        private System.Windows.Forms.DataGridView dgvNoticeFolderList;
        private System.Windows.Forms.RichTextBox rtbNoticeRoot;
        private System.Windows.Forms.Label lblNoticeRoot;
        private System.Windows.Forms.RichTextBox rtbMFP;
        private System.Windows.Forms.Label lblMFP;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmFolderPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNoticeName;
    }
}
