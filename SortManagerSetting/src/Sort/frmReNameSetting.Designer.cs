namespace SortManagerSetting.Sort
{
    partial class frmReNameSetting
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReNameSetting));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbReNameSetting = new System.Windows.Forms.GroupBox();
            this.btnScanDelete = new System.Windows.Forms.Button();
            this.btnScanAdd = new System.Windows.Forms.Button();
            this.btnScanUpdate = new System.Windows.Forms.Button();
            this.lstScanReNamelst = new System.Windows.Forms.DataGridView();
            this.ScanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RenameName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sample = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkReNameFunction = new System.Windows.Forms.CheckBox();
            this.grbReNameSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstScanReNamelst)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(552, 456);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(466, 456);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbReNameSetting
            // 
            this.grbReNameSetting.Controls.Add(this.btnScanDelete);
            this.grbReNameSetting.Controls.Add(this.btnScanAdd);
            this.grbReNameSetting.Controls.Add(this.btnScanUpdate);
            this.grbReNameSetting.Controls.Add(this.lstScanReNamelst);
            this.grbReNameSetting.Location = new System.Drawing.Point(12, 37);
            this.grbReNameSetting.Name = "grbReNameSetting";
            this.grbReNameSetting.Size = new System.Drawing.Size(620, 410);
            this.grbReNameSetting.TabIndex = 1;
            this.grbReNameSetting.TabStop = false;
            this.grbReNameSetting.Text = "リネームルール一覧";
            // 
            // btnScanDelete
            // 
            this.btnScanDelete.Location = new System.Drawing.Point(178, 378);
            this.btnScanDelete.Name = "btnScanDelete";
            this.btnScanDelete.Size = new System.Drawing.Size(80, 24);
            this.btnScanDelete.TabIndex = 4;
            this.btnScanDelete.Text = "削除(D)";
            this.btnScanDelete.UseVisualStyleBackColor = true;
            this.btnScanDelete.Click += new System.EventHandler(this.btnScanDelete_Click);
            // 
            // btnScanAdd
            // 
            this.btnScanAdd.Location = new System.Drawing.Point(6, 378);
            this.btnScanAdd.Name = "btnScanAdd";
            this.btnScanAdd.Size = new System.Drawing.Size(80, 24);
            this.btnScanAdd.TabIndex = 2;
            this.btnScanAdd.Text = "新規登録(N)";
            this.btnScanAdd.UseVisualStyleBackColor = true;
            this.btnScanAdd.Click += new System.EventHandler(this.btnScanAdd_Click);
            // 
            // btnScanUpdate
            // 
            this.btnScanUpdate.Location = new System.Drawing.Point(92, 378);
            this.btnScanUpdate.Name = "btnScanUpdate";
            this.btnScanUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnScanUpdate.TabIndex = 3;
            this.btnScanUpdate.Text = "編集(E)";
            this.btnScanUpdate.UseVisualStyleBackColor = true;
            this.btnScanUpdate.Click += new System.EventHandler(this.btnScanUpdate_Click);
            // 
            // lstScanReNamelst
            // 
            this.lstScanReNamelst.AllowUserToAddRows = false;
            this.lstScanReNamelst.AllowUserToDeleteRows = false;
            this.lstScanReNamelst.AllowUserToResizeRows = false;
            this.lstScanReNamelst.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lstScanReNamelst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstScanReNamelst.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ScanNo,
            this.RenameName,
            this.Type,
            this.sample});
            this.lstScanReNamelst.Location = new System.Drawing.Point(6, 18);
            this.lstScanReNamelst.MultiSelect = false;
            this.lstScanReNamelst.Name = "lstScanReNamelst";
            this.lstScanReNamelst.ReadOnly = true;
            this.lstScanReNamelst.RowHeadersVisible = false;
            this.lstScanReNamelst.RowTemplate.Height = 21;
            this.lstScanReNamelst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstScanReNamelst.Size = new System.Drawing.Size(608, 354);
            this.lstScanReNamelst.StandardTab = true;
            this.lstScanReNamelst.TabIndex = 1;
            this.lstScanReNamelst.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstScanReNamelst_CellDoubleClick);
            // 
            // ScanNo
            // 
            this.ScanNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.ScanNo.HeaderText = "No";
            this.ScanNo.MinimumWidth = 60;
            this.ScanNo.Name = "ScanNo";
            this.ScanNo.ReadOnly = true;
            this.ScanNo.Width = 60;
            // 
            // RenameName
            // 
            this.RenameName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.RenameName.FillWeight = 145F;
            this.RenameName.HeaderText = "リネームルール名称";
            this.RenameName.MinimumWidth = 145;
            this.RenameName.Name = "RenameName";
            this.RenameName.ReadOnly = true;
            this.RenameName.Width = 145;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.Type.HeaderText = "リネームタイプ";
            this.Type.MinimumWidth = 100;
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // sample
            // 
            this.sample.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.sample.HeaderText = "Column1";
            this.sample.MinimumWidth = 300;
            this.sample.Name = "sample";
            this.sample.ReadOnly = true;
            this.sample.Width = 300;
            // 
            // chkReNameFunction
            // 
            this.chkReNameFunction.AutoSize = true;
            this.chkReNameFunction.Location = new System.Drawing.Point(12, 12);
            this.chkReNameFunction.Name = "chkReNameFunction";
            this.chkReNameFunction.Size = new System.Drawing.Size(146, 16);
            this.chkReNameFunction.TabIndex = 0;
            this.chkReNameFunction.Text = "リネーム機能を有効にする";
            this.chkReNameFunction.UseVisualStyleBackColor = true;
            this.chkReNameFunction.CheckedChanged += new System.EventHandler(this.chkReNameFunction_CheckedChanged);
            // 
            // frmReNameSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 492);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbReNameSetting);
            this.Controls.Add(this.chkReNameFunction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReNameSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "リネームルール一覧画面";
            this.Load += new System.EventHandler(this.frmReNameSetting_Load);
            this.grbReNameSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstScanReNamelst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grbReNameSetting;
        private System.Windows.Forms.Button btnScanDelete;
        private System.Windows.Forms.Button btnScanUpdate;
        private System.Windows.Forms.Button btnScanAdd;
        private System.Windows.Forms.DataGridView lstScanReNamelst;
        private System.Windows.Forms.CheckBox chkReNameFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScanNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn RenameName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn sample;
    }
}
