namespace SortManagerSetting.Forms.Other
{
    partial class frmOther
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbxBackground = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.userControlTargetFolderList1 = new SortManagerSetting.UserControls.List.UserControlTargetFolderList();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.userControlTargetFolderRegister1 = new SortManagerSetting.UserControls.Detail.UserControlTargetFolderRegister();
            this.userControlNoticeRegister1 = new SortManagerSetting.UserControls.Detail.UserControlNoticeRegister();
            this.userControlSortRegister1 = new SortManagerSetting.UserControls.Detail.UserControlSortRegister();
            this.userControlRenameRuleRegister1 = new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister();
            this.rdbTargetFolder = new System.Windows.Forms.RadioButton();
            this.lblSortPC = new System.Windows.Forms.Label();
            this.pbxSortPC = new System.Windows.Forms.PictureBox();
            this.rdbRenameSetting = new System.Windows.Forms.RadioButton();
            this.rdbSortSetting = new System.Windows.Forms.RadioButton();
            this.rdbNoticeSetting = new System.Windows.Forms.RadioButton();
            this.pbxEMail = new System.Windows.Forms.PictureBox();
            this.pbxNoticePC = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackground)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSortPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNoticePC)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxBackground
            // 
            this.pbxBackground.Image = global::SortManagerSetting.Properties.Resources._16_Folder_BackGround;
            this.pbxBackground.Location = new System.Drawing.Point(0, 0);
            this.pbxBackground.Name = "pbxBackground";
            this.pbxBackground.Size = new System.Drawing.Size(900, 180);
            this.pbxBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxBackground.TabIndex = 0;
            this.pbxBackground.TabStop = false;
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
            this.splitContainer1.Panel1.Controls.Add(this.userControlTargetFolderList1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnBack);
            this.splitContainer1.Panel2.Controls.Add(this.btnNext);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.userControlTargetFolderRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlNoticeRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlSortRegister1);
            this.splitContainer1.Panel2.Controls.Add(this.userControlRenameRuleRegister1);
            this.splitContainer1.Size = new System.Drawing.Size(900, 348);
            this.splitContainer1.SplitterDistance = 242;
            this.splitContainer1.TabIndex = 1;
            // 
            // userControlTargetFolderList1
            // 
            this.userControlTargetFolderList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlTargetFolderList1.Location = new System.Drawing.Point(0, 0);
            this.userControlTargetFolderList1.Name = "userControlTargetFolderList1";
            this.userControlTargetFolderList1.Size = new System.Drawing.Size(235, 339);
            this.userControlTargetFolderList1.TabIndex = 6;
            this.userControlTargetFolderList1.FolderSelectEvent += new SortManagerSetting.UserControls.List.UserControlTargetFolderList.FolderSelectEventHandler(this.userControlTargetFolderList1_FolderSelectEvent);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(470, 313);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(84, 28);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(560, 313);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(84, 28);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(560, 313);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // userControlTargetFolderRegister1
            // 
            this.userControlTargetFolderRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlTargetFolderRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlTargetFolderRegister1.Name = "userControlTargetFolderRegister1";
            this.userControlTargetFolderRegister1.Size = new System.Drawing.Size(644, 300);
            this.userControlTargetFolderRegister1.TabIndex = 7;
            this.userControlTargetFolderRegister1.OtherFileListUpdateEvent += new SortManagerSetting.UserControls.Detail.UserControlTargetFolderRegister.OtherFileListUpdateEventHandler(this.userControlTargetFolderRegister1_OtherFileListUpdateEvent);
            // 
            // userControlNoticeRegister1
            // 
            this.userControlNoticeRegister1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlNoticeRegister1.Location = new System.Drawing.Point(0, 0);
            this.userControlNoticeRegister1.Name = "userControlNoticeRegister1";
            this.userControlNoticeRegister1.Size = new System.Drawing.Size(644, 300);
            this.userControlNoticeRegister1.TabIndex = 7;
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
            this.userControlSortRegister1.Size = new System.Drawing.Size(644, 300);
            this.userControlSortRegister1.TabIndex = 7;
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
            this.userControlRenameRuleRegister1.Size = new System.Drawing.Size(644, 300);
            this.userControlRenameRuleRegister1.TabIndex = 7;
            this.userControlRenameRuleRegister1.Type = DRADEVIO.SortDataModels.EnumRenameType.Other;
            this.userControlRenameRuleRegister1.UpdateRenameRuleEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.UpdateRenameRuleEventHandler(this.userControlRenameRuleRegister1_UpdateRenameRuleEvent);
            this.userControlRenameRuleRegister1.CanDeleteRenameRule += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleDeleteEventHandler(this.userControlRenameRuleRegister1_CanDeleteRenameRule);
            this.userControlRenameRuleRegister1.RenameRuleUndoEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleUndoEventHandler(this.userControlRenameRuleRegister1_RenameRuleUndoEvent);
            this.userControlRenameRuleRegister1.ChangedCheckValied += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.CheckValidEventHandler(this.userControlRenameRuleRegister1_ChangedCheckValied);
            this.userControlRenameRuleRegister1.RenameRuleAddEvent += new SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister.RenameRuleAddEventHandler(this.userControlRenameRuleRegister1_RenameRuleAddEvent);
            // 
            // rdbTargetFolder
            // 
            this.rdbTargetFolder.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbTargetFolder.BackColor = System.Drawing.SystemColors.Control;
            this.rdbTargetFolder.Image = global::SortManagerSetting.Properties.Resources._21_WatchFolderPC;
            this.rdbTargetFolder.Location = new System.Drawing.Point(59, 53);
            this.rdbTargetFolder.Name = "rdbTargetFolder";
            this.rdbTargetFolder.Size = new System.Drawing.Size(111, 81);
            this.rdbTargetFolder.TabIndex = 1;
            this.rdbTargetFolder.Text = "TargetFolder";
            this.rdbTargetFolder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbTargetFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.rdbTargetFolder.UseVisualStyleBackColor = true;
            this.rdbTargetFolder.Click += new System.EventHandler(this.rdbTargetFolder_Click);
            this.rdbTargetFolder.CheckedChanged += new System.EventHandler(this.rdbTargetFolder_CheckedChanged);
            // 
            // lblSortPC
            // 
            this.lblSortPC.AutoSize = true;
            this.lblSortPC.BackColor = System.Drawing.Color.Transparent;
            this.lblSortPC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSortPC.ForeColor = System.Drawing.Color.White;
            this.lblSortPC.Location = new System.Drawing.Point(212, 61);
            this.lblSortPC.Name = "lblSortPC";
            this.lblSortPC.Size = new System.Drawing.Size(47, 12);
            this.lblSortPC.TabIndex = 3;
            this.lblSortPC.Text = "SortPC";
            // 
            // pbxSortPC
            // 
            this.pbxSortPC.BackColor = System.Drawing.Color.Transparent;
            this.pbxSortPC.Image = global::SortManagerSetting.Properties.Resources._23_SortPC;
            this.pbxSortPC.Location = new System.Drawing.Point(233, 82);
            this.pbxSortPC.Name = "pbxSortPC";
            this.pbxSortPC.Size = new System.Drawing.Size(45, 45);
            this.pbxSortPC.TabIndex = 4;
            this.pbxSortPC.TabStop = false;
            // 
            // rdbRenameSetting
            // 
            this.rdbRenameSetting.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbRenameSetting.BackColor = System.Drawing.SystemColors.Control;
            this.rdbRenameSetting.Location = new System.Drawing.Point(324, 69);
            this.rdbRenameSetting.Name = "rdbRenameSetting";
            this.rdbRenameSetting.Size = new System.Drawing.Size(106, 48);
            this.rdbRenameSetting.TabIndex = 2;
            this.rdbRenameSetting.Text = "RenameSetting";
            this.rdbRenameSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbRenameSetting.UseVisualStyleBackColor = true;
            this.rdbRenameSetting.Click += new System.EventHandler(this.rdbRenameSetting_Click);
            this.rdbRenameSetting.CheckedChanged += new System.EventHandler(this.rdbRenameSetting_CheckedChanged);
            // 
            // rdbSortSetting
            // 
            this.rdbSortSetting.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbSortSetting.BackColor = System.Drawing.SystemColors.Control;
            this.rdbSortSetting.Location = new System.Drawing.Point(460, 69);
            this.rdbSortSetting.Name = "rdbSortSetting";
            this.rdbSortSetting.Size = new System.Drawing.Size(91, 48);
            this.rdbSortSetting.TabIndex = 3;
            this.rdbSortSetting.Text = "SortSetting";
            this.rdbSortSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbSortSetting.UseVisualStyleBackColor = true;
            this.rdbSortSetting.Click += new System.EventHandler(this.rdbSortSetting_Click);
            this.rdbSortSetting.CheckedChanged += new System.EventHandler(this.rdbSortSetting_CheckedChanged);
            // 
            // rdbNoticeSetting
            // 
            this.rdbNoticeSetting.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbNoticeSetting.BackColor = System.Drawing.SystemColors.Control;
            this.rdbNoticeSetting.Location = new System.Drawing.Point(585, 69);
            this.rdbNoticeSetting.Name = "rdbNoticeSetting";
            this.rdbNoticeSetting.Size = new System.Drawing.Size(91, 48);
            this.rdbNoticeSetting.TabIndex = 4;
            this.rdbNoticeSetting.Text = "NoticeSetting";
            this.rdbNoticeSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbNoticeSetting.UseVisualStyleBackColor = true;
            this.rdbNoticeSetting.Click += new System.EventHandler(this.rdbNoticeSetting_Click);
            this.rdbNoticeSetting.CheckedChanged += new System.EventHandler(this.rdbNoticeSetting_CheckedChanged);
            // 
            // pbxEMail
            // 
            this.pbxEMail.BackColor = System.Drawing.Color.Transparent;
            this.pbxEMail.Image = global::SortManagerSetting.Properties.Resources._25_Mail;
            this.pbxEMail.Location = new System.Drawing.Point(744, 52);
            this.pbxEMail.Name = "pbxEMail";
            this.pbxEMail.Size = new System.Drawing.Size(45, 45);
            this.pbxEMail.TabIndex = 8;
            this.pbxEMail.TabStop = false;
            // 
            // pbxNoticePC
            // 
            this.pbxNoticePC.BackColor = System.Drawing.Color.Transparent;
            this.pbxNoticePC.Image = global::SortManagerSetting.Properties.Resources._24_NoticePC;
            this.pbxNoticePC.Location = new System.Drawing.Point(744, 112);
            this.pbxNoticePC.Name = "pbxNoticePC";
            this.pbxNoticePC.Size = new System.Drawing.Size(45, 45);
            this.pbxNoticePC.TabIndex = 9;
            this.pbxNoticePC.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Location = new System.Drawing.Point(802, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 32);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 530);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pbxNoticePC);
            this.Controls.Add(this.pbxEMail);
            this.Controls.Add(this.rdbNoticeSetting);
            this.Controls.Add(this.rdbSortSetting);
            this.Controls.Add(this.rdbRenameSetting);
            this.Controls.Add(this.pbxSortPC);
            this.Controls.Add(this.lblSortPC);
            this.Controls.Add(this.rdbTargetFolder);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pbxBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOther";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOther";
            this.Load += new System.EventHandler(this.frmOther_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOther_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackground)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxSortPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNoticePC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pbxBackground;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RadioButton rdbTargetFolder;
        private System.Windows.Forms.Label lblSortPC;
        private System.Windows.Forms.PictureBox pbxSortPC;
        private System.Windows.Forms.RadioButton rdbRenameSetting;
        private System.Windows.Forms.RadioButton rdbSortSetting;
        private System.Windows.Forms.RadioButton rdbNoticeSetting;
        private System.Windows.Forms.PictureBox pbxEMail;
        private System.Windows.Forms.PictureBox pbxNoticePC;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private SortManagerSetting.UserControls.List.UserControlTargetFolderList userControlTargetFolderList1;
        private SortManagerSetting.UserControls.Detail.UserControlTargetFolderRegister userControlTargetFolderRegister1;
        private SortManagerSetting.UserControls.Detail.UserControlRenameRuleRegister userControlRenameRuleRegister1;
        private SortManagerSetting.UserControls.Detail.UserControlSortRegister userControlSortRegister1;
        private SortManagerSetting.UserControls.Detail.UserControlNoticeRegister userControlNoticeRegister1;
    }
}
