namespace SortManagerSetting.UserControls.Detail
{
    partial class UserControlSortRegister
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grbSortInfo = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.lstSortInfo = new System.Windows.Forms.DataGridView();
            this.lscSortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscProtocolType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCaption = new System.Windows.Forms.Label();
            this.grbSortInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSortInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(9, 153);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 14;
            this.btnAdd.Text = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(9, 182);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(75, 23);
            this.btnUndo.TabIndex = 15;
            this.btnUndo.Text = "btnUndo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(168, 18);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grbSortInfo
            // 
            this.grbSortInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbSortInfo.Controls.Add(this.btnDelete);
            this.grbSortInfo.Controls.Add(this.btnEdit);
            this.grbSortInfo.Controls.Add(this.btnNew);
            this.grbSortInfo.Controls.Add(this.lstSortInfo);
            this.grbSortInfo.Location = new System.Drawing.Point(91, 40);
            this.grbSortInfo.Name = "grbSortInfo";
            this.grbSortInfo.Size = new System.Drawing.Size(542, 293);
            this.grbSortInfo.TabIndex = 13;
            this.grbSortInfo.TabStop = false;
            this.grbSortInfo.Text = "grbUseButton";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(87, 18);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(6, 18);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lstSortInfo
            // 
            this.lstSortInfo.AllowUserToAddRows = false;
            this.lstSortInfo.AllowUserToDeleteRows = false;
            this.lstSortInfo.AllowUserToResizeRows = false;
            this.lstSortInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSortInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstSortInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstSortInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscSortName,
            this.lscPath,
            this.lscProtocolType});
            this.lstSortInfo.Location = new System.Drawing.Point(6, 47);
            this.lstSortInfo.MultiSelect = false;
            this.lstSortInfo.Name = "lstSortInfo";
            this.lstSortInfo.ReadOnly = true;
            this.lstSortInfo.RowHeadersVisible = false;
            this.lstSortInfo.RowTemplate.Height = 21;
            this.lstSortInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstSortInfo.Size = new System.Drawing.Size(530, 240);
            this.lstSortInfo.StandardTab = true;
            this.lstSortInfo.TabIndex = 4;
            this.lstSortInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstSortInfo_CellDoubleClick);
            this.lstSortInfo.SelectionChanged += new System.EventHandler(this.lstSortInfo_SelectionChanged);
            // 
            // lscSortName
            // 
            this.lscSortName.HeaderText = "";
            this.lscSortName.MinimumWidth = 50;
            this.lscSortName.Name = "lscSortName";
            this.lscSortName.ReadOnly = true;
            this.lscSortName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscSortName.Width = 147;
            // 
            // lscPath
            // 
            this.lscPath.HeaderText = "";
            this.lscPath.Name = "lscPath";
            this.lscPath.ReadOnly = true;
            this.lscPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscPath.Width = 240;
            // 
            // lscProtocolType
            // 
            this.lscProtocolType.HeaderText = "";
            this.lscProtocolType.Name = "lscProtocolType";
            this.lscProtocolType.ReadOnly = true;
            this.lscProtocolType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscProtocolType.Width = 140;
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCaption.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblCaption.Location = new System.Drawing.Point(0, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(1000, 30);
            this.lblCaption.TabIndex = 11;
            this.lblCaption.Text = "lblCaption";
            // 
            // UserControlSortRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.grbSortInfo);
            this.Controls.Add(this.lblCaption);
            this.Name = "UserControlSortRegister";
            this.Size = new System.Drawing.Size(644, 340);
            this.Load += new System.EventHandler(this.UserControlSortRegister_Load);
            this.grbSortInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSortInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.GroupBox grbSortInfo;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        public System.Windows.Forms.DataGridView lstSortInfo;
        public System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscSortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscProtocolType;
    }
}
