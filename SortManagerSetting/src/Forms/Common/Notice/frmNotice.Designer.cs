namespace SortManagerSetting.Forms.Common.Notice
{
    partial class frmNotice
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbNoticeSetting = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnGroupEdit = new System.Windows.Forms.Button();
            this.btnGroupDelete = new System.Windows.Forms.Button();
            this.chlistGroup = new System.Windows.Forms.CheckedListBox();
            this.btnGroupNew = new System.Windows.Forms.Button();
            this.lblNoticeGrpList = new System.Windows.Forms.Label();
            this.txtMessageTitle = new System.Windows.Forms.TextBox();
            this.lblMessageTitle = new System.Windows.Forms.Label();
            this.txtNoticeName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grbSelNoticeGrpSetting = new System.Windows.Forms.GroupBox();
            this.dgvMailNoticeList = new System.Windows.Forms.DataGridView();
            this.lblNoticeGrpName = new System.Windows.Forms.Label();
            this.tbGroupName = new System.Windows.Forms.TextBox();
            this.lblMailNotice = new System.Windows.Forms.Label();
            this.lblPopupNotice = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lsbPopupNoticeLst = new System.Windows.Forms.ListBox();
            this.btnRgst = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.importDialog = new System.Windows.Forms.OpenFileDialog();
            this.exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.grbNoticeSetting.SuspendLayout();
            this.grbSelNoticeGrpSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailNoticeList)).BeginInit();
            this.SuspendLayout();
            // 
            // grbNoticeSetting
            // 
            this.grbNoticeSetting.Controls.Add(this.btnExport);
            this.grbNoticeSetting.Controls.Add(this.btnImport);
            this.grbNoticeSetting.Controls.Add(this.btnGroupEdit);
            this.grbNoticeSetting.Controls.Add(this.btnGroupDelete);
            this.grbNoticeSetting.Controls.Add(this.chlistGroup);
            this.grbNoticeSetting.Controls.Add(this.btnGroupNew);
            this.grbNoticeSetting.Controls.Add(this.lblNoticeGrpList);
            this.grbNoticeSetting.Controls.Add(this.txtMessageTitle);
            this.grbNoticeSetting.Controls.Add(this.lblMessageTitle);
            this.grbNoticeSetting.Controls.Add(this.txtNoticeName);
            this.grbNoticeSetting.Controls.Add(this.lblName);
            this.grbNoticeSetting.Controls.Add(this.grbSelNoticeGrpSetting);
            this.grbNoticeSetting.Location = new System.Drawing.Point(12, 3);
            this.grbNoticeSetting.Name = "grbNoticeSetting";
            this.grbNoticeSetting.Size = new System.Drawing.Size(567, 426);
            this.grbNoticeSetting.TabIndex = 0;
            this.grbNoticeSetting.TabStop = false;
            this.grbNoticeSetting.Text = "*お知らせ先設定";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(453, 205);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(102, 23);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "*エクスポート(&E)";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(453, 176);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(102, 23);
            this.btnImport.TabIndex = 7;
            this.btnImport.Text = "*インポート(&I)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnGroupEdit
            // 
            this.btnGroupEdit.Location = new System.Drawing.Point(453, 118);
            this.btnGroupEdit.Name = "btnGroupEdit";
            this.btnGroupEdit.Size = new System.Drawing.Size(102, 23);
            this.btnGroupEdit.TabIndex = 5;
            this.btnGroupEdit.Text = "*グループ編集(&E)";
            this.btnGroupEdit.UseVisualStyleBackColor = true;
            this.btnGroupEdit.Click += new System.EventHandler(this.btnGroupEdit_Click);
            // 
            // btnGroupDelete
            // 
            this.btnGroupDelete.Location = new System.Drawing.Point(453, 147);
            this.btnGroupDelete.Name = "btnGroupDelete";
            this.btnGroupDelete.Size = new System.Drawing.Size(102, 23);
            this.btnGroupDelete.TabIndex = 6;
            this.btnGroupDelete.Text = "*グループ削除(&D)";
            this.btnGroupDelete.UseVisualStyleBackColor = true;
            this.btnGroupDelete.Click += new System.EventHandler(this.btnGroupDelete_Click);
            // 
            // chlistGroup
            // 
            this.chlistGroup.FormattingEnabled = true;
            this.chlistGroup.Location = new System.Drawing.Point(124, 98);
            this.chlistGroup.Name = "chlistGroup";
            this.chlistGroup.Size = new System.Drawing.Size(323, 130);
            this.chlistGroup.TabIndex = 3;
            this.chlistGroup.SelectedIndexChanged += new System.EventHandler(this.chlistGroup_SelectedIndexChanged);
            // 
            // btnGroupNew
            // 
            this.btnGroupNew.Location = new System.Drawing.Point(453, 89);
            this.btnGroupNew.Name = "btnGroupNew";
            this.btnGroupNew.Size = new System.Drawing.Size(102, 23);
            this.btnGroupNew.TabIndex = 4;
            this.btnGroupNew.Text = "*グループ作成(&N)";
            this.btnGroupNew.UseVisualStyleBackColor = true;
            this.btnGroupNew.Click += new System.EventHandler(this.btnGroupNew_Click);
            // 
            // lblNoticeGrpList
            // 
            this.lblNoticeGrpList.AutoSize = true;
            this.lblNoticeGrpList.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeGrpList.Location = new System.Drawing.Point(6, 98);
            this.lblNoticeGrpList.Name = "lblNoticeGrpList";
            this.lblNoticeGrpList.Size = new System.Drawing.Size(79, 12);
            this.lblNoticeGrpList.TabIndex = 0;
            this.lblNoticeGrpList.Text = "*通知グループ：";
            // 
            // txtMessageTitle
            // 
            this.txtMessageTitle.Location = new System.Drawing.Point(124, 43);
            this.txtMessageTitle.MaxLength = 50;
            this.txtMessageTitle.Multiline = true;
            this.txtMessageTitle.Name = "txtMessageTitle";
            this.txtMessageTitle.Size = new System.Drawing.Size(323, 49);
            this.txtMessageTitle.TabIndex = 2;
            this.txtMessageTitle.Text = "123456";
            this.txtMessageTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMessageTitle_KeyPress);
            // 
            // lblMessageTitle
            // 
            this.lblMessageTitle.AutoSize = true;
            this.lblMessageTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessageTitle.Location = new System.Drawing.Point(6, 46);
            this.lblMessageTitle.Name = "lblMessageTitle";
            this.lblMessageTitle.Size = new System.Drawing.Size(97, 12);
            this.lblMessageTitle.TabIndex = 0;
            this.lblMessageTitle.Text = "*メッセージタイトル：";
            // 
            // txtNoticeName
            // 
            this.txtNoticeName.Location = new System.Drawing.Point(124, 18);
            this.txtNoticeName.MaxLength = 30;
            this.txtNoticeName.Name = "txtNoticeName";
            this.txtNoticeName.Size = new System.Drawing.Size(323, 19);
            this.txtNoticeName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(6, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(93, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "*お知らせ先名称：";
            // 
            // grbSelNoticeGrpSetting
            // 
            this.grbSelNoticeGrpSetting.Controls.Add(this.dgvMailNoticeList);
            this.grbSelNoticeGrpSetting.Controls.Add(this.lblNoticeGrpName);
            this.grbSelNoticeGrpSetting.Controls.Add(this.tbGroupName);
            this.grbSelNoticeGrpSetting.Controls.Add(this.lblMailNotice);
            this.grbSelNoticeGrpSetting.Controls.Add(this.lblPopupNotice);
            this.grbSelNoticeGrpSetting.Controls.Add(this.txtPort);
            this.grbSelNoticeGrpSetting.Controls.Add(this.lblPort);
            this.grbSelNoticeGrpSetting.Controls.Add(this.lsbPopupNoticeLst);
            this.grbSelNoticeGrpSetting.Location = new System.Drawing.Point(6, 234);
            this.grbSelNoticeGrpSetting.Name = "grbSelNoticeGrpSetting";
            this.grbSelNoticeGrpSetting.Size = new System.Drawing.Size(555, 186);
            this.grbSelNoticeGrpSetting.TabIndex = 0;
            this.grbSelNoticeGrpSetting.TabStop = false;
            this.grbSelNoticeGrpSetting.Text = "*通知グループリストで選択中のグループ情報";
            // 
            // dgvMailNoticeList
            // 
            this.dgvMailNoticeList.AllowUserToAddRows = false;
            this.dgvMailNoticeList.AllowUserToDeleteRows = false;
            this.dgvMailNoticeList.AllowUserToResizeRows = false;
            this.dgvMailNoticeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMailNoticeList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMailNoticeList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMailNoticeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMailNoticeList.Location = new System.Drawing.Point(271, 55);
            this.dgvMailNoticeList.MultiSelect = false;
            this.dgvMailNoticeList.Name = "dgvMailNoticeList";
            this.dgvMailNoticeList.ReadOnly = true;
            this.dgvMailNoticeList.RowHeadersVisible = false;
            this.dgvMailNoticeList.RowTemplate.Height = 21;
            this.dgvMailNoticeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMailNoticeList.Size = new System.Drawing.Size(278, 100);
            this.dgvMailNoticeList.StandardTab = true;
            this.dgvMailNoticeList.TabIndex = 0;
            this.dgvMailNoticeList.TabStop = false;
            // 
            // lblNoticeGrpName
            // 
            this.lblNoticeGrpName.AutoSize = true;
            this.lblNoticeGrpName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticeGrpName.Location = new System.Drawing.Point(6, 21);
            this.lblNoticeGrpName.Name = "lblNoticeGrpName";
            this.lblNoticeGrpName.Size = new System.Drawing.Size(103, 12);
            this.lblNoticeGrpName.TabIndex = 0;
            this.lblNoticeGrpName.Text = "*通知グループ名称：";
            // 
            // tbGroupName
            // 
            this.tbGroupName.Location = new System.Drawing.Point(116, 18);
            this.tbGroupName.MaxLength = 20;
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.ReadOnly = true;
            this.tbGroupName.Size = new System.Drawing.Size(323, 19);
            this.tbGroupName.TabIndex = 0;
            this.tbGroupName.TabStop = false;
            // 
            // lblMailNotice
            // 
            this.lblMailNotice.AutoSize = true;
            this.lblMailNotice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMailNotice.Location = new System.Drawing.Point(269, 40);
            this.lblMailNotice.Name = "lblMailNotice";
            this.lblMailNotice.Size = new System.Drawing.Size(81, 12);
            this.lblMailNotice.TabIndex = 0;
            this.lblMailNotice.Text = "*メール通知先：";
            // 
            // lblPopupNotice
            // 
            this.lblPopupNotice.AutoSize = true;
            this.lblPopupNotice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopupNotice.Location = new System.Drawing.Point(6, 40);
            this.lblPopupNotice.Name = "lblPopupNotice";
            this.lblPopupNotice.Size = new System.Drawing.Size(104, 12);
            this.lblPopupNotice.TabIndex = 0;
            this.lblPopupNotice.Text = "*ポップアップ通知先：";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(178, 161);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.ReadOnly = true;
            this.txtPort.Size = new System.Drawing.Size(44, 19);
            this.txtPort.TabIndex = 0;
            this.txtPort.TabStop = false;
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPort.Location = new System.Drawing.Point(6, 164);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(172, 12);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "*受信アプリケーションのポート番号：";
            // 
            // lsbPopupNoticeLst
            // 
            this.lsbPopupNoticeLst.FormattingEnabled = true;
            this.lsbPopupNoticeLst.ItemHeight = 12;
            this.lsbPopupNoticeLst.Location = new System.Drawing.Point(8, 55);
            this.lsbPopupNoticeLst.Name = "lsbPopupNoticeLst";
            this.lsbPopupNoticeLst.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lsbPopupNoticeLst.Size = new System.Drawing.Size(251, 100);
            this.lsbPopupNoticeLst.TabIndex = 0;
            this.lsbPopupNoticeLst.TabStop = false;
            // 
            // btnRgst
            // 
            this.btnRgst.Location = new System.Drawing.Point(424, 435);
            this.btnRgst.Name = "btnRgst";
            this.btnRgst.Size = new System.Drawing.Size(75, 23);
            this.btnRgst.TabIndex = 9;
            this.btnRgst.Text = "*登録(&R)";
            this.btnRgst.UseVisualStyleBackColor = true;
            this.btnRgst.Click += new System.EventHandler(this.btnRgst_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(505, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 470);
            this.Controls.Add(this.btnRgst);
            this.Controls.Add(this.grbNoticeSetting);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNotice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*お知らせ先設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNotice_FormClosing);
            this.grbNoticeSetting.ResumeLayout(false);
            this.grbNoticeSetting.PerformLayout();
            this.grbSelNoticeGrpSetting.ResumeLayout(false);
            this.grbSelNoticeGrpSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailNoticeList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grbNoticeSetting;
        private System.Windows.Forms.Button btnGroupNew;
        private System.Windows.Forms.Label lblNoticeGrpList;
        private System.Windows.Forms.Label lblMessageTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnRgst;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGroupDelete;
        private System.Windows.Forms.CheckedListBox chlistGroup;
        private System.Windows.Forms.GroupBox grbSelNoticeGrpSetting;
        private System.Windows.Forms.Label lblNoticeGrpName;
        private System.Windows.Forms.Label lblMailNotice;
        private System.Windows.Forms.Label lblPopupNotice;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Button btnGroupEdit;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.OpenFileDialog importDialog;
        private System.Windows.Forms.SaveFileDialog exportDialog;
        private System.Windows.Forms.TextBox txtMessageTitle;
        private System.Windows.Forms.TextBox txtNoticeName;
        private System.Windows.Forms.TextBox tbGroupName;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.ListBox lsbPopupNoticeLst;
        private System.Windows.Forms.DataGridView dgvMailNoticeList;
    }
}
