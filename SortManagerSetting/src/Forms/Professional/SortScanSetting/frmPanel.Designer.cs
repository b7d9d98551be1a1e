namespace SortManagerSetting.Forms.Professional.SortScanSetting
{
    partial class frmPanel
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
            this.grbAPButton = new System.Windows.Forms.GroupBox();
            this.pbxAPButton = new System.Windows.Forms.PictureBox();
            this.lblButtonName = new System.Windows.Forms.Label();
            this.txtButtonName = new System.Windows.Forms.TextBox();
            this.grbScanSortDisplay = new System.Windows.Forms.GroupBox();
            this.rdbScanSortDisplayUseButton = new System.Windows.Forms.RadioButton();
            this.pbxDirectory = new System.Windows.Forms.PictureBox();
            this.pnlDirectorySetting = new System.Windows.Forms.Panel();
            this.chkIsStudyFunction = new System.Windows.Forms.CheckBox();
            this.lblCategoryListType = new System.Windows.Forms.Label();
            this.lblMaxSortLayerFolder = new System.Windows.Forms.Label();
            this.cmbMaxSortLayerFolder = new System.Windows.Forms.ComboBox();
            this.lblLayer = new System.Windows.Forms.Label();
            this.cmbCategoryListType = new System.Windows.Forms.ComboBox();
            this.rdbScanSortDisplayDirectory = new System.Windows.Forms.RadioButton();
            this.pbxUseButton = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbUseButton = new System.Windows.Forms.GroupBox();
            this.chkDpiLockCheckBox = new System.Windows.Forms.CheckBox();
            this.lblJobTicketListType = new System.Windows.Forms.Label();
            this.cmbJobTicketListType = new System.Windows.Forms.ComboBox();
            this.grbAPButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAPButton)).BeginInit();
            this.grbScanSortDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDirectory)).BeginInit();
            this.pnlDirectorySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUseButton)).BeginInit();
            this.grbUseButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAPButton
            // 
            this.grbAPButton.Controls.Add(this.pbxAPButton);
            this.grbAPButton.Controls.Add(this.lblButtonName);
            this.grbAPButton.Controls.Add(this.txtButtonName);
            this.grbAPButton.Location = new System.Drawing.Point(12, 12);
            this.grbAPButton.Name = "grbAPButton";
            this.grbAPButton.Size = new System.Drawing.Size(635, 131);
            this.grbAPButton.TabIndex = 1;
            this.grbAPButton.TabStop = false;
            this.grbAPButton.Text = "APButton";
            // 
            // pbxAPButton
            // 
            this.pbxAPButton.Image = global::SortManagerSetting.Properties.Resources._46_Panel_APButton;
            this.pbxAPButton.Location = new System.Drawing.Point(62, 43);
            this.pbxAPButton.Name = "pbxAPButton";
            this.pbxAPButton.Size = new System.Drawing.Size(237, 82);
            this.pbxAPButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxAPButton.TabIndex = 2;
            this.pbxAPButton.TabStop = false;
            // 
            // lblButtonName
            // 
            this.lblButtonName.AutoSize = true;
            this.lblButtonName.Location = new System.Drawing.Point(6, 21);
            this.lblButtonName.Name = "lblButtonName";
            this.lblButtonName.Size = new System.Drawing.Size(68, 12);
            this.lblButtonName.TabIndex = 0;
            this.lblButtonName.Text = "ButtonName";
            // 
            // txtButtonName
            // 
            this.txtButtonName.Location = new System.Drawing.Point(62, 18);
            this.txtButtonName.MaxLength = 8;
            this.txtButtonName.Name = "txtButtonName";
            this.txtButtonName.Size = new System.Drawing.Size(120, 19);
            this.txtButtonName.TabIndex = 2;
            // 
            // grbScanSortDisplay
            // 
            this.grbScanSortDisplay.Controls.Add(this.rdbScanSortDisplayUseButton);
            this.grbScanSortDisplay.Controls.Add(this.pbxDirectory);
            this.grbScanSortDisplay.Controls.Add(this.pnlDirectorySetting);
            this.grbScanSortDisplay.Controls.Add(this.rdbScanSortDisplayDirectory);
            this.grbScanSortDisplay.Controls.Add(this.pbxUseButton);
            this.grbScanSortDisplay.Location = new System.Drawing.Point(12, 149);
            this.grbScanSortDisplay.Name = "grbScanSortDisplay";
            this.grbScanSortDisplay.Size = new System.Drawing.Size(635, 279);
            this.grbScanSortDisplay.TabIndex = 3;
            this.grbScanSortDisplay.TabStop = false;
            this.grbScanSortDisplay.Text = "ScanSortDisplay";
            // 
            // rdbScanSortDisplayUseButton
            // 
            this.rdbScanSortDisplayUseButton.AutoSize = true;
            this.rdbScanSortDisplayUseButton.Location = new System.Drawing.Point(323, 18);
            this.rdbScanSortDisplayUseButton.Name = "rdbScanSortDisplayUseButton";
            this.rdbScanSortDisplayUseButton.Size = new System.Drawing.Size(161, 16);
            this.rdbScanSortDisplayUseButton.TabIndex = 5;
            this.rdbScanSortDisplayUseButton.TabStop = true;
            this.rdbScanSortDisplayUseButton.Text = "ScanSortDisplayUseButton";
            this.rdbScanSortDisplayUseButton.UseVisualStyleBackColor = true;
            this.rdbScanSortDisplayUseButton.CheckedChanged += new System.EventHandler(this.rdbScanSortDisplayUseButton_CheckedChanged);
            // 
            // pbxDirectory
            // 
            this.pbxDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxDirectory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxDirectory.Image = global::SortManagerSetting.Properties.Resources._40_MFP_Panel_Sample_Directory;
            this.pbxDirectory.Location = new System.Drawing.Point(17, 122);
            this.pbxDirectory.Name = "pbxDirectory";
            this.pbxDirectory.Size = new System.Drawing.Size(601, 151);
            this.pbxDirectory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxDirectory.TabIndex = 2;
            this.pbxDirectory.TabStop = false;
            // 
            // pnlDirectorySetting
            // 
            this.pnlDirectorySetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDirectorySetting.Controls.Add(this.chkIsStudyFunction);
            this.pnlDirectorySetting.Controls.Add(this.lblCategoryListType);
            this.pnlDirectorySetting.Controls.Add(this.lblMaxSortLayerFolder);
            this.pnlDirectorySetting.Controls.Add(this.cmbMaxSortLayerFolder);
            this.pnlDirectorySetting.Controls.Add(this.lblLayer);
            this.pnlDirectorySetting.Controls.Add(this.cmbCategoryListType);
            this.pnlDirectorySetting.Location = new System.Drawing.Point(17, 40);
            this.pnlDirectorySetting.Name = "pnlDirectorySetting";
            this.pnlDirectorySetting.Size = new System.Drawing.Size(294, 76);
            this.pnlDirectorySetting.TabIndex = 6;
            // 
            // chkIsStudyFunction
            // 
            this.chkIsStudyFunction.AutoSize = true;
            this.chkIsStudyFunction.Location = new System.Drawing.Point(3, 59);
            this.chkIsStudyFunction.Name = "chkIsStudyFunction";
            this.chkIsStudyFunction.Size = new System.Drawing.Size(106, 16);
            this.chkIsStudyFunction.TabIndex = 9;
            this.chkIsStudyFunction.Text = "IsStudyFunction";
            this.chkIsStudyFunction.UseVisualStyleBackColor = true;
            // 
            // lblCategoryListType
            // 
            this.lblCategoryListType.AutoSize = true;
            this.lblCategoryListType.Location = new System.Drawing.Point(3, 6);
            this.lblCategoryListType.Name = "lblCategoryListType";
            this.lblCategoryListType.Size = new System.Drawing.Size(95, 12);
            this.lblCategoryListType.TabIndex = 0;
            this.lblCategoryListType.Text = "CategoryListType";
            // 
            // lblMaxSortLayerFolder
            // 
            this.lblMaxSortLayerFolder.AutoSize = true;
            this.lblMaxSortLayerFolder.Location = new System.Drawing.Point(3, 32);
            this.lblMaxSortLayerFolder.Name = "lblMaxSortLayerFolder";
            this.lblMaxSortLayerFolder.Size = new System.Drawing.Size(107, 12);
            this.lblMaxSortLayerFolder.TabIndex = 0;
            this.lblMaxSortLayerFolder.Text = "MaxSortLayerFolder";
            // 
            // cmbMaxSortLayerFolder
            // 
            this.cmbMaxSortLayerFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxSortLayerFolder.FormattingEnabled = true;
            this.cmbMaxSortLayerFolder.Location = new System.Drawing.Point(111, 29);
            this.cmbMaxSortLayerFolder.Name = "cmbMaxSortLayerFolder";
            this.cmbMaxSortLayerFolder.Size = new System.Drawing.Size(80, 20);
            this.cmbMaxSortLayerFolder.TabIndex = 8;
            // 
            // lblLayer
            // 
            this.lblLayer.AutoSize = true;
            this.lblLayer.Location = new System.Drawing.Point(197, 32);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(29, 12);
            this.lblLayer.TabIndex = 0;
            this.lblLayer.Text = "階層";
            // 
            // cmbCategoryListType
            // 
            this.cmbCategoryListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategoryListType.FormattingEnabled = true;
            this.cmbCategoryListType.Location = new System.Drawing.Point(111, 3);
            this.cmbCategoryListType.Name = "cmbCategoryListType";
            this.cmbCategoryListType.Size = new System.Drawing.Size(80, 20);
            this.cmbCategoryListType.TabIndex = 7;
            // 
            // rdbScanSortDisplayDirectory
            // 
            this.rdbScanSortDisplayDirectory.AutoSize = true;
            this.rdbScanSortDisplayDirectory.Location = new System.Drawing.Point(8, 18);
            this.rdbScanSortDisplayDirectory.Name = "rdbScanSortDisplayDirectory";
            this.rdbScanSortDisplayDirectory.Size = new System.Drawing.Size(154, 16);
            this.rdbScanSortDisplayDirectory.TabIndex = 4;
            this.rdbScanSortDisplayDirectory.TabStop = true;
            this.rdbScanSortDisplayDirectory.Text = "ScanSortDisplayDirectory";
            this.rdbScanSortDisplayDirectory.UseVisualStyleBackColor = true;
            this.rdbScanSortDisplayDirectory.CheckedChanged += new System.EventHandler(this.rdbScanSortDisplayDirectory_CheckedChanged);
            // 
            // pbxUseButton
            // 
            this.pbxUseButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxUseButton.Image = global::SortManagerSetting.Properties.Resources._41_MFP_Panel_Sample_UseButton;
            this.pbxUseButton.Location = new System.Drawing.Point(17, 122);
            this.pbxUseButton.Name = "pbxUseButton";
            this.pbxUseButton.Size = new System.Drawing.Size(601, 151);
            this.pbxUseButton.TabIndex = 3;
            this.pbxUseButton.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(571, 504);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(490, 504);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbUseButton
            // 
            this.grbUseButton.Controls.Add(this.chkDpiLockCheckBox);
            this.grbUseButton.Controls.Add(this.lblJobTicketListType);
            this.grbUseButton.Controls.Add(this.cmbJobTicketListType);
            this.grbUseButton.Location = new System.Drawing.Point(12, 434);
            this.grbUseButton.Name = "grbUseButton";
            this.grbUseButton.Size = new System.Drawing.Size(286, 74);
            this.grbUseButton.TabIndex = 10;
            this.grbUseButton.TabStop = false;
            this.grbUseButton.Text = "UseButton";
            // 
            // chkDpiLockCheckBox
            // 
            this.chkDpiLockCheckBox.AutoSize = true;
            this.chkDpiLockCheckBox.Location = new System.Drawing.Point(6, 46);
            this.chkDpiLockCheckBox.Name = "chkDpiLockCheckBox";
            this.chkDpiLockCheckBox.Size = new System.Drawing.Size(117, 16);
            this.chkDpiLockCheckBox.TabIndex = 12;
            this.chkDpiLockCheckBox.Text = "DpiLockCheckBox";
            this.chkDpiLockCheckBox.UseVisualStyleBackColor = true;
            this.chkDpiLockCheckBox.Visible = false;
            // 
            // lblJobTicketListType
            // 
            this.lblJobTicketListType.AutoSize = true;
            this.lblJobTicketListType.Location = new System.Drawing.Point(6, 21);
            this.lblJobTicketListType.Name = "lblJobTicketListType";
            this.lblJobTicketListType.Size = new System.Drawing.Size(100, 12);
            this.lblJobTicketListType.TabIndex = 0;
            this.lblJobTicketListType.Text = "JobTicketListType";
            // 
            // cmbJobTicketListType
            // 
            this.cmbJobTicketListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJobTicketListType.FormattingEnabled = true;
            this.cmbJobTicketListType.Location = new System.Drawing.Point(103, 18);
            this.cmbJobTicketListType.Name = "cmbJobTicketListType";
            this.cmbJobTicketListType.Size = new System.Drawing.Size(80, 20);
            this.cmbJobTicketListType.TabIndex = 11;
            // 
            // frmPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 539);
            this.Controls.Add(this.grbUseButton);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbScanSortDisplay);
            this.Controls.Add(this.grbAPButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPanel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPanel_FormClosing);
            this.grbAPButton.ResumeLayout(false);
            this.grbAPButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAPButton)).EndInit();
            this.grbScanSortDisplay.ResumeLayout(false);
            this.grbScanSortDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDirectory)).EndInit();
            this.pnlDirectorySetting.ResumeLayout(false);
            this.pnlDirectorySetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUseButton)).EndInit();
            this.grbUseButton.ResumeLayout(false);
            this.grbUseButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbAPButton;
        private System.Windows.Forms.GroupBox grbScanSortDisplay;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grbUseButton;
        private System.Windows.Forms.Label lblButtonName;
        private System.Windows.Forms.TextBox txtButtonName;
        private System.Windows.Forms.PictureBox pbxAPButton;
        private System.Windows.Forms.RadioButton rdbScanSortDisplayDirectory;
        private System.Windows.Forms.Panel pnlDirectorySetting;
        private System.Windows.Forms.PictureBox pbxDirectory;
        private System.Windows.Forms.PictureBox pbxUseButton;
        private System.Windows.Forms.RadioButton rdbScanSortDisplayUseButton;
        private System.Windows.Forms.ComboBox cmbMaxSortLayerFolder;
        private System.Windows.Forms.Label lblLayer;
        private System.Windows.Forms.ComboBox cmbCategoryListType;
        private System.Windows.Forms.Label lblCategoryListType;
        private System.Windows.Forms.Label lblMaxSortLayerFolder;
        private System.Windows.Forms.CheckBox chkIsStudyFunction;
        private System.Windows.Forms.Label lblJobTicketListType;
        private System.Windows.Forms.ComboBox cmbJobTicketListType;
        private System.Windows.Forms.CheckBox chkDpiLockCheckBox;
    }
}
