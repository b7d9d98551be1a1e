namespace DeleteTool
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn MacAddress;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox grbMFPInfo;
        private System.Windows.Forms.DataGridView lstMFPList;
        private System.Windows.Forms.Button btnSearchSetting;
        private System.Windows.Forms.Label lblMFPList;
        private System.Windows.Forms.Button btnAPSetting;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.CheckBox ckbIPFunction;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblAddress3;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new
	System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.grbMFPInfo = new System.Windows.Forms.GroupBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.ckbIPFunction = new System.Windows.Forms.CheckBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblMFPList = new System.Windows.Forms.Label();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.lstMFPList = new System.Windows.Forms.DataGridView();
            this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MacAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblAddress3 = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.btnSearchSetting = new System.Windows.Forms.Button();
            this.btnAPSetting = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();



            //コントロールレイアウトを開始します。
            this.grbMFPInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMFPList)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(347, 466);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(292, 74);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(85, 25);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "検索(&S)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // grbMFPInfo
            // 
            this.grbMFPInfo.Controls.Add(this.lblIPAddress);
            this.grbMFPInfo.Controls.Add(this.txtAddress1);
            this.grbMFPInfo.Controls.Add(this.ckbIPFunction);
            this.grbMFPInfo.Controls.Add(this.txtAddress2);
            this.grbMFPInfo.Controls.Add(this.lblMFPList);
            this.grbMFPInfo.Controls.Add(this.txtAddress3);
            this.grbMFPInfo.Controls.Add(this.lstMFPList);
            this.grbMFPInfo.Controls.Add(this.txtAddress4);
            this.grbMFPInfo.Controls.Add(this.btnSearch);
            this.grbMFPInfo.Controls.Add(this.lblAddress1);
            this.grbMFPInfo.Controls.Add(this.lblAddress3);
            this.grbMFPInfo.Controls.Add(this.lblAddress2);
            this.grbMFPInfo.Location = new System.Drawing.Point(25, 125);
            this.grbMFPInfo.Name = "grbMFPInfo";
            this.grbMFPInfo.Size = new System.Drawing.Size(407, 324);
            this.grbMFPInfo.TabIndex = 2;
            this.grbMFPInfo.TabStop = false;
            this.grbMFPInfo.Text = "MFP情報";

            // lblIPAddress
            //
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(43, 47);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(57, 12);
            this.lblIPAddress.TabIndex = 25;
            this.lblIPAddress.Text = "IPアドレス：";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(107, 44);
            this.txtAddress1.MaxLength = 3;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(37, 19);
            this.txtAddress1.TabIndex = 18;
            this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress1_KeyPress);
            // 
            // ckbIPFunction
            // 
            this.ckbIPFunction.AutoSize = true;
            this.ckbIPFunction.Location = new System.Drawing.Point(28, 23);
            this.ckbIPFunction.Name = "ckbIPFunction";
            this.ckbIPFunction.Size = new System.Drawing.Size(154, 16);
            this.ckbIPFunction.TabIndex = 5;
            this.ckbIPFunction.Text = "IPアドレスを直接指定する。";
            this.ckbIPFunction.UseVisualStyleBackColor = true;
            this.ckbIPFunction.CheckedChanged += new System.EventHandler(this.ckbIPFunction_CheckedChanged);
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(158, 44);
            this.txtAddress2.MaxLength = 3;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(37, 19);
            this.txtAddress2.TabIndex = 19;
            this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress2_KeyPress);
            // 
            // lblMFPList
            // 
            this.lblMFPList.AutoSize = true;
            this.lblMFPList.Location = new System.Drawing.Point(26, 86);
            this.lblMFPList.Name = "lblMFPList";
            this.lblMFPList.Size = new System.Drawing.Size(54, 12);
            this.lblMFPList.TabIndex = 4;
            this.lblMFPList.Text = "MFP一覧:";
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(212, 44);
            this.txtAddress3.MaxLength = 3;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(37, 19);
            this.txtAddress3.TabIndex = 20;
            this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress3_KeyPress);
            // 
            // lstMFPList
            // 
            this.lstMFPList.AllowUserToAddRows = false;
            this.lstMFPList.AllowUserToDeleteRows = false;
            this.lstMFPList.AllowUserToResizeRows = false;
            this.lstMFPList.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstMFPList.ColumnHeadersHeightSizeMode =
		System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstMFPList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IPAddress,
            this.MacAddress});
            this.lstMFPList.Location = new System.Drawing.Point(28, 105);
            this.lstMFPList.MultiSelect = false;
            this.lstMFPList.Name = "lstMFPList";
            this.lstMFPList.ReadOnly = true;
            this.lstMFPList.RowHeadersVisible = false;
            this.lstMFPList.RowTemplate.Height = 21;
            this.lstMFPList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstMFPList.Size = new System.Drawing.Size(349, 199);
            this.lstMFPList.TabIndex = 3;
            // 
            // IPAddress
            // 
            this.IPAddress.HeaderText = "装置アドレス";
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = true;
            this.IPAddress.Width = 150;
            // 
            // MacAddress
            // 
            this.MacAddress.AutoSizeMode =
		System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MacAddress.HeaderText = "MACアドレス";
            this.MacAddress.Name = "MacAddress";
            this.MacAddress.ReadOnly = true;
            // 
            // txtAddress4
            // 
            this.txtAddress4.Location = new System.Drawing.Point(266, 44);
            this.txtAddress4.MaxLength = 3;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(37, 19);
            this.txtAddress4.TabIndex = 21;
            this.txtAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress4_KeyPress);
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(146, 47);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(9, 12);
            this.lblAddress1.TabIndex = 22;
            this.lblAddress1.Text = "_";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAddress3
            // 
            this.lblAddress3.AutoSize = true;
            this.lblAddress3.Location = new System.Drawing.Point(253, 47);
            this.lblAddress3.Name = "lblAddress3";
            this.lblAddress3.Size = new System.Drawing.Size(9, 12);
            this.lblAddress3.TabIndex = 24;
            this.lblAddress3.Text = "_";
            this.lblAddress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(200, 47);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(9, 12);
            this.lblAddress2.TabIndex = 23;
            this.lblAddress2.Text = "_";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSearchSetting
            // 
            this.btnSearchSetting.Location = new System.Drawing.Point(116, 83);
            this.btnSearchSetting.Name = "btnSearchSetting";
            this.btnSearchSetting.Size = new System.Drawing.Size(85, 25);
            this.btnSearchSetting.TabIndex = 2;
            this.btnSearchSetting.Text = "検索設定(&B)";
            this.btnSearchSetting.UseVisualStyleBackColor = true;
            this.btnSearchSetting.Click += new System.EventHandler(this.btnSearchSetting_Click);
            // 
            // btnAPSetting
            // 
            this.btnAPSetting.Location = new System.Drawing.Point(25, 83);
            this.btnAPSetting.Name = "btnAPSetting";
            this.btnAPSetting.Size = new System.Drawing.Size(85, 25);
            this.btnAPSetting.TabIndex = 3;
            this.btnAPSetting.Text = "AP設定(&A)";
            this.btnAPSetting.UseVisualStyleBackColor = true;
            this.btnAPSetting.Click += new System.EventHandler(this.btnAPSetting_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            this.pnlTitle.Controls.Add(this.pictureBox1);
            this.pnlTitle.Location = new System.Drawing.Point(0, -1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(462, 66);
            this.pnlTitle.TabIndex = 6;
            // 
            // pictureBox1
            //
            this.pictureBox1.Image = global::DeleteTool.Properties.Resources.タイトル1;
            this.pictureBox1.Location = new System.Drawing.Point(58, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(341, 51);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(457, 508);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.btnAPSetting);
            this.Controls.Add(this.grbMFPInfo);
            this.Controls.Add(this.btnSearchSetting);
            this.Controls.Add(this.btnClose);

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OpenAPIアプリケーション";
            this.Load += new System.EventHandler(this.frmMain_Load);
            //コントロールレイアウトを終了します。

            this.grbMFPInfo.ResumeLayout(false);
            this.grbMFPInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMFPList)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
