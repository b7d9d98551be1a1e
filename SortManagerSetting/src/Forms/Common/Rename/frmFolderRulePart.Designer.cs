namespace SortManagerSetting.Forms.Common.Rename
{
    partial class frmFolderRulePart
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.txtFolderRuleName = new System.Windows.Forms.TextBox();
            this.lblFolderRuleName = new System.Windows.Forms.Label();
            this.grbRuleSettingDetail = new System.Windows.Forms.GroupBox();
            this.grbItemDetailSetting = new System.Windows.Forms.GroupBox();
            this.lblBox0Padding = new System.Windows.Forms.Label();
            this.chkIsAvailable = new System.Windows.Forms.CheckBox();
            this.lblMaxNum = new System.Windows.Forms.Label();
            this.lblAnyString1 = new System.Windows.Forms.Label();
            this.txtAnyString1 = new System.Windows.Forms.TextBox();
            this.lblDelimiter = new System.Windows.Forms.Label();
            this.cmbDelimiter = new System.Windows.Forms.ComboBox();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.cmbDateFormat = new System.Windows.Forms.ComboBox();
            this.txtMaxNum = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.clbFolderItemList = new System.Windows.Forms.CheckedListBox();
            this.lblFolderNameSample = new System.Windows.Forms.Label();
            this.lblFolderItemList = new System.Windows.Forms.Label();
            this.txtFolderNameSample = new System.Windows.Forms.TextBox();
            this.grbRuleSettingDetail.SuspendLayout();
            this.grbItemDetailSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(495, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(413, 300);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 13;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // txtFolderRuleName
            // 
            this.txtFolderRuleName.Location = new System.Drawing.Point(140, 12);
            this.txtFolderRuleName.MaxLength = 30;
            this.txtFolderRuleName.Name = "txtFolderRuleName";
            this.txtFolderRuleName.Size = new System.Drawing.Size(366, 19);
            this.txtFolderRuleName.TabIndex = 1;
            // 
            // lblFolderRuleName
            // 
            this.lblFolderRuleName.AutoSize = true;
            this.lblFolderRuleName.Location = new System.Drawing.Point(12, 15);
            this.lblFolderRuleName.Name = "lblFolderRuleName";
            this.lblFolderRuleName.Size = new System.Drawing.Size(89, 12);
            this.lblFolderRuleName.TabIndex = 0;
            this.lblFolderRuleName.Text = "FolderRuleName";
            // 
            // grbRuleSettingDetail
            // 
            this.grbRuleSettingDetail.Controls.Add(this.grbItemDetailSetting);
            this.grbRuleSettingDetail.Controls.Add(this.btnDown);
            this.grbRuleSettingDetail.Controls.Add(this.btnUp);
            this.grbRuleSettingDetail.Controls.Add(this.clbFolderItemList);
            this.grbRuleSettingDetail.Controls.Add(this.lblFolderNameSample);
            this.grbRuleSettingDetail.Controls.Add(this.lblFolderItemList);
            this.grbRuleSettingDetail.Controls.Add(this.txtFolderNameSample);
            this.grbRuleSettingDetail.Location = new System.Drawing.Point(12, 37);
            this.grbRuleSettingDetail.Name = "grbRuleSettingDetail";
            this.grbRuleSettingDetail.Size = new System.Drawing.Size(559, 257);
            this.grbRuleSettingDetail.TabIndex = 2;
            this.grbRuleSettingDetail.TabStop = false;
            this.grbRuleSettingDetail.Text = "RuleSettingDetail";
            // 
            // grbItemDetailSetting
            // 
            this.grbItemDetailSetting.Controls.Add(this.lblBox0Padding);
            this.grbItemDetailSetting.Controls.Add(this.chkIsAvailable);
            this.grbItemDetailSetting.Controls.Add(this.lblMaxNum);
            this.grbItemDetailSetting.Controls.Add(this.lblAnyString1);
            this.grbItemDetailSetting.Controls.Add(this.txtAnyString1);
            this.grbItemDetailSetting.Controls.Add(this.lblDelimiter);
            this.grbItemDetailSetting.Controls.Add(this.cmbDelimiter);
            this.grbItemDetailSetting.Controls.Add(this.lblDateFormat);
            this.grbItemDetailSetting.Controls.Add(this.cmbDateFormat);
            this.grbItemDetailSetting.Controls.Add(this.txtMaxNum);
            this.grbItemDetailSetting.Location = new System.Drawing.Point(233, 55);
            this.grbItemDetailSetting.Name = "grbItemDetailSetting";
            this.grbItemDetailSetting.Size = new System.Drawing.Size(320, 186);
            this.grbItemDetailSetting.TabIndex = 7;
            this.grbItemDetailSetting.TabStop = false;
            this.grbItemDetailSetting.Text = "ItemDetailSetting";
            // 
            // lblBox0Padding
            // 
            this.lblBox0Padding.AutoSize = true;
            this.lblBox0Padding.Location = new System.Drawing.Point(6, 98);
            this.lblBox0Padding.Name = "lblBox0Padding";
            this.lblBox0Padding.Size = new System.Drawing.Size(71, 12);
            this.lblBox0Padding.TabIndex = 0;
            this.lblBox0Padding.Text = "Box0Padding";
            // 
            // chkIsAvailable
            // 
            this.chkIsAvailable.AutoSize = true;
            this.chkIsAvailable.Location = new System.Drawing.Point(121, 97);
            this.chkIsAvailable.Name = "chkIsAvailable";
            this.chkIsAvailable.Size = new System.Drawing.Size(80, 16);
            this.chkIsAvailable.TabIndex = 11;
            this.chkIsAvailable.Text = "IsAvailable";
            this.chkIsAvailable.UseVisualStyleBackColor = true;
            this.chkIsAvailable.CheckedChanged += new System.EventHandler(this.chkIsAvailable_CheckedChanged);
            // 
            // lblMaxNum
            // 
            this.lblMaxNum.AutoSize = true;
            this.lblMaxNum.Location = new System.Drawing.Point(175, 98);
            this.lblMaxNum.Name = "lblMaxNum";
            this.lblMaxNum.Size = new System.Drawing.Size(49, 12);
            this.lblMaxNum.TabIndex = 0;
            this.lblMaxNum.Text = "MaxNum";
            // 
            // lblAnyString1
            // 
            this.lblAnyString1.AutoSize = true;
            this.lblAnyString1.Location = new System.Drawing.Point(6, 73);
            this.lblAnyString1.Name = "lblAnyString1";
            this.lblAnyString1.Size = new System.Drawing.Size(61, 12);
            this.lblAnyString1.TabIndex = 0;
            this.lblAnyString1.Text = "AnyString1";
            // 
            // txtAnyString1
            // 
            this.txtAnyString1.Location = new System.Drawing.Point(121, 70);
            this.txtAnyString1.MaxLength = 61;
            this.txtAnyString1.Name = "txtAnyString1";
            this.txtAnyString1.Size = new System.Drawing.Size(193, 19);
            this.txtAnyString1.TabIndex = 10;
            this.txtAnyString1.TextChanged += new System.EventHandler(this.txtAnyString1_TextChanged);
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Location = new System.Drawing.Point(6, 47);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(51, 12);
            this.lblDelimiter.TabIndex = 0;
            this.lblDelimiter.Text = "Delimiter";
            // 
            // cmbDelimiter
            // 
            this.cmbDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelimiter.FormattingEnabled = true;
            this.cmbDelimiter.Location = new System.Drawing.Point(121, 44);
            this.cmbDelimiter.Name = "cmbDelimiter";
            this.cmbDelimiter.Size = new System.Drawing.Size(140, 20);
            this.cmbDelimiter.TabIndex = 9;
            this.cmbDelimiter.SelectedIndexChanged += new System.EventHandler(this.cmbDelimiter_SelectedIndexChanged);
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.AutoSize = true;
            this.lblDateFormat.Location = new System.Drawing.Point(6, 21);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(65, 12);
            this.lblDateFormat.TabIndex = 0;
            this.lblDateFormat.Text = "DateFormat";
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFormat.FormattingEnabled = true;
            this.cmbDateFormat.Location = new System.Drawing.Point(121, 18);
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.Size = new System.Drawing.Size(140, 20);
            this.cmbDateFormat.TabIndex = 8;
            this.cmbDateFormat.SelectedIndexChanged += new System.EventHandler(this.cmbDateFormat_SelectedIndexChanged);
            // 
            // txtMaxNum
            // 
            this.txtMaxNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMaxNum.Location = new System.Drawing.Point(240, 95);
            this.txtMaxNum.MaxLength = 1;
            this.txtMaxNum.MaxValue = 9L;
            this.txtMaxNum.MinValue = null;
            this.txtMaxNum.Name = "txtMaxNum";
            this.txtMaxNum.Size = new System.Drawing.Size(40, 19);
            this.txtMaxNum.TabIndex = 1;
            this.txtMaxNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxNum.TextChanged += new System.EventHandler(this.txtMaxNum_TextChanged);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(192, 150);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(35, 70);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(192, 74);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(35, 70);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // clbFolderItemList
            // 
            this.clbFolderItemList.FormattingEnabled = true;
            this.clbFolderItemList.Location = new System.Drawing.Point(6, 55);
            this.clbFolderItemList.Name = "clbFolderItemList";
            this.clbFolderItemList.Size = new System.Drawing.Size(180, 186);
            this.clbFolderItemList.TabIndex = 3;
            this.clbFolderItemList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbFolderItemList_ItemCheck);
            // 
            // lblFolderNameSample
            // 
            this.lblFolderNameSample.AutoSize = true;
            this.lblFolderNameSample.Location = new System.Drawing.Point(6, 21);
            this.lblFolderNameSample.Name = "lblFolderNameSample";
            this.lblFolderNameSample.Size = new System.Drawing.Size(103, 12);
            this.lblFolderNameSample.TabIndex = 0;
            this.lblFolderNameSample.Text = "FolderNameSample";
            // 
            // lblFolderItemList
            // 
            this.lblFolderItemList.AutoSize = true;
            this.lblFolderItemList.Location = new System.Drawing.Point(6, 40);
            this.lblFolderItemList.Name = "lblFolderItemList";
            this.lblFolderItemList.Size = new System.Drawing.Size(78, 12);
            this.lblFolderItemList.TabIndex = 0;
            this.lblFolderItemList.Text = "FolderItemList";
            // 
            // txtFolderNameSample
            // 
            this.txtFolderNameSample.Location = new System.Drawing.Point(128, 18);
            this.txtFolderNameSample.Name = "txtFolderNameSample";
            this.txtFolderNameSample.ReadOnly = true;
            this.txtFolderNameSample.Size = new System.Drawing.Size(425, 19);
            this.txtFolderNameSample.TabIndex = 0;
            this.txtFolderNameSample.TabStop = false;
            // 
            // frmFolderRulePart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 335);
            this.Controls.Add(this.grbRuleSettingDetail);
            this.Controls.Add(this.lblFolderRuleName);
            this.Controls.Add(this.txtFolderRuleName);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFolderRulePart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmFolderRulePart";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFolderRulePart_FormClosing);
            this.grbRuleSettingDetail.ResumeLayout(false);
            this.grbRuleSettingDetail.PerformLayout();
            this.grbItemDetailSetting.ResumeLayout(false);
            this.grbItemDetailSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.TextBox txtFolderRuleName;
        private System.Windows.Forms.Label lblFolderRuleName;
        private System.Windows.Forms.GroupBox grbRuleSettingDetail;
        private System.Windows.Forms.Label lblFolderItemList;
        private System.Windows.Forms.TextBox txtFolderNameSample;
        private System.Windows.Forms.CheckedListBox clbFolderItemList;
        private System.Windows.Forms.Label lblFolderNameSample;
        private System.Windows.Forms.GroupBox grbItemDetailSetting;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Label lblBox0Padding;
        private System.Windows.Forms.CheckBox chkIsAvailable;
        private System.Windows.Forms.Label lblMaxNum;
        private System.Windows.Forms.Label lblAnyString1;
        private System.Windows.Forms.TextBox txtAnyString1;
        private System.Windows.Forms.Label lblDelimiter;
        private System.Windows.Forms.ComboBox cmbDelimiter;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.ComboBox cmbDateFormat;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtMaxNum;
    }
}
