namespace SortManagerSetting.Panel
{
    partial class frmMFPList
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMFPList));
            this.lstMFPList = new System.Windows.Forms.DataGridView();
            this.MACAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MFPName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.lstMFPList)).BeginInit();
            this.SuspendLayout();
            // 
            // lstMFPList
            // 
            this.lstMFPList.AllowUserToAddRows = false;
            this.lstMFPList.AllowUserToResizeRows = false;
            this.lstMFPList.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstMFPList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstMFPList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MACAddress,
            this.IPAddress,
            this.ModelName,
            this.Version,
            this.MFPName});
            this.lstMFPList.Location = new System.Drawing.Point(12, 15);
            this.lstMFPList.MultiSelect = false;
            this.lstMFPList.Name = "lstMFPList";
            this.lstMFPList.ReadOnly = true;
            this.lstMFPList.RowHeadersVisible = false;
            this.lstMFPList.RowTemplate.Height = 21;
            this.lstMFPList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstMFPList.Size = new System.Drawing.Size(655, 253);
            this.lstMFPList.TabIndex = 0;
            // 
            // MACAddress
            // 
            this.MACAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.MACAddress.HeaderText = "MACアドレス";
            this.MACAddress.MinimumWidth = 102;
            this.MACAddress.Name = "MACAddress";
            this.MACAddress.ReadOnly = true;
            this.MACAddress.Width = 102;
            // 
            // IPAddress
            // 
            this.IPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.IPAddress.HeaderText = "装置アドレス";
            this.IPAddress.MinimumWidth = 100;
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = true;
            // 
            // ModelName
            // 
            this.ModelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ModelName.HeaderText = "モデル名";
            this.ModelName.MinimumWidth = 200;
            this.ModelName.Name = "ModelName";
            this.ModelName.ReadOnly = true;
            this.ModelName.Width = 200;
            // 
            // Version
            // 
            this.Version.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Version.HeaderText = "バージョン";
            this.Version.MinimumWidth = 100;
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            // 
            // MFPName
            // 
            this.MFPName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.MFPName.HeaderText = "登録済み装置名";
            this.MFPName.MinimumWidth = 150;
            this.MFPName.Name = "MFPName";
            this.MFPName.ReadOnly = true;
            this.MFPName.Width = 150;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(12, 274);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "再検索(&F)";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(501, 274);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(587, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmMFPList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 308);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lstMFPList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMFPList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MFP検索結果画面";
            this.Load += new System.EventHandler(this.frmMFPList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstMFPList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView lstMFPList;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn MACAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.DataGridViewTextBoxColumn MFPName;
    }
}
