#pragma warning disable CS0109
namespace SortManagerSetting.Forms.Fax {
    partial class frmDestination {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.rdbMemoryBOX = new System.Windows.Forms.RadioButton();
            this.rdbPCFolder = new System.Windows.Forms.RadioButton();
            this.grbMemorySetting = new System.Windows.Forms.GroupBox();
            this.grpBOXFileFormat = new System.Windows.Forms.GroupBox();
            this.rbtnPdf = new System.Windows.Forms.RadioButton();
            this.rbtnTiff = new System.Windows.Forms.RadioButton();
            this.btnDetailSet = new System.Windows.Forms.Button();
            this.txtMemoryPass = new System.Windows.Forms.TextBox();
            this.lblMemoryPass = new System.Windows.Forms.Label();
            this.lblMemoryInterval = new System.Windows.Forms.Label();
            this.grbTransFolder = new System.Windows.Forms.GroupBox();
            this.rdbFTP = new System.Windows.Forms.RadioButton();
            this.rdbNetworkFolder = new System.Windows.Forms.RadioButton();
            this.rdbLocalFolder = new System.Windows.Forms.RadioButton();
            this.grbOtherSetting = new System.Windows.Forms.GroupBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.chkbIsRealTime = new System.Windows.Forms.CheckBox();
            this.btnRgst = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtMemoryInterval = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.userControlTargetFolder1 = new SortManagerSetting.UserControls.Custom.UserControlTargetFolder();
            this.txtInterval = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.grbMemorySetting.SuspendLayout();
            this.grpBOXFileFormat.SuspendLayout();
            this.grbTransFolder.SuspendLayout();
            this.grbOtherSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbMemoryBOX
            // 
            this.rdbMemoryBOX.AutoSize = true;
            this.rdbMemoryBOX.Location = new System.Drawing.Point(12, 252);
            this.rdbMemoryBOX.Name = "rdbMemoryBOX";
            this.rdbMemoryBOX.Size = new System.Drawing.Size(138, 16);
            this.rdbMemoryBOX.TabIndex = 2;
            this.rdbMemoryBOX.Text = "強制メモリーBOXへ転送";
            this.rdbMemoryBOX.UseVisualStyleBackColor = true;
            this.rdbMemoryBOX.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // rdbPCFolder
            // 
            this.rdbPCFolder.AutoSize = true;
            this.rdbPCFolder.Location = new System.Drawing.Point(12, 12);
            this.rdbPCFolder.Name = "rdbPCFolder";
            this.rdbPCFolder.Size = new System.Drawing.Size(117, 16);
            this.rdbPCFolder.TabIndex = 0;
            this.rdbPCFolder.Text = "PCフォルダーへ転送";
            this.rdbPCFolder.UseVisualStyleBackColor = true;
            this.rdbPCFolder.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // grbMemorySetting
            // 
            this.grbMemorySetting.Controls.Add(this.grpBOXFileFormat);
            this.grbMemorySetting.Controls.Add(this.btnDetailSet);
            this.grbMemorySetting.Controls.Add(this.txtMemoryInterval);
            this.grbMemorySetting.Controls.Add(this.txtMemoryPass);
            this.grbMemorySetting.Controls.Add(this.lblMemoryPass);
            this.grbMemorySetting.Controls.Add(this.lblMemoryInterval);
            this.grbMemorySetting.Location = new System.Drawing.Point(43, 274);
            this.grbMemorySetting.Name = "grbMemorySetting";
            this.grbMemorySetting.Size = new System.Drawing.Size(535, 88);
            this.grbMemorySetting.TabIndex = 3;
            this.grbMemorySetting.TabStop = false;
            this.grbMemorySetting.Text = "強制メモリーBOX設定";
            // 
            // grpBOXFileFormat
            // 
            this.grpBOXFileFormat.Controls.Add(this.rbtnPdf);
            this.grpBOXFileFormat.Controls.Add(this.rbtnTiff);
            this.grpBOXFileFormat.Location = new System.Drawing.Point(8, 43);
            this.grpBOXFileFormat.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.grpBOXFileFormat.Name = "grpBOXFileFormat";
            this.grpBOXFileFormat.Size = new System.Drawing.Size(521, 40);
            this.grpBOXFileFormat.TabIndex = 8;
            this.grpBOXFileFormat.TabStop = false;
            this.grpBOXFileFormat.Text = "ファイル形式";
            // 
            // rbtnPdf
            // 
            this.rbtnPdf.AutoCheck = false;
            this.rbtnPdf.AutoSize = true;
            this.rbtnPdf.Location = new System.Drawing.Point(158, 18);
            this.rbtnPdf.Name = "rbtnPdf";
            this.rbtnPdf.Size = new System.Drawing.Size(45, 16);
            this.rbtnPdf.TabIndex = 1;
            this.rbtnPdf.Text = "PDF";
            this.rbtnPdf.UseVisualStyleBackColor = true;
            // 
            // rbtnTiff
            // 
            this.rbtnTiff.AutoCheck = false;
            this.rbtnTiff.AutoSize = true;
            this.rbtnTiff.Checked = true;
            this.rbtnTiff.Location = new System.Drawing.Point(6, 18);
            this.rbtnTiff.Name = "rbtnTiff";
            this.rbtnTiff.Size = new System.Drawing.Size(47, 16);
            this.rbtnTiff.TabIndex = 0;
            this.rbtnTiff.TabStop = true;
            this.rbtnTiff.Text = "TIFF";
            this.rbtnTiff.UseVisualStyleBackColor = true;
            // 
            // btnDetailSet
            // 
            this.btnDetailSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetailSet.Location = new System.Drawing.Point(451, 16);
            this.btnDetailSet.Name = "btnDetailSet";
            this.btnDetailSet.Size = new System.Drawing.Size(78, 23);
            this.btnDetailSet.TabIndex = 5;
            this.btnDetailSet.Text = "詳細設定(&D)";
            this.btnDetailSet.UseVisualStyleBackColor = true;
            this.btnDetailSet.Click += new System.EventHandler(this.btnDetailSet_Click);
            // 
            // txtMemoryPass
            // 
            this.txtMemoryPass.Location = new System.Drawing.Point(241, 18);
            this.txtMemoryPass.MaxLength = 9;
            this.txtMemoryPass.Name = "txtMemoryPass";
            this.txtMemoryPass.PasswordChar = '*';
            this.txtMemoryPass.Size = new System.Drawing.Size(179, 19);
            this.txtMemoryPass.TabIndex = 2;
            this.txtMemoryPass.WordWrap = false;
            // 
            // lblMemoryPass
            // 
            this.lblMemoryPass.AutoSize = true;
            this.lblMemoryPass.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMemoryPass.Location = new System.Drawing.Point(177, 21);
            this.lblMemoryPass.Name = "lblMemoryPass";
            this.lblMemoryPass.Size = new System.Drawing.Size(58, 12);
            this.lblMemoryPass.TabIndex = 0;
            this.lblMemoryPass.Text = "パスワード：";
            // 
            // lblMemoryInterval
            // 
            this.lblMemoryInterval.AutoSize = true;
            this.lblMemoryInterval.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMemoryInterval.Location = new System.Drawing.Point(6, 21);
            this.lblMemoryInterval.Name = "lblMemoryInterval";
            this.lblMemoryInterval.Size = new System.Drawing.Size(83, 12);
            this.lblMemoryInterval.TabIndex = 0;
            this.lblMemoryInterval.Text = "監視間隔（分）：";
            // 
            // grbTransFolder
            // 
            this.grbTransFolder.Controls.Add(this.rdbFTP);
            this.grbTransFolder.Controls.Add(this.rdbNetworkFolder);
            this.grbTransFolder.Controls.Add(this.rdbLocalFolder);
            this.grbTransFolder.Controls.Add(this.userControlTargetFolder1);
            this.grbTransFolder.Controls.Add(this.grbOtherSetting);
            this.grbTransFolder.Location = new System.Drawing.Point(43, 34);
            this.grbTransFolder.Name = "grbTransFolder";
            this.grbTransFolder.Size = new System.Drawing.Size(535, 212);
            this.grbTransFolder.TabIndex = 1;
            this.grbTransFolder.TabStop = false;
            this.grbTransFolder.Text = "転送先フォルダー";
            // 
            // rdbFTP
            // 
            this.rdbFTP.AutoSize = true;
            this.rdbFTP.Location = new System.Drawing.Point(348, 18);
            this.rdbFTP.Name = "rdbFTP";
            this.rdbFTP.Size = new System.Drawing.Size(44, 16);
            this.rdbFTP.TabIndex = 2;
            this.rdbFTP.TabStop = true;
            this.rdbFTP.Text = "FTP";
            this.rdbFTP.UseVisualStyleBackColor = true;
            this.rdbFTP.Visible = false;
            this.rdbFTP.CheckedChanged += new System.EventHandler(this.rdbFTP_CheckedChanged);
            // 
            // rdbNetworkFolder
            // 
            this.rdbNetworkFolder.AutoSize = true;
            this.rdbNetworkFolder.Location = new System.Drawing.Point(170, 18);
            this.rdbNetworkFolder.Name = "rdbNetworkFolder";
            this.rdbNetworkFolder.Size = new System.Drawing.Size(97, 16);
            this.rdbNetworkFolder.TabIndex = 1;
            this.rdbNetworkFolder.TabStop = true;
            this.rdbNetworkFolder.Text = "NetworkFolder";
            this.rdbNetworkFolder.UseVisualStyleBackColor = true;
            this.rdbNetworkFolder.CheckedChanged += new System.EventHandler(this.rdbNetworkFolder_CheckedChanged);
            // 
            // rdbLocalFolder
            // 
            this.rdbLocalFolder.AutoSize = true;
            this.rdbLocalFolder.Location = new System.Drawing.Point(6, 18);
            this.rdbLocalFolder.Name = "rdbLocalFolder";
            this.rdbLocalFolder.Size = new System.Drawing.Size(82, 16);
            this.rdbLocalFolder.TabIndex = 0;
            this.rdbLocalFolder.TabStop = true;
            this.rdbLocalFolder.Text = "LocalFolder";
            this.rdbLocalFolder.UseVisualStyleBackColor = true;
            this.rdbLocalFolder.CheckedChanged += new System.EventHandler(this.rdbLocalFolder_CheckedChanged);
            // 
            // grbOtherSetting
            // 
            this.grbOtherSetting.Controls.Add(this.txtInterval);
            this.grbOtherSetting.Controls.Add(this.lblInterval);
            this.grbOtherSetting.Controls.Add(this.chkbIsRealTime);
            this.grbOtherSetting.Location = new System.Drawing.Point(6, 163);
            this.grbOtherSetting.Name = "grbOtherSetting";
            this.grbOtherSetting.Size = new System.Drawing.Size(523, 43);
            this.grbOtherSetting.TabIndex = 4;
            this.grbOtherSetting.TabStop = false;
            this.grbOtherSetting.Text = "フォルダー監視設定";
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInterval.Location = new System.Drawing.Point(169, 21);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(83, 12);
            this.lblInterval.TabIndex = 0;
            this.lblInterval.Text = "監視間隔（分）：";
            // 
            // chkbIsRealTime
            // 
            this.chkbIsRealTime.AutoSize = true;
            this.chkbIsRealTime.Checked = true;
            this.chkbIsRealTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbIsRealTime.Location = new System.Drawing.Point(6, 20);
            this.chkbIsRealTime.Name = "chkbIsRealTime";
            this.chkbIsRealTime.Size = new System.Drawing.Size(129, 16);
            this.chkbIsRealTime.TabIndex = 0;
            this.chkbIsRealTime.Text = "リアルタイムに監視する";
            this.chkbIsRealTime.UseVisualStyleBackColor = true;
            this.chkbIsRealTime.CheckedChanged += new System.EventHandler(this.chkbIsRealTime_CheckedChanged);
            // 
            // btnRgst
            // 
            this.btnRgst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRgst.Location = new System.Drawing.Point(421, 371);
            this.btnRgst.Name = "btnRgst";
            this.btnRgst.Size = new System.Drawing.Size(75, 23);
            this.btnRgst.TabIndex = 4;
            this.btnRgst.Text = "登録(&R)";
            this.btnRgst.UseVisualStyleBackColor = true;
            this.btnRgst.Click += new System.EventHandler(this.btnRgst_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(502, 371);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtMemoryInterval
            // 
            this.txtMemoryInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMemoryInterval.Location = new System.Drawing.Point(95, 18);
            this.txtMemoryInterval.MaxLength = 3;
            this.txtMemoryInterval.MaxValue = ((long?)(999));
            this.txtMemoryInterval.MinValue = null;
            this.txtMemoryInterval.Name = "txtMemoryInterval";
            this.txtMemoryInterval.Size = new System.Drawing.Size(42, 19);
            this.txtMemoryInterval.TabIndex = 1;
            this.txtMemoryInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // userControlTargetFolder1
            // 
            this.userControlTargetFolder1.Location = new System.Drawing.Point(6, 40);
            this.userControlTargetFolder1.Name = "userControlTargetFolder1";
            this.userControlTargetFolder1.Size = new System.Drawing.Size(523, 117);
            this.userControlTargetFolder1.TabIndex = 3;
            // 
            // txtInterval
            // 
            this.txtInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtInterval.Location = new System.Drawing.Point(258, 18);
            this.txtInterval.MaxLength = 3;
            this.txtInterval.MaxValue = ((long?)(999));
            this.txtInterval.MinValue = null;
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(42, 19);
            this.txtInterval.TabIndex = 1;
            this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmDestination
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 406);
            this.Controls.Add(this.rdbMemoryBOX);
            this.Controls.Add(this.rdbPCFolder);
            this.Controls.Add(this.grbMemorySetting);
            this.Controls.Add(this.grbTransFolder);
            this.Controls.Add(this.btnRgst);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDestination";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FAX連携転送先設定";
            this.grbMemorySetting.ResumeLayout(false);
            this.grbMemorySetting.PerformLayout();
            this.grpBOXFileFormat.ResumeLayout(false);
            this.grpBOXFileFormat.PerformLayout();
            this.grbTransFolder.ResumeLayout(false);
            this.grbTransFolder.PerformLayout();
            this.grbOtherSetting.ResumeLayout(false);
            this.grbOtherSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rdbMemoryBOX;
        private System.Windows.Forms.RadioButton rdbPCFolder;
        private System.Windows.Forms.GroupBox grbMemorySetting;
        private System.Windows.Forms.TextBox txtMemoryPass;
        private System.Windows.Forms.Label lblMemoryPass;
        private System.Windows.Forms.Label lblMemoryInterval;
        private System.Windows.Forms.GroupBox grbTransFolder;
        private System.Windows.Forms.GroupBox grbOtherSetting;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.CheckBox chkbIsRealTime;
        private System.Windows.Forms.Button btnRgst;
        private System.Windows.Forms.Button btnCancel;
        private UserControls.Custom.UserControlTargetFolder userControlTargetFolder1;
        private UserControls.Custom.UserControlNumericTextBox txtInterval;
        private UserControls.Custom.UserControlNumericTextBox txtMemoryInterval;
        private System.Windows.Forms.RadioButton rdbFTP;
        private System.Windows.Forms.RadioButton rdbNetworkFolder;
        private System.Windows.Forms.RadioButton rdbLocalFolder;
        private System.Windows.Forms.Button btnDetailSet;
        private System.Windows.Forms.GroupBox grpBOXFileFormat;
        private System.Windows.Forms.RadioButton rbtnPdf;
        private System.Windows.Forms.RadioButton rbtnTiff;
    }
}
#pragma warning restore CS0109
