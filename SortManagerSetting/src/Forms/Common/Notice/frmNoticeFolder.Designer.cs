namespace SortManagerSetting.Forms.Common.Notice
{
    partial class frmNoticeFolder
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
            this.components = new System.ComponentModel.Container();
            this.lblNoticeRoot = new System.Windows.Forms.Label();
            this.txtNoticeRoot = new System.Windows.Forms.TextBox();
            this.grpNoticeFolderSetting = new System.Windows.Forms.GroupBox();
            this.lstNotifylst = new System.Windows.Forms.DataGridView();
            this.ClmNoticeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmNoticeGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmNoticePopup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmNoticeMail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmNoticeInfoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNotifyList = new System.Windows.Forms.Label();
            this.btnDetach = new System.Windows.Forms.Button();
            this.btnAttach = new System.Windows.Forms.Button();
            this.treeViewNotifyFolder = new System.Windows.Forms.TreeView();
            this.imgLstFolder = new System.Windows.Forms.ImageList(this.components);
            this.btnGetFolder = new System.Windows.Forms.Button();
            this.lblNotifyFolder = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRegst = new System.Windows.Forms.Button();
            this.grpNoticeFolderSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstNotifylst)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNoticeRoot
            // 
            this.lblNoticeRoot.AutoSize = true;
            this.lblNoticeRoot.Location = new System.Drawing.Point(12, 15);
            this.lblNoticeRoot.Name = "lblNoticeRoot";
            this.lblNoticeRoot.Size = new System.Drawing.Size(91, 12);
            this.lblNoticeRoot.TabIndex = 0;
            this.lblNoticeRoot.Text = "*仕分け先ルート：";
            // 
            // txtNoticeRoot
            // 
            this.txtNoticeRoot.Location = new System.Drawing.Point(103, 12);
            this.txtNoticeRoot.Name = "txtNoticeRoot";
            this.txtNoticeRoot.ReadOnly = true;
            this.txtNoticeRoot.Size = new System.Drawing.Size(822, 19);
            this.txtNoticeRoot.TabIndex = 0;
            this.txtNoticeRoot.TabStop = false;
            // 
            // grpNoticeFolderSetting
            // 
            this.grpNoticeFolderSetting.Controls.Add(this.lstNotifylst);
            this.grpNoticeFolderSetting.Controls.Add(this.lblNotifyList);
            this.grpNoticeFolderSetting.Controls.Add(this.btnDetach);
            this.grpNoticeFolderSetting.Controls.Add(this.btnAttach);
            this.grpNoticeFolderSetting.Controls.Add(this.treeViewNotifyFolder);
            this.grpNoticeFolderSetting.Controls.Add(this.btnGetFolder);
            this.grpNoticeFolderSetting.Controls.Add(this.lblNotifyFolder);
            this.grpNoticeFolderSetting.Location = new System.Drawing.Point(15, 37);
            this.grpNoticeFolderSetting.Name = "grpNoticeFolderSetting";
            this.grpNoticeFolderSetting.Size = new System.Drawing.Size(910, 241);
            this.grpNoticeFolderSetting.TabIndex = 1;
            this.grpNoticeFolderSetting.TabStop = false;
            this.grpNoticeFolderSetting.Text = "*お知らせ先フォルダー設定";
            // 
            // lstNotifylst
            // 
            this.lstNotifylst.AllowUserToAddRows = false;
            this.lstNotifylst.AllowUserToDeleteRows = false;
            this.lstNotifylst.AllowUserToResizeRows = false;
            this.lstNotifylst.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstNotifylst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstNotifylst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmNoticeName,
            this.ClmNoticeGroup,
            this.ClmNoticePopup,
            this.ClmNoticeMail,
            this.ClmNoticeInfoID});
            this.lstNotifylst.Location = new System.Drawing.Point(400, 47);
            this.lstNotifylst.MultiSelect = false;
            this.lstNotifylst.Name = "lstNotifylst";
            this.lstNotifylst.ReadOnly = true;
            this.lstNotifylst.RowHeadersVisible = false;
            this.lstNotifylst.RowTemplate.Height = 21;
            this.lstNotifylst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstNotifylst.Size = new System.Drawing.Size(504, 188);
            this.lstNotifylst.StandardTab = true;
            this.lstNotifylst.TabIndex = 5;
            this.lstNotifylst.SelectionChanged += new System.EventHandler(this.lstNotifylst_SelectionChanged);
            // 
            // ClmNoticeName
            // 
            this.ClmNoticeName.HeaderText = "*お知らせ先名称";
            this.ClmNoticeName.Name = "ClmNoticeName";
            this.ClmNoticeName.ReadOnly = true;
            this.ClmNoticeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmNoticeName.Width = 126;
            // 
            // ClmNoticeGroup
            // 
            this.ClmNoticeGroup.HeaderText = "*通知グループ";
            this.ClmNoticeGroup.Name = "ClmNoticeGroup";
            this.ClmNoticeGroup.ReadOnly = true;
            this.ClmNoticeGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmNoticeGroup.Width = 125;
            // 
            // ClmNoticePopup
            // 
            this.ClmNoticePopup.HeaderText = "*ポップアップ通知先";
            this.ClmNoticePopup.Name = "ClmNoticePopup";
            this.ClmNoticePopup.ReadOnly = true;
            this.ClmNoticePopup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmNoticePopup.Width = 125;
            // 
            // ClmNoticeMail
            // 
            this.ClmNoticeMail.HeaderText = "*メール通知先";
            this.ClmNoticeMail.Name = "ClmNoticeMail";
            this.ClmNoticeMail.ReadOnly = true;
            this.ClmNoticeMail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmNoticeMail.Width = 125;
            // 
            // ClmNoticeInfoID
            // 
            this.ClmNoticeInfoID.HeaderText = "*通知先ID";
            this.ClmNoticeInfoID.Name = "ClmNoticeInfoID";
            this.ClmNoticeInfoID.ReadOnly = true;
            this.ClmNoticeInfoID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmNoticeInfoID.Visible = false;
            // 
            // lblNotifyList
            // 
            this.lblNotifyList.AutoSize = true;
            this.lblNotifyList.Location = new System.Drawing.Point(398, 23);
            this.lblNotifyList.Name = "lblNotifyList";
            this.lblNotifyList.Size = new System.Drawing.Size(93, 12);
            this.lblNotifyList.TabIndex = 0;
            this.lblNotifyList.Text = "*お知らせ先一覧：";
            // 
            // btnDetach
            // 
            this.btnDetach.Location = new System.Drawing.Point(319, 118);
            this.btnDetach.Name = "btnDetach";
            this.btnDetach.Size = new System.Drawing.Size(75, 23);
            this.btnDetach.TabIndex = 4;
            this.btnDetach.Text = "*>>> 解除";
            this.btnDetach.UseVisualStyleBackColor = true;
            this.btnDetach.Click += new System.EventHandler(this.btnDetach_Click);
            // 
            // btnAttach
            // 
            this.btnAttach.Location = new System.Drawing.Point(319, 89);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(75, 23);
            this.btnAttach.TabIndex = 3;
            this.btnAttach.Text = "*<<< 適用";
            this.btnAttach.UseVisualStyleBackColor = true;
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            // 
            // treeViewNotifyFolder
            // 
            this.treeViewNotifyFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewNotifyFolder.CheckBoxes = true;
            this.treeViewNotifyFolder.HideSelection = false;
            this.treeViewNotifyFolder.ImageIndex = 0;
            this.treeViewNotifyFolder.ImageList = this.imgLstFolder;
            this.treeViewNotifyFolder.Location = new System.Drawing.Point(6, 47);
            this.treeViewNotifyFolder.Name = "treeViewNotifyFolder";
            this.treeViewNotifyFolder.SelectedImageIndex = 0;
            this.treeViewNotifyFolder.ShowNodeToolTips = true;
            this.treeViewNotifyFolder.Size = new System.Drawing.Size(307, 188);
            this.treeViewNotifyFolder.TabIndex = 1;
            // 
            // imgLstFolder
            // 
            this.imgLstFolder.ColorDepth = System.Windows.Forms.ColorDepth.Depth4Bit;
            this.imgLstFolder.ImageSize = new System.Drawing.Size(16, 16);
            this.imgLstFolder.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnGetFolder
            // 
            this.btnGetFolder.Location = new System.Drawing.Point(200, 18);
            this.btnGetFolder.Name = "btnGetFolder";
            this.btnGetFolder.Size = new System.Drawing.Size(113, 23);
            this.btnGetFolder.TabIndex = 2;
            this.btnGetFolder.Text = "*現在の状態取得(&U)";
            this.btnGetFolder.UseVisualStyleBackColor = true;
            this.btnGetFolder.Click += new System.EventHandler(this.btnGetFolder_Click);
            // 
            // lblNotifyFolder
            // 
            this.lblNotifyFolder.AutoSize = true;
            this.lblNotifyFolder.Location = new System.Drawing.Point(6, 23);
            this.lblNotifyFolder.Name = "lblNotifyFolder";
            this.lblNotifyFolder.Size = new System.Drawing.Size(138, 12);
            this.lblNotifyFolder.TabIndex = 0;
            this.lblNotifyFolder.Text = "*お知らせ先対象フォルダー：";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(849, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegst
            // 
            this.btnRegst.Location = new System.Drawing.Point(767, 284);
            this.btnRegst.Name = "btnRegst";
            this.btnRegst.Size = new System.Drawing.Size(76, 23);
            this.btnRegst.TabIndex = 2;
            this.btnRegst.Text = "*登録(&R)";
            this.btnRegst.UseVisualStyleBackColor = true;
            this.btnRegst.Click += new System.EventHandler(this.btnRegst_Click);
            // 
            // frmNoticeFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 319);
            this.Controls.Add(this.btnRegst);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpNoticeFolderSetting);
            this.Controls.Add(this.txtNoticeRoot);
            this.Controls.Add(this.lblNoticeRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*お知らせ先フォルダー設定";
            this.Load += new System.EventHandler(this.frmNoticeFolder_Load);
            this.grpNoticeFolderSetting.ResumeLayout(false);
            this.grpNoticeFolderSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstNotifylst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNoticeRoot;
        private System.Windows.Forms.TextBox txtNoticeRoot;
        private System.Windows.Forms.GroupBox grpNoticeFolderSetting;
        private System.Windows.Forms.TreeView treeViewNotifyFolder;
        private System.Windows.Forms.Button btnGetFolder;
        private System.Windows.Forms.Label lblNotifyFolder;
        private System.Windows.Forms.Button btnDetach;
        private System.Windows.Forms.Button btnAttach;
        private System.Windows.Forms.Label lblNotifyList;
        private System.Windows.Forms.DataGridView lstNotifylst;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegst;
        public System.Windows.Forms.ImageList imgLstFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNoticeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNoticeGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNoticePopup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNoticeMail;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmNoticeInfoID;
    }
}
