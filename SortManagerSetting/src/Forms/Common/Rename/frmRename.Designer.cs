namespace SortManagerSetting.Forms.Common.Rename
{
    partial class frmRename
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
            this.grbFileNameDuplicationSetting = new System.Windows.Forms.GroupBox();
            this.txtEndNum = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.txtStartNum = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.lblInformation = new System.Windows.Forms.Label();
            this.lblDuplicationDelimiter = new System.Windows.Forms.Label();
            this.lblEndNum = new System.Windows.Forms.Label();
            this.lblStartNum = new System.Windows.Forms.Label();
            this.cmbDuplicationDelimiter = new System.Windows.Forms.ComboBox();
            this.rdbFileNameWithDelimiterAndNum = new System.Windows.Forms.RadioButton();
            this.rdbFileNameWithTime = new System.Windows.Forms.RadioButton();
            this.grbRenameRuleSetting = new System.Windows.Forms.GroupBox();
            this.grbItemDetailSetting = new System.Windows.Forms.GroupBox();
            this.txtMaxNum = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.lblMaxNum = new System.Windows.Forms.Label();
            this.chkIsAvailable = new System.Windows.Forms.CheckBox();
            this.lblBox0Padding = new System.Windows.Forms.Label();
            this.lblFolderNameSelect = new System.Windows.Forms.Label();
            this.txtFolderNameSample = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblAnyString3 = new System.Windows.Forms.Label();
            this.lblAnyString2 = new System.Windows.Forms.Label();
            this.lblAnyString1 = new System.Windows.Forms.Label();
            this.lblFileNameDelimiter = new System.Windows.Forms.Label();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.txtAnyString3 = new System.Windows.Forms.TextBox();
            this.txtAnyString2 = new System.Windows.Forms.TextBox();
            this.txtAnyString1 = new System.Windows.Forms.TextBox();
            this.cmbFileNameDelimiter = new System.Windows.Forms.ComboBox();
            this.cmbDateFormat = new System.Windows.Forms.ComboBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.clbRenameItemList = new System.Windows.Forms.CheckedListBox();
            this.lblRenameItemList = new System.Windows.Forms.Label();
            this.txtFileRenameSample = new System.Windows.Forms.TextBox();
            this.lblFileRenameSample = new System.Windows.Forms.Label();
            this.btnFolderRuleSetting = new System.Windows.Forms.Button();
            this.chkCreateFolderUnderRoot = new System.Windows.Forms.CheckBox();
            this.lblRenameRuleName = new System.Windows.Forms.Label();
            this.txtRenameRuleName = new System.Windows.Forms.TextBox();
            this.grbFileNameDuplicationSetting.SuspendLayout();
            this.grbRenameRuleSetting.SuspendLayout();
            this.grbItemDetailSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(577, 494);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(496, 494);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 23;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // grbFileNameDuplicationSetting
            // 
            this.grbFileNameDuplicationSetting.Controls.Add(this.txtEndNum);
            this.grbFileNameDuplicationSetting.Controls.Add(this.txtStartNum);
            this.grbFileNameDuplicationSetting.Controls.Add(this.lblInformation);
            this.grbFileNameDuplicationSetting.Controls.Add(this.lblDuplicationDelimiter);
            this.grbFileNameDuplicationSetting.Controls.Add(this.lblEndNum);
            this.grbFileNameDuplicationSetting.Controls.Add(this.lblStartNum);
            this.grbFileNameDuplicationSetting.Controls.Add(this.cmbDuplicationDelimiter);
            this.grbFileNameDuplicationSetting.Controls.Add(this.rdbFileNameWithDelimiterAndNum);
            this.grbFileNameDuplicationSetting.Controls.Add(this.rdbFileNameWithTime);
            this.grbFileNameDuplicationSetting.Location = new System.Drawing.Point(12, 389);
            this.grbFileNameDuplicationSetting.Name = "grbFileNameDuplicationSetting";
            this.grbFileNameDuplicationSetting.Size = new System.Drawing.Size(641, 99);
            this.grbFileNameDuplicationSetting.TabIndex = 18;
            this.grbFileNameDuplicationSetting.TabStop = false;
            this.grbFileNameDuplicationSetting.Text = "FileNameDuplicationSetting";
            // 
            // txtEndNum
            // 
            this.txtEndNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndNum.Location = new System.Drawing.Point(232, 52);
            this.txtEndNum.MaxLength = 4;
            this.txtEndNum.MaxValue = 9999L;
            this.txtEndNum.MinValue = 0L;
            this.txtEndNum.Name = "txtEndNum";
            this.txtEndNum.Size = new System.Drawing.Size(60, 19);
            this.txtEndNum.TabIndex = 21;
            this.txtEndNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStartNum
            // 
            this.txtStartNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStartNum.Location = new System.Drawing.Point(101, 52);
            this.txtStartNum.MaxLength = 4;
            this.txtStartNum.MaxValue = 9999L;
            this.txtStartNum.MinValue = 0L;
            this.txtStartNum.Name = "txtStartNum";
            this.txtStartNum.Size = new System.Drawing.Size(60, 19);
            this.txtStartNum.TabIndex = 20;
            this.txtStartNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.ForeColor = System.Drawing.Color.Blue;
            this.lblInformation.Location = new System.Drawing.Point(6, 15);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(62, 12);
            this.lblInformation.TabIndex = 8;
            this.lblInformation.Text = "Information";
            // 
            // lblDuplicationDelimiter
            // 
            this.lblDuplicationDelimiter.AutoSize = true;
            this.lblDuplicationDelimiter.Location = new System.Drawing.Point(298, 55);
            this.lblDuplicationDelimiter.Name = "lblDuplicationDelimiter";
            this.lblDuplicationDelimiter.Size = new System.Drawing.Size(108, 12);
            this.lblDuplicationDelimiter.TabIndex = 7;
            this.lblDuplicationDelimiter.Text = "DuplicationDelimiter";
            // 
            // lblEndNum
            // 
            this.lblEndNum.AutoSize = true;
            this.lblEndNum.Location = new System.Drawing.Point(167, 55);
            this.lblEndNum.Name = "lblEndNum";
            this.lblEndNum.Size = new System.Drawing.Size(47, 12);
            this.lblEndNum.TabIndex = 6;
            this.lblEndNum.Text = "EndNum";
            // 
            // lblStartNum
            // 
            this.lblStartNum.AutoSize = true;
            this.lblStartNum.Location = new System.Drawing.Point(36, 55);
            this.lblStartNum.Name = "lblStartNum";
            this.lblStartNum.Size = new System.Drawing.Size(53, 12);
            this.lblStartNum.TabIndex = 5;
            this.lblStartNum.Text = "StartNum";
            // 
            // cmbDuplicationDelimiter
            // 
            this.cmbDuplicationDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDuplicationDelimiter.FormattingEnabled = true;
            this.cmbDuplicationDelimiter.Location = new System.Drawing.Point(371, 52);
            this.cmbDuplicationDelimiter.Name = "cmbDuplicationDelimiter";
            this.cmbDuplicationDelimiter.Size = new System.Drawing.Size(140, 20);
            this.cmbDuplicationDelimiter.TabIndex = 22;
            // 
            // rdbFileNameWithDelimiterAndNum
            // 
            this.rdbFileNameWithDelimiterAndNum.AutoSize = true;
            this.rdbFileNameWithDelimiterAndNum.Checked = true;
            this.rdbFileNameWithDelimiterAndNum.Location = new System.Drawing.Point(6, 30);
            this.rdbFileNameWithDelimiterAndNum.Name = "rdbFileNameWithDelimiterAndNum";
            this.rdbFileNameWithDelimiterAndNum.Size = new System.Drawing.Size(182, 16);
            this.rdbFileNameWithDelimiterAndNum.TabIndex = 19;
            this.rdbFileNameWithDelimiterAndNum.TabStop = true;
            this.rdbFileNameWithDelimiterAndNum.Text = "FileNameWithDelimiterAndNum";
            this.rdbFileNameWithDelimiterAndNum.UseVisualStyleBackColor = true;
            this.rdbFileNameWithDelimiterAndNum.CheckedChanged += new System.EventHandler(this.rdbFileNameWithDelimiterAndNum_CheckedChanged);
            // 
            // rdbFileNameWithTime
            // 
            this.rdbFileNameWithTime.AutoSize = true;
            this.rdbFileNameWithTime.Location = new System.Drawing.Point(6, 77);
            this.rdbFileNameWithTime.Name = "rdbFileNameWithTime";
            this.rdbFileNameWithTime.Size = new System.Drawing.Size(118, 16);
            this.rdbFileNameWithTime.TabIndex = 0;
            this.rdbFileNameWithTime.Text = "FileNameWithTime";
            this.rdbFileNameWithTime.UseVisualStyleBackColor = true;
            this.rdbFileNameWithTime.CheckedChanged += new System.EventHandler(this.rdbFileNameWithTime_CheckedChanged);
            // 
            // grbRenameRuleSetting
            // 
            this.grbRenameRuleSetting.Controls.Add(this.grbItemDetailSetting);
            this.grbRenameRuleSetting.Controls.Add(this.btnDown);
            this.grbRenameRuleSetting.Controls.Add(this.btnUp);
            this.grbRenameRuleSetting.Controls.Add(this.clbRenameItemList);
            this.grbRenameRuleSetting.Controls.Add(this.lblRenameItemList);
            this.grbRenameRuleSetting.Controls.Add(this.txtFileRenameSample);
            this.grbRenameRuleSetting.Controls.Add(this.lblFileRenameSample);
            this.grbRenameRuleSetting.Location = new System.Drawing.Point(12, 63);
            this.grbRenameRuleSetting.Name = "grbRenameRuleSetting";
            this.grbRenameRuleSetting.Size = new System.Drawing.Size(641, 320);
            this.grbRenameRuleSetting.TabIndex = 4;
            this.grbRenameRuleSetting.TabStop = false;
            this.grbRenameRuleSetting.Text = "RenameRuleSetting";
            // 
            // grbItemDetailSetting
            // 
            this.grbItemDetailSetting.Controls.Add(this.txtMaxNum);
            this.grbItemDetailSetting.Controls.Add(this.lblMaxNum);
            this.grbItemDetailSetting.Controls.Add(this.chkIsAvailable);
            this.grbItemDetailSetting.Controls.Add(this.lblBox0Padding);
            this.grbItemDetailSetting.Controls.Add(this.lblFolderNameSelect);
            this.grbItemDetailSetting.Controls.Add(this.txtFolderNameSample);
            this.grbItemDetailSetting.Controls.Add(this.btnSet);
            this.grbItemDetailSetting.Controls.Add(this.lblAnyString3);
            this.grbItemDetailSetting.Controls.Add(this.lblAnyString2);
            this.grbItemDetailSetting.Controls.Add(this.lblAnyString1);
            this.grbItemDetailSetting.Controls.Add(this.lblFileNameDelimiter);
            this.grbItemDetailSetting.Controls.Add(this.lblDateFormat);
            this.grbItemDetailSetting.Controls.Add(this.txtAnyString3);
            this.grbItemDetailSetting.Controls.Add(this.txtAnyString2);
            this.grbItemDetailSetting.Controls.Add(this.txtAnyString1);
            this.grbItemDetailSetting.Controls.Add(this.cmbFileNameDelimiter);
            this.grbItemDetailSetting.Controls.Add(this.cmbDateFormat);
            this.grbItemDetailSetting.Location = new System.Drawing.Point(233, 67);
            this.grbItemDetailSetting.Name = "grbItemDetailSetting";
            this.grbItemDetailSetting.Size = new System.Drawing.Size(402, 242);
            this.grbItemDetailSetting.TabIndex = 9;
            this.grbItemDetailSetting.TabStop = false;
            this.grbItemDetailSetting.Text = "ItemDetailSetting";
            // 
            // txtMaxNum
            // 
            this.txtMaxNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMaxNum.Location = new System.Drawing.Point(240, 145);
            this.txtMaxNum.MaxLength = 1;
            this.txtMaxNum.MaxValue = 9L;
            this.txtMaxNum.MinValue = null;
            this.txtMaxNum.Name = "txtMaxNum";
            this.txtMaxNum.Size = new System.Drawing.Size(40, 19);
            this.txtMaxNum.TabIndex = 18;
            this.txtMaxNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxNum.TextChanged += new System.EventHandler(this.txtMaxNum_TextChanged);
            // 
            // lblMaxNum
            // 
            this.lblMaxNum.AutoSize = true;
            this.lblMaxNum.Location = new System.Drawing.Point(175, 148);
            this.lblMaxNum.Name = "lblMaxNum";
            this.lblMaxNum.Size = new System.Drawing.Size(49, 12);
            this.lblMaxNum.TabIndex = 16;
            this.lblMaxNum.Text = "MaxNum";
            // 
            // chkIsAvailable
            // 
            this.chkIsAvailable.AutoSize = true;
            this.chkIsAvailable.Location = new System.Drawing.Point(121, 147);
            this.chkIsAvailable.Name = "chkIsAvailable";
            this.chkIsAvailable.Size = new System.Drawing.Size(80, 16);
            this.chkIsAvailable.TabIndex = 16;
            this.chkIsAvailable.Text = "IsAvailable";
            this.chkIsAvailable.UseVisualStyleBackColor = true;
            this.chkIsAvailable.CheckedChanged += new System.EventHandler(this.chkIsAvailable_CheckedChanged);
            // 
            // lblBox0Padding
            // 
            this.lblBox0Padding.AutoSize = true;
            this.lblBox0Padding.Location = new System.Drawing.Point(6, 148);
            this.lblBox0Padding.Name = "lblBox0Padding";
            this.lblBox0Padding.Size = new System.Drawing.Size(71, 12);
            this.lblBox0Padding.TabIndex = 13;
            this.lblBox0Padding.Text = "Box0Padding";
            // 
            // lblFolderNameSelect
            // 
            this.lblFolderNameSelect.AutoSize = true;
            this.lblFolderNameSelect.Location = new System.Drawing.Point(6, 150);
            this.lblFolderNameSelect.Name = "lblFolderNameSelect";
            this.lblFolderNameSelect.Size = new System.Drawing.Size(98, 12);
            this.lblFolderNameSelect.TabIndex = 12;
            this.lblFolderNameSelect.Text = "FolderNameSelect";
            // 
            // txtFolderNameSample
            // 
            this.txtFolderNameSample.Enabled = false;
            this.txtFolderNameSample.Location = new System.Drawing.Point(207, 147);
            this.txtFolderNameSample.Name = "txtFolderNameSample";
            this.txtFolderNameSample.Size = new System.Drawing.Size(189, 19);
            this.txtFolderNameSample.TabIndex = 11;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(121, 145);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 15;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblAnyString3
            // 
            this.lblAnyString3.AutoSize = true;
            this.lblAnyString3.Location = new System.Drawing.Point(6, 123);
            this.lblAnyString3.Name = "lblAnyString3";
            this.lblAnyString3.Size = new System.Drawing.Size(61, 12);
            this.lblAnyString3.TabIndex = 9;
            this.lblAnyString3.Text = "AnyString3";
            // 
            // lblAnyString2
            // 
            this.lblAnyString2.AutoSize = true;
            this.lblAnyString2.Location = new System.Drawing.Point(6, 98);
            this.lblAnyString2.Name = "lblAnyString2";
            this.lblAnyString2.Size = new System.Drawing.Size(61, 12);
            this.lblAnyString2.TabIndex = 8;
            this.lblAnyString2.Text = "AnyString2";
            // 
            // lblAnyString1
            // 
            this.lblAnyString1.AutoSize = true;
            this.lblAnyString1.Location = new System.Drawing.Point(6, 73);
            this.lblAnyString1.Name = "lblAnyString1";
            this.lblAnyString1.Size = new System.Drawing.Size(61, 12);
            this.lblAnyString1.TabIndex = 7;
            this.lblAnyString1.Text = "AnyString1";
            // 
            // lblFileNameDelimiter
            // 
            this.lblFileNameDelimiter.AutoSize = true;
            this.lblFileNameDelimiter.Location = new System.Drawing.Point(6, 47);
            this.lblFileNameDelimiter.Name = "lblFileNameDelimiter";
            this.lblFileNameDelimiter.Size = new System.Drawing.Size(99, 12);
            this.lblFileNameDelimiter.TabIndex = 6;
            this.lblFileNameDelimiter.Text = "FileNameDelimiter";
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.AutoSize = true;
            this.lblDateFormat.Location = new System.Drawing.Point(6, 21);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(65, 12);
            this.lblDateFormat.TabIndex = 5;
            this.lblDateFormat.Text = "DateFormat";
            // 
            // txtAnyString3
            // 
            this.txtAnyString3.Location = new System.Drawing.Point(121, 120);
            this.txtAnyString3.MaxLength = 61;
            this.txtAnyString3.Name = "txtAnyString3";
            this.txtAnyString3.Size = new System.Drawing.Size(275, 19);
            this.txtAnyString3.TabIndex = 14;
            this.txtAnyString3.TextChanged += new System.EventHandler(this.txtAnyString3_TextChanged);
            // 
            // txtAnyString2
            // 
            this.txtAnyString2.Location = new System.Drawing.Point(121, 95);
            this.txtAnyString2.MaxLength = 61;
            this.txtAnyString2.Name = "txtAnyString2";
            this.txtAnyString2.Size = new System.Drawing.Size(275, 19);
            this.txtAnyString2.TabIndex = 13;
            this.txtAnyString2.TextChanged += new System.EventHandler(this.txtAnyString2_TextChanged);
            // 
            // txtAnyString1
            // 
            this.txtAnyString1.Location = new System.Drawing.Point(121, 70);
            this.txtAnyString1.MaxLength = 61;
            this.txtAnyString1.Name = "txtAnyString1";
            this.txtAnyString1.Size = new System.Drawing.Size(275, 19);
            this.txtAnyString1.TabIndex = 12;
            this.txtAnyString1.TextChanged += new System.EventHandler(this.txtAnyString1_TextChanged);
            // 
            // cmbFileNameDelimiter
            // 
            this.cmbFileNameDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileNameDelimiter.FormattingEnabled = true;
            this.cmbFileNameDelimiter.Location = new System.Drawing.Point(121, 44);
            this.cmbFileNameDelimiter.Name = "cmbFileNameDelimiter";
            this.cmbFileNameDelimiter.Size = new System.Drawing.Size(140, 20);
            this.cmbFileNameDelimiter.TabIndex = 11;
            this.cmbFileNameDelimiter.SelectedIndexChanged += new System.EventHandler(this.cmbFileNameDelimiter_SelectedIndexChanged);
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFormat.FormattingEnabled = true;
            this.cmbDateFormat.Location = new System.Drawing.Point(121, 18);
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.Size = new System.Drawing.Size(140, 20);
            this.cmbDateFormat.TabIndex = 10;
            this.cmbDateFormat.SelectedIndexChanged += new System.EventHandler(this.cmbDateFormat_SelectedIndexChanged);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(192, 192);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(35, 80);
            this.btnDown.TabIndex = 8;
            this.btnDown.Text = "Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(192, 106);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(35, 80);
            this.btnUp.TabIndex = 7;
            this.btnUp.Text = "Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // clbRenameItemList
            // 
            this.clbRenameItemList.FormattingEnabled = true;
            this.clbRenameItemList.Location = new System.Drawing.Point(6, 67);
            this.clbRenameItemList.Name = "clbRenameItemList";
            this.clbRenameItemList.Size = new System.Drawing.Size(180, 242);
            this.clbRenameItemList.TabIndex = 5;
            this.clbRenameItemList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbRenameItemList_ItemCheck);
            // 
            // lblRenameItemList
            // 
            this.lblRenameItemList.AutoSize = true;
            this.lblRenameItemList.Location = new System.Drawing.Point(6, 52);
            this.lblRenameItemList.Name = "lblRenameItemList";
            this.lblRenameItemList.Size = new System.Drawing.Size(87, 12);
            this.lblRenameItemList.TabIndex = 2;
            this.lblRenameItemList.Text = "RenameItemList";
            // 
            // txtFileRenameSample
            // 
            this.txtFileRenameSample.Location = new System.Drawing.Point(6, 30);
            this.txtFileRenameSample.Name = "txtFileRenameSample";
            this.txtFileRenameSample.ReadOnly = true;
            this.txtFileRenameSample.Size = new System.Drawing.Size(629, 19);
            this.txtFileRenameSample.TabIndex = 0;
            this.txtFileRenameSample.TabStop = false;
            // 
            // lblFileRenameSample
            // 
            this.lblFileRenameSample.AutoSize = true;
            this.lblFileRenameSample.Location = new System.Drawing.Point(6, 15);
            this.lblFileRenameSample.Name = "lblFileRenameSample";
            this.lblFileRenameSample.Size = new System.Drawing.Size(102, 12);
            this.lblFileRenameSample.TabIndex = 0;
            this.lblFileRenameSample.Text = "FileRenameSample";
            // 
            // btnFolderRuleSetting
            // 
            this.btnFolderRuleSetting.Location = new System.Drawing.Point(534, 35);
            this.btnFolderRuleSetting.Name = "btnFolderRuleSetting";
            this.btnFolderRuleSetting.Size = new System.Drawing.Size(119, 23);
            this.btnFolderRuleSetting.TabIndex = 3;
            this.btnFolderRuleSetting.Text = "FolderRuleSetting";
            this.btnFolderRuleSetting.UseVisualStyleBackColor = true;
            this.btnFolderRuleSetting.Click += new System.EventHandler(this.btnFolderRuleSetting_Click);
            // 
            // chkCreateFolderUnderRoot
            // 
            this.chkCreateFolderUnderRoot.AutoSize = true;
            this.chkCreateFolderUnderRoot.Location = new System.Drawing.Point(453, 13);
            this.chkCreateFolderUnderRoot.Name = "chkCreateFolderUnderRoot";
            this.chkCreateFolderUnderRoot.Size = new System.Drawing.Size(144, 16);
            this.chkCreateFolderUnderRoot.TabIndex = 2;
            this.chkCreateFolderUnderRoot.Text = "CreateFolderUnderRoot";
            this.chkCreateFolderUnderRoot.UseVisualStyleBackColor = true;
            this.chkCreateFolderUnderRoot.CheckedChanged += new System.EventHandler(this.chkCreateFolderUnderRoot_CheckedChanged);
            // 
            // lblRenameRuleName
            // 
            this.lblRenameRuleName.AutoSize = true;
            this.lblRenameRuleName.Location = new System.Drawing.Point(12, 14);
            this.lblRenameRuleName.Name = "lblRenameRuleName";
            this.lblRenameRuleName.Size = new System.Drawing.Size(98, 12);
            this.lblRenameRuleName.TabIndex = 6;
            this.lblRenameRuleName.Text = "RenameRuleName";
            // 
            // txtRenameRuleName
            // 
            this.txtRenameRuleName.Location = new System.Drawing.Point(116, 10);
            this.txtRenameRuleName.Name = "txtRenameRuleName";
            this.txtRenameRuleName.Size = new System.Drawing.Size(291, 19);
            this.txtRenameRuleName.TabIndex = 1;
            // 
            // frmRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 529);
            this.Controls.Add(this.txtRenameRuleName);
            this.Controls.Add(this.lblRenameRuleName);
            this.Controls.Add(this.chkCreateFolderUnderRoot);
            this.Controls.Add(this.btnFolderRuleSetting);
            this.Controls.Add(this.grbRenameRuleSetting);
            this.Controls.Add(this.grbFileNameDuplicationSetting);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRename";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmRename";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRename_FormClosing);
            this.grbFileNameDuplicationSetting.ResumeLayout(false);
            this.grbFileNameDuplicationSetting.PerformLayout();
            this.grbRenameRuleSetting.ResumeLayout(false);
            this.grbRenameRuleSetting.PerformLayout();
            this.grbItemDetailSetting.ResumeLayout(false);
            this.grbItemDetailSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.GroupBox grbFileNameDuplicationSetting;
        private System.Windows.Forms.RadioButton rdbFileNameWithTime;
        private System.Windows.Forms.Label lblStartNum;
        private System.Windows.Forms.ComboBox cmbDuplicationDelimiter;
        private System.Windows.Forms.RadioButton rdbFileNameWithDelimiterAndNum;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Label lblDuplicationDelimiter;
        private System.Windows.Forms.Label lblEndNum;
        private System.Windows.Forms.GroupBox grbRenameRuleSetting;
        private System.Windows.Forms.TextBox txtFileRenameSample;
        private System.Windows.Forms.Label lblFileRenameSample;
        private System.Windows.Forms.GroupBox grbItemDetailSetting;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.CheckedListBox clbRenameItemList;
        private System.Windows.Forms.Label lblRenameItemList;
        private System.Windows.Forms.Button btnFolderRuleSetting;
        private System.Windows.Forms.CheckBox chkCreateFolderUnderRoot;
        private System.Windows.Forms.Label lblRenameRuleName;
        private System.Windows.Forms.TextBox txtRenameRuleName;
        private System.Windows.Forms.ComboBox cmbFileNameDelimiter;
        private System.Windows.Forms.ComboBox cmbDateFormat;
        private System.Windows.Forms.TextBox txtAnyString3;
        private System.Windows.Forms.TextBox txtAnyString2;
        private System.Windows.Forms.TextBox txtAnyString1;
        private System.Windows.Forms.Label lblAnyString1;
        private System.Windows.Forms.Label lblFileNameDelimiter;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Label lblAnyString3;
        private System.Windows.Forms.Label lblAnyString2;
        private System.Windows.Forms.Label lblFolderNameSelect;
        private System.Windows.Forms.TextBox txtFolderNameSample;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.CheckBox chkIsAvailable;
        private System.Windows.Forms.Label lblBox0Padding;
        private System.Windows.Forms.Label lblMaxNum;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtMaxNum;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtStartNum;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtEndNum;
    }
}
