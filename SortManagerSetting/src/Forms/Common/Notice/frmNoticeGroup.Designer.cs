namespace SortManagerSetting.Forms.Common.Notice
{
    partial class frmNoticeGroup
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
        /// </summary>
        private void InitializeComponent()
        {
            this.grbPopupNotice = new System.Windows.Forms.GroupBox();
            this.btnPCDelete = new System.Windows.Forms.Button();
            this.btnPCUpdate = new System.Windows.Forms.Button();
            this.btnPCAdd = new System.Windows.Forms.Button();
            this.lsbPCNoticeLst = new System.Windows.Forms.ListBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.grbMailNotice = new System.Windows.Forms.GroupBox();
            this.dgvMailNoticeList = new System.Windows.Forms.DataGridView();
            this.btnMailDelete = new System.Windows.Forms.Button();
            this.btnMailUpdate = new System.Windows.Forms.Button();
            this.btnMailAdd = new System.Windows.Forms.Button();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRgst = new System.Windows.Forms.Button();
            this.txtPort = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.grbPopupNotice.SuspendLayout();
            this.grbMailNotice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailNoticeList)).BeginInit();
            this.SuspendLayout();
            // 
            // grbPopupNotice
            // 
            this.grbPopupNotice.Controls.Add(this.txtPort);
            this.grbPopupNotice.Controls.Add(this.btnPCDelete);
            this.grbPopupNotice.Controls.Add(this.btnPCUpdate);
            this.grbPopupNotice.Controls.Add(this.btnPCAdd);
            this.grbPopupNotice.Controls.Add(this.lsbPCNoticeLst);
            this.grbPopupNotice.Controls.Add(this.lblPort);
            this.grbPopupNotice.Location = new System.Drawing.Point(14, 37);
            this.grbPopupNotice.Name = "grbPopupNotice";
            this.grbPopupNotice.Size = new System.Drawing.Size(620, 173);
            this.grbPopupNotice.TabIndex = 2;
            this.grbPopupNotice.TabStop = false;
            this.grbPopupNotice.Text = "*ポップアップ通知先";
            // 
            // btnPCDelete
            // 
            this.btnPCDelete.Location = new System.Drawing.Point(537, 100);
            this.btnPCDelete.Name = "btnPCDelete";
            this.btnPCDelete.Size = new System.Drawing.Size(77, 23);
            this.btnPCDelete.TabIndex = 4;
            this.btnPCDelete.Text = "*削除(&D)";
            this.btnPCDelete.UseVisualStyleBackColor = true;
            this.btnPCDelete.Click += new System.EventHandler(this.btnPCDelete_Click);
            // 
            // btnPCUpdate
            // 
            this.btnPCUpdate.Location = new System.Drawing.Point(537, 71);
            this.btnPCUpdate.Name = "btnPCUpdate";
            this.btnPCUpdate.Size = new System.Drawing.Size(77, 23);
            this.btnPCUpdate.TabIndex = 3;
            this.btnPCUpdate.Text = "*編集(&E)";
            this.btnPCUpdate.UseVisualStyleBackColor = true;
            this.btnPCUpdate.Click += new System.EventHandler(this.btnPCUpdate_Click);
            // 
            // btnPCAdd
            // 
            this.btnPCAdd.Location = new System.Drawing.Point(537, 43);
            this.btnPCAdd.Name = "btnPCAdd";
            this.btnPCAdd.Size = new System.Drawing.Size(77, 23);
            this.btnPCAdd.TabIndex = 2;
            this.btnPCAdd.Text = "*新規(&N)";
            this.btnPCAdd.UseVisualStyleBackColor = true;
            this.btnPCAdd.Click += new System.EventHandler(this.btnPCAdd_Click);
            // 
            // lsbPCNoticeLst
            // 
            this.lsbPCNoticeLst.FormattingEnabled = true;
            this.lsbPCNoticeLst.ItemHeight = 12;
            this.lsbPCNoticeLst.Location = new System.Drawing.Point(6, 43);
            this.lsbPCNoticeLst.Name = "lsbPCNoticeLst";
            this.lsbPCNoticeLst.Size = new System.Drawing.Size(525, 124);
            this.lsbPCNoticeLst.TabIndex = 1;
            this.lsbPCNoticeLst.DoubleClick += new System.EventHandler(this.lsbPCNoticeLst_DoubleClick);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPort.Location = new System.Drawing.Point(6, 21);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(172, 12);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "*受信アプリケーションのポート番号：";
            // 
            // grbMailNotice
            // 
            this.grbMailNotice.Controls.Add(this.dgvMailNoticeList);
            this.grbMailNotice.Controls.Add(this.btnMailDelete);
            this.grbMailNotice.Controls.Add(this.btnMailUpdate);
            this.grbMailNotice.Controls.Add(this.btnMailAdd);
            this.grbMailNotice.Location = new System.Drawing.Point(14, 216);
            this.grbMailNotice.Name = "grbMailNotice";
            this.grbMailNotice.Size = new System.Drawing.Size(618, 148);
            this.grbMailNotice.TabIndex = 3;
            this.grbMailNotice.TabStop = false;
            this.grbMailNotice.Text = "*メール通知先";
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
            this.dgvMailNoticeList.Location = new System.Drawing.Point(6, 18);
            this.dgvMailNoticeList.MultiSelect = false;
            this.dgvMailNoticeList.Name = "dgvMailNoticeList";
            this.dgvMailNoticeList.ReadOnly = true;
            this.dgvMailNoticeList.RowHeadersVisible = false;
            this.dgvMailNoticeList.RowTemplate.Height = 21;
            this.dgvMailNoticeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMailNoticeList.Size = new System.Drawing.Size(520, 124);
            this.dgvMailNoticeList.StandardTab = true;
            this.dgvMailNoticeList.TabIndex = 1;
            this.dgvMailNoticeList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMailNoticeList_CellDoubleClick);
            this.dgvMailNoticeList.SelectionChanged += new System.EventHandler(this.dgvMailNoticeList_SelectionChanged);
            // 
            // btnMailDelete
            // 
            this.btnMailDelete.Location = new System.Drawing.Point(532, 77);
            this.btnMailDelete.Name = "btnMailDelete";
            this.btnMailDelete.Size = new System.Drawing.Size(77, 23);
            this.btnMailDelete.TabIndex = 4;
            this.btnMailDelete.Text = "*削除(&Z)";
            this.btnMailDelete.UseVisualStyleBackColor = true;
            this.btnMailDelete.Click += new System.EventHandler(this.btnMailDelete_Click);
            // 
            // btnMailUpdate
            // 
            this.btnMailUpdate.Location = new System.Drawing.Point(532, 48);
            this.btnMailUpdate.Name = "btnMailUpdate";
            this.btnMailUpdate.Size = new System.Drawing.Size(77, 23);
            this.btnMailUpdate.TabIndex = 3;
            this.btnMailUpdate.Text = "*編集(&Y)";
            this.btnMailUpdate.UseVisualStyleBackColor = true;
            this.btnMailUpdate.Click += new System.EventHandler(this.btnMailUpdate_Click);
            // 
            // btnMailAdd
            // 
            this.btnMailAdd.Location = new System.Drawing.Point(532, 18);
            this.btnMailAdd.Name = "btnMailAdd";
            this.btnMailAdd.Size = new System.Drawing.Size(77, 23);
            this.btnMailAdd.TabIndex = 2;
            this.btnMailAdd.Text = "*新規(&X)";
            this.btnMailAdd.UseVisualStyleBackColor = true;
            this.btnMailAdd.Click += new System.EventHandler(this.btnMailAdd_Click);
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblGroupName.Location = new System.Drawing.Point(12, 15);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(103, 12);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "*通知グループ名称：";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(115, 12);
            this.txtGroupName.MaxLength = 30;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(387, 19);
            this.txtGroupName.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(556, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRgst
            // 
            this.btnRgst.Location = new System.Drawing.Point(475, 370);
            this.btnRgst.Name = "btnRgst";
            this.btnRgst.Size = new System.Drawing.Size(75, 23);
            this.btnRgst.TabIndex = 4;
            this.btnRgst.Text = "*登録(&R)";
            this.btnRgst.UseVisualStyleBackColor = true;
            this.btnRgst.Click += new System.EventHandler(this.btnRgst_Click);
            // 
            // txtPort
            // 
            this.txtPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPort.Location = new System.Drawing.Point(178, 18);
            this.txtPort.MaxLength = 5;
            this.txtPort.MaxValue = ((long?)(65535L));
            this.txtPort.MinValue = null;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(44, 19);
            this.txtPort.TabIndex = 0;
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmNoticeGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 405);
            this.Controls.Add(this.grbPopupNotice);
            this.Controls.Add(this.grbMailNotice);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.btnRgst);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtGroupName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*通知グループ設定";
            this.grbPopupNotice.ResumeLayout(false);
            this.grbPopupNotice.PerformLayout();
            this.grbMailNotice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMailNoticeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbPopupNotice;
        private System.Windows.Forms.Button btnPCDelete;
        private System.Windows.Forms.Button btnPCUpdate;
        private System.Windows.Forms.Button btnPCAdd;
        public System.Windows.Forms.ListBox lsbPCNoticeLst;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.GroupBox grbMailNotice;
        private System.Windows.Forms.Button btnMailDelete;
        private System.Windows.Forms.Button btnMailUpdate;
        private System.Windows.Forms.Button btnMailAdd;
        private System.Windows.Forms.Label lblGroupName;
        public System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRgst;
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtPort;
        private System.Windows.Forms.DataGridView dgvMailNoticeList;
    }
}
