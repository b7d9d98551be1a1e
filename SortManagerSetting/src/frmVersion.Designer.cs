namespace SortManagerSetting
{
    partial class frmVersion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVersion));
            this.lblProductname = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblProductIntroduction = new System.Windows.Forms.Label();
            this.lklUrl = new System.Windows.Forms.LinkLabel();
            this.lklHelpUrl = new System.Windows.Forms.LinkLabel();
            this.lblHelp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProductname
            // 
            this.lblProductname.AutoSize = true;
            this.lblProductname.Location = new System.Drawing.Point(237, 20);
            this.lblProductname.Name = "lblProductname";
            this.lblProductname.Size = new System.Drawing.Size(41, 12);
            this.lblProductname.TabIndex = 0;
            this.lblProductname.Text = "製品名";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(237, 39);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(74, 12);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "製品バージョン";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(237, 58);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(81, 12);
            this.lblCopyright.TabIndex = 2;
            this.lblCopyright.Text = "コピーライト情報";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(491, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(21, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(194, 142);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // lblProductIntroduction
            // 
            this.lblProductIntroduction.AutoSize = true;
            this.lblProductIntroduction.Location = new System.Drawing.Point(237, 77);
            this.lblProductIntroduction.Name = "lblProductIntroduction";
            this.lblProductIntroduction.Size = new System.Drawing.Size(53, 12);
            this.lblProductIntroduction.TabIndex = 5;
            this.lblProductIntroduction.Text = "製品紹介";
            // 
            // lklUrl
            // 
            this.lklUrl.ActiveLinkColor = System.Drawing.Color.Black;
            this.lklUrl.AutoSize = true;
            this.lklUrl.LinkColor = System.Drawing.Color.Blue;
            this.lklUrl.Location = new System.Drawing.Point(237, 98);
            this.lklUrl.Name = "lklUrl";
            this.lklUrl.Size = new System.Drawing.Size(83, 12);
            this.lklUrl.TabIndex = 7;
            this.lklUrl.TabStop = true;
            this.lklUrl.Text = "製品紹介ページ";
            this.lklUrl.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lklUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklUrl_LinkClicked);
            // 
            // lklHelpUrl
            // 
            this.lklHelpUrl.ActiveLinkColor = System.Drawing.Color.Black;
            this.lklHelpUrl.AutoSize = true;
            this.lklHelpUrl.LinkColor = System.Drawing.Color.Blue;
            this.lklHelpUrl.Location = new System.Drawing.Point(236, 136);
            this.lklHelpUrl.Name = "lklHelpUrl";
            this.lklHelpUrl.Size = new System.Drawing.Size(93, 12);
            this.lklHelpUrl.TabIndex = 9;
            this.lklHelpUrl.TabStop = true;
            this.lklHelpUrl.Text = "よくある質問ページ";
            this.lklHelpUrl.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lklHelpUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklHelpUrl_LinkClicked);
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(236, 117);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(29, 12);
            this.lblHelp.TabIndex = 8;
            this.lblHelp.Text = "質問";
            // 
            // frmVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 205);
            this.Controls.Add(this.lklHelpUrl);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.lklUrl);
            this.Controls.Add(this.lblProductIntroduction);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProductname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仕分け名人バージョン情報";
            this.Load += new System.EventHandler(this.frmVersion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProductname;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblProductIntroduction;
        private System.Windows.Forms.LinkLabel lklUrl;
        private System.Windows.Forms.LinkLabel lklHelpUrl;
        private System.Windows.Forms.Label lblHelp;
    }
}
