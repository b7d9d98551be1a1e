namespace SortManagerSetting.Forms.Scan
{
    partial class frmScan
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScan));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rdbMPF = new System.Windows.Forms.RadioButton();
            this.rdbUseButton = new System.Windows.Forms.RadioButton();
            this.lblSortingExpertPC = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rdbRename = new System.Windows.Forms.RadioButton();
            this.rdbSort = new System.Windows.Forms.RadioButton();
            this.rdbNotice = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnApplicationRegister = new System.Windows.Forms.Button();
            this.userControlNoticeByFolder1 = new SortManagerSetting.UserControls.List.UserControlNoticeByFolder();
            this.userControlSortByMFP1 = new SortManagerSetting.UserControls.List.UserControlSortByMFP();
            this.userControlMFPList1 = new SortManagerSetting.UserControls.List.UserControlMFPList();
            this.userControlUseButtonList1 = new SortManagerSetting.UserControls.List.UserControlUseButtonList();
            this.userControlNoticeRegister1 = new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister();
            this.userControlSortRegister1 = new SortManagerSetting.UserControls.Detail.UserControlSortRegister();
            this.userControlRenameRuleRegister1 = new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister();
            this.userControlUseButtonRegister1 = new SortManagerSetting.UserControls.Detail.UserControlUseButtonRegister();
            this.userControlMFPRegister1 = new SortManagerSetting.UserControls.Detail.UserControlMFPRegister();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(1, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(900, 180);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // rdbMPF
            // 
            this.rdbMPF.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbMPF.Image = global::SortManagerSetting.Properties.Resources._19_MFP_Button;
            this.rdbMPF.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbMPF.Location = new System.Drawing.Point(28, 50);
            this.rdbMPF.Name = "rdbMPF";
            this.rdbMPF.Padding = new System.Windows.Forms.Padding(0, 10, 0, 30);
            this.rdbMPF.Size = new System.Drawing.Size(85, 112);
            this.rdbMPF.TabIndex = 1;
            this.rdbMPF.TabStop = true;
            this.rdbMPF.Text = "rdbMPF";
            this.rdbMPF.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbMPF.UseVisualStyleBackColor = true;
            this.rdbMPF.Click += new System.EventHandler(this.rdbMPF_Click);
            this.rdbMPF.CheckedChanged += new System.EventHandler(this.rdbMPF_CheckedChanged);
            // 
            // rdbUseButton
            // 
            this.rdbUseButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbUseButton.Image = global::SortManagerSetting.Properties.Resources._42_MFP_Panel_Button;
            this.rdbUseButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbUseButton.Location = new System.Drawing.Point(145, 50);
            this.rdbUseButton.Name = "rdbUseButton";
            this.rdbUseButton.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.rdbUseButton.Size = new System.Drawing.Size(90, 89);
            this.rdbUseButton.TabIndex = 2;
            this.rdbUseButton.TabStop = true;
            this.rdbUseButton.Text = "rdbUseButton";
            this.rdbUseButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdbUseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.rdbUseButton.UseVisualStyleBackColor = true;
            this.rdbUseButton.Click += new System.EventHandler(this.rdbUseButton_Click);
            this.rdbUseButton.CheckedChanged += new System.EventHandler(this.rdbUseButton_CheckedChanged);
            // 
            // lblSortingExpertPC
            // 
            this.lblSortingExpertPC.AutoSize = false;
            this.lblSortingExpertPC.BackColor = System.Drawing.Color.Transparent;
            this.lblSortingExpertPC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSortingExpertPC.ForeColor = System.Drawing.Color.White;
            this.lblSortingExpertPC.Location = new System.Drawing.Point(283, 62);
            this.lblSortingExpertPC.Name = "lblSortingExpertPC";
            this.lblSortingExpertPC.Size = new System.Drawing.Size(85, 12);
            this.lblSortingExpertPC.TabIndex = 3;
            this.lblSortingExpertPC.Text = "lblSortingExpertPC";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::SortManagerSetting.Properties.Resources._23_SortPC;
            this.pictureBox2.Location = new System.Drawing.Point(303, 78);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(45, 45);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // rdbRename
            // 
            this.rdbRename.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbRename.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbRename.Location = new System.Drawing.Point(395, 69);
            this.rdbRename.Name = "rdbRename";
            this.rdbRename.Size = new System.Drawing.Size(104, 48);
            this.rdbRename.TabIndex = 3;
            this.rdbRename.TabStop = true;
            this.rdbRename.Text = "rdbRename";
            this.rdbRename.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbRename.UseVisualStyleBackColor = true;
            this.rdbRename.Click += new System.EventHandler(this.rdbRename_Click);
            this.rdbRename.CheckedChanged += new System.EventHandler(this.rdbRename_CheckedChanged);
            // 
            // rdbSort
            // 
            this.rdbSort.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbSort.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbSort.Location = new System.Drawing.Point(529, 69);
            this.rdbSort.Name = "rdbSort";
            this.rdbSort.Size = new System.Drawing.Size(91, 48);
            this.rdbSort.TabIndex = 4;
            this.rdbSort.TabStop = true;
            this.rdbSort.Text = "rdbSort";
            this.rdbSort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbSort.UseVisualStyleBackColor = true;
            this.rdbSort.Click += new System.EventHandler(this.rdbSort_Click);
            this.rdbSort.CheckedChanged += new System.EventHandler(this.rdbSort_CheckedChanged);
            // 
            // rdbNotice
            // 
            this.rdbNotice.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbNotice.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rdbNotice.Location = new System.Drawing.Point(651, 69);
            this.rdbNotice.Name = "rdbNotice";
            this.rdbNotice.Size = new System.Drawing.Size(91, 48);
            this.rdbNotice.TabIndex = 5;
            this.rdbNotice.TabStop = true;
            this.rdbNotice.Text = "rdbNotice";
            this.rdbNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbNotice.UseVisualStyleBackColor = true;
            this.rdbNotice.Click += new System.EventHandler(this.rdbNotice_Click);
            this.rdbNotice.CheckedChanged += new System.EventHandler(this.rdbNotice_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(802, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 32);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(1, 181);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.userControlNoticeByFolder1);
            this.splitContainer1.Panel1.Controls.Add(this.userControlSortByMFP1);
            this.splitContainer1.Panel1.Controls.Add(this.userControlMFPList1);
            this.splitContainer1.Panel1.Controls.Add(this.userControlUseButtonList1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.btnBack);
            this.splitContainer1.Panel2.Controls.Add(this.userControlNoticeRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlSortRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlRenameRuleRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlUseButtonRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlMFPRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.btnNext);
            this.splitContainer1.Size = new System.Drawing.Size(900, 355);
            this.splitContainer1.SplitterDistance = 242;
            this.splitContainer1.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(560, 320);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 28);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(470, 320);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(84, 28);
            this.btnBack.TabIndex = 10;
            this.btnBack.Text = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(560, 320);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(84, 28);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(807, 111);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(45, 45);
            this.pictureBox4.TabIndex = 10;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(807, 51);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(45, 45);
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // btnApplicationRegister
            // 
            this.btnApplicationRegister.Location = new System.Drawing.Point(270, 133);
            this.btnApplicationRegister.Name = "btnApplicationRegister";
            this.btnApplicationRegister.Size = new System.Drawing.Size(110, 23);
            this.btnApplicationRegister.TabIndex = 7;
            this.btnApplicationRegister.Text = "アプリケーション登録";
            this.btnApplicationRegister.UseVisualStyleBackColor = true;
            this.btnApplicationRegister.Click += new System.EventHandler(this.btnApplicationRegister_Click);
            // 
            // userControlNoticeByFolder1
            // 
            this.userControlNoticeByFolder1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlNoticeByFolder1.Location = new System.Drawing.Point(0, 0);
            this.userControlNoticeByFolder1.Name = "userControlNoticeByFolder1";
            this.userControlNoticeByFolder1.Size = new System.Drawing.Size(235, 348);
            this.userControlNoticeByFolder1.TabIndex = 8;
            this.userControlNoticeByFolder1.ListRowsExistEvent += new SortManagerSetting.UserControls.List.UserControlNoticeByFolder.ListRowsExistEventHandler(this.userControlNoticeByFolder1_ListRowsExistEvent);
            // 
            // userControlSortByMFP1
            // 
            this.userControlSortByMFP1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlSortByMFP1.Location = new System.Drawing.Point(0, 0);
            this.userControlSortByMFP1.Name = "userControlSortByMFP1";
            this.userControlSortByMFP1.Size = new System.Drawing.Size(235, 348);
            this.userControlSortByMFP1.TabIndex = 7;
            // 
            // userControlMFPList1
            // 
            this.userControlMFPList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlMFPList1.Location = new System.Drawing.Point(0, 0);
            this.userControlMFPList1.Name = "userControlMFPList1";
            this.userControlMFPList1.Size = new System.Drawing.Size(235, 348);
            this.userControlMFPList1.TabIndex = 7;
            this.userControlMFPList1.Type = DRADEVIO.SortDataModels.EnumCheckFolderType.Basic;
            this.userControlMFPList1.MfpSelectEvent += new SortManagerSetting.UserControls.List.UserControlMFPList.MfpSelectEventHandler(this.userControlMFPList1_MfpSelectEvent);
            // 
            // userControlUseButtonList1
            // 
            this.userControlUseButtonList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlUseButtonList1.Location = new System.Drawing.Point(0, 0);
            this.userControlUseButtonList1.Name = "userControlUseButtonList1";
            this.userControlUseButtonList1.Size = new System.Drawing.Size(235, 348);
            this.userControlUseButtonList1.TabIndex = 7;
            // 
            // userControlNoticeRegister1
            // 
            this.userControlNoticeRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlNoticeRegister1.Location = new System.Drawing.Point(0, -2);
            this.userControlNoticeRegister1.Name = "userControlNoticeRegister1";
            this.userControlNoticeRegister1.Size = new System.Drawing.Size(646, 309);
            this.userControlNoticeRegister1.TabIndex = 9;
            this.userControlNoticeRegister1.UpdateNoticeInfoEvent += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.UpdateNoticeInfoEventHandler(this.userControlNoticeRegister1_UpdateNoticeInfoEvent);
            this.userControlNoticeRegister1.NoticeInfoAddEvent += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.NoticeInfoAddEventHandler(this.userControlNoticeRegister1_NoticeInfoAddEvent);
            this.userControlNoticeRegister1.NoticeInfoUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.NoticeInfoUndoEventHandler(this.userControlNoticeRegister1_NoticeInfoUndoEvent);
            this.userControlNoticeRegister1.CanDeleteNoticeInfo += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.NoticeInfoDeleteEventHandler(this.userControlNoticeRegister1_CanDeleteNoticeInfo);
            this.userControlNoticeRegister1.ChangedCheckValied += new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister.CheckValidEventHandler(this.userControlNoticeRegister1_ChangedCheckValied);
            // 
            // userControlSortRegister1
            // 
            this.userControlSortRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlSortRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlSortRegister1.Name = "userControlSortRegister1";
            this.userControlSortRegister1.Size = new System.Drawing.Size(646, 309);
            this.userControlSortRegister1.TabIndex = 8;
            this.userControlSortRegister1.CanDeleteSortInfo += new SortManagerSetting.UserControls.Detail.UserControlSortRegister.SortInfoDeleteEventHandler(this.userControlSortRegister1_CanDeleteSortInfo);
            this.userControlSortRegister1.SortInfoUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlSortRegister.SortInfoUndoEventHandler(this.userControlSortRegister1_SortInfoUndoEvent);
            this.userControlSortRegister1.UpdateSortInfoEvent += new SortManagerSetting.UserControls.Detail.UserControlSortRegister.UpdateSortInfoEventHandler(this.userControlSortRegister1_UpdateSortInfoEvent);
            this.userControlSortRegister1.SortInfoAddEvent += new SortManagerSetting.UserControls.Detail.UserControlSortRegister.SortInfoAddEventHandler(this.userControlSortRegister1_SortInfoAddEvent);
            // 
            // userControlRenameRuleRegister1
            // 
            this.userControlRenameRuleRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRenameRuleRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlRenameRuleRegister1.Name = "userControlRenameRuleRegister1";
            this.userControlRenameRuleRegister1.Size = new System.Drawing.Size(646, 309);
            this.userControlRenameRuleRegister1.TabIndex = 8;
            this.userControlRenameRuleRegister1.Type = DRADEVIO.SortDataModels.EnumRenameType.Basic;
            this.userControlRenameRuleRegister1.UpdateRenameRuleEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.UpdateRenameRuleEventHandler(this.userControlRenameRuleRegister1_UpdateRenameRuleEvent);
            this.userControlRenameRuleRegister1.CanDeleteRenameRule += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleDeleteEventHandler(this.userControlRenameRuleRegister1_CanDeleteRenameRule);
            this.userControlRenameRuleRegister1.RenameRuleUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleUndoEventHandler(this.userControlRenameRuleRegister1_RenameRuleUndoEvent);
            this.userControlRenameRuleRegister1.ChangedCheckValied += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.CheckValidEventHandler(this.userControlRenameRuleRegister1_ChangedCheckValied);
            this.userControlRenameRuleRegister1.RenameRuleAddEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleAddEventHandler(this.userControlRenameRuleRegister1_RenameRuleAddEvent);
            // 
            // userControlUseButtonRegister1
            // 
            this.userControlUseButtonRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlUseButtonRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlUseButtonRegister1.MFPInfoList = null;
            this.userControlUseButtonRegister1.Name = "userControlUseButtonRegister1";
            this.userControlUseButtonRegister1.Size = new System.Drawing.Size(646, 309);
            this.userControlUseButtonRegister1.TabIndex = 8;
            this.userControlUseButtonRegister1.UseButtonUndoAllEvent += new SortManagerSetting.UserControls.Detail.UserControlUseButtonRegister.UseButtonUndoAllEventHandler(this.userControlUseButtonRegister1_UseButtonUndoAllEvent);
            this.userControlUseButtonRegister1.CanDeleteUseButton += new SortManagerSetting.UserControls.Detail.UserControlUseButtonRegister.UseButtonDeleteEventHandler(this.userControlUseButtonRegister1_CanDeleteUseButton);
            this.userControlUseButtonRegister1.UseButtonAddEvent += new SortManagerSetting.UserControls.Detail.UserControlUseButtonRegister.UseButtonAddEventHandler(this.userControlUseButtonRegister1_UseButtonAddEvent);
            this.userControlUseButtonRegister1.StudyCheckChangedEvent += new SortManagerSetting.UserControls.Detail.UserControlUseButtonRegister.StudyCheckChangedEventHandler(this.userControlUseButtonRegister1_StudyCheckChangedEvent);
            this.userControlUseButtonRegister1.UpdateUseButtonEvent += new SortManagerSetting.UserControls.Detail.UserControlUseButtonRegister.ChangeUseButtonEventHandler(this.userControlUseButtonRegister1_ChangeUseButtonEvent);
            this.userControlUseButtonRegister1.UseButtonUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlUseButtonRegister.UseButtonUndoEventHandler(this.userControlUseButtonRegister1_UseButtonUndoEvent);
            // 
            // userControlMFPRegister1
            // 
            this.userControlMFPRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlMFPRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlMFPRegister1.Name = "userControlMFPRegister1";
            this.userControlMFPRegister1.Size = new System.Drawing.Size(646, 309);
            this.userControlMFPRegister1.TabIndex = 8;
            this.userControlMFPRegister1.Type = DRADEVIO.SortDataModels.EnumCheckFolderType.Basic;
            this.userControlMFPRegister1.UseButtonList = null;
            this.userControlMFPRegister1.SaveEventWithoutRestart += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.SaveEventHandler(this.userControlMFPRegister1_SaveEventWithoutRestart);
            this.userControlMFPRegister1.SaveEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.SaveEventHandler(this.userControlMFPRegister1_SaveEvent);
            this.userControlMFPRegister1.MFPInfoListUpdateEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.MFPInfoListUpdateEventHandler(this.userControlMFPRegister1_MFPInfoListUpdateEvent);
            this.userControlMFPRegister1.MFPInfoUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.MFPInfoUndoEventHandler(this.userControlMFPRegister1_MFPInfoUndoEvent);
            this.userControlMFPRegister1.CanSaveEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.CanSaveEventHandler(this.userControlMFPRegister1_CanSaveEvent);
            this.userControlMFPRegister1.MFPInfoListCopyEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.MFPInfoListCopyEventHandler(this.userControlMFPRegister1_MFPInfoListCopyEvent);
            this.userControlMFPRegister1.RefreshMFPList += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.RefreshMFPListHandler(this.userControlMFPRegister1_RefreshMFPList);
            this.userControlMFPRegister1.ApplicationNameUpdateEvent += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.ApplicationNameUpdateEventHandler(this.userControlMFPRegister1_ApplicationNameUpdateEvent);
            this.userControlMFPRegister1.IsSortSet += new SortManagerSetting.UserControls.Detail.UserControlMFPRegister.IsSortSetHandler(this.userControlMFPRegister1_IsSortSet);
            // 
            // frmScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 537);
            this.Controls.Add(this.btnApplicationRegister);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.rdbNotice);
            this.Controls.Add(this.rdbSort);
            this.Controls.Add(this.rdbRename);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblSortingExpertPC);
            this.Controls.Add(this.rdbUseButton);
            this.Controls.Add(this.rdbMPF);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmScan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmScan";
            this.Load += new System.EventHandler(this.frmScan_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScan_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rdbMPF;
        private System.Windows.Forms.RadioButton rdbUseButton;
        private System.Windows.Forms.Label lblSortingExpertPC;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.RadioButton rdbRename;
        private System.Windows.Forms.RadioButton rdbSort;
        private System.Windows.Forms.RadioButton rdbNotice;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnNext;
        private SortManagerSetting.UserControls.List.UserControlUseButtonList userControlUseButtonList1;
        private SortManagerSetting.UserControls.List.UserControlNoticeByFolder userControlNoticeByFolder1;
        private SortManagerSetting.UserControls.List.UserControlSortByMFP userControlSortByMFP1;
        private SortManagerSetting.UserControls.List.UserControlMFPList userControlMFPList1;
        private SortManagerSetting.UserControls.Detail.UserControlNoticeRegister userControlNoticeRegister1;
        private SortManagerSetting.UserControls.Detail.UserControlSortRegister userControlSortRegister1;
        private SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister userControlRenameRuleRegister1;
        private SortManagerSetting.UserControls.Detail.UserControlUseButtonRegister userControlUseButtonRegister1;
        private SortManagerSetting.UserControls.Detail.UserControlMFPRegister userControlMFPRegister1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnApplicationRegister;
    }
}
