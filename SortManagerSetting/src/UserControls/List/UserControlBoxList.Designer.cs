namespace SortManagerSetting.UserControls.List
{
    partial class UserControlBoxList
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.grbMFP = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.rtbMFP = new System.Windows.Forms.RichTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnInvalid = new System.Windows.Forms.Button();
            this.btnValid = new System.Windows.Forms.Button();
            this.lblMFP = new System.Windows.Forms.Label();
            this.lstBox = new System.Windows.Forms.DataGridView();
            this.lscValid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lscBox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscRename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscNotice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscFaxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscNonsortedIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbMFP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBox)).BeginInit();
            this.SuspendLayout();
            // 
            // grbMFP
            // 
            this.grbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbMFP.Controls.Add(this.txtPassword);
            this.grbMFP.Controls.Add(this.rtbMFP);
            this.grbMFP.Controls.Add(this.lblPassword);
            this.grbMFP.Controls.Add(this.btnInvalid);
            this.grbMFP.Controls.Add(this.btnValid);
            this.grbMFP.Controls.Add(this.lblMFP);
            this.grbMFP.Controls.Add(this.lstBox);
            this.grbMFP.Location = new System.Drawing.Point(3, 4);
            this.grbMFP.Name = "grbMFP";
            this.grbMFP.Size = new System.Drawing.Size(248, 325);
            this.grbMFP.TabIndex = 2;
            this.grbMFP.TabStop = false;
            this.grbMFP.Text = "grbMFP";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(128, 47);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(98, 19);
            this.txtPassword.TabIndex = 1;
            // 
            // rtbMFP
            // 
            this.rtbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbMFP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMFP.Location = new System.Drawing.Point(82, 11);
            this.rtbMFP.Name = "rtbMFP";
            this.rtbMFP.ReadOnly = true;
            this.rtbMFP.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbMFP.Size = new System.Drawing.Size(160, 32);
            this.rtbMFP.TabIndex = 6;
            this.rtbMFP.TabStop = false;
            this.rtbMFP.Text = "rtbMFP";
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(6, 50);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(120, 12);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "lblPassword";
            // 
            // btnInvalid
            // 
            this.btnInvalid.Location = new System.Drawing.Point(89, 72);
            this.btnInvalid.Name = "btnInvalid";
            this.btnInvalid.Size = new System.Drawing.Size(75, 23);
            this.btnInvalid.TabIndex = 3;
            this.btnInvalid.Text = "btnInvalid";
            this.btnInvalid.UseVisualStyleBackColor = true;
            this.btnInvalid.Click += new System.EventHandler(this.btnInvalid_Click);
            // 
            // btnValid
            // 
            this.btnValid.Location = new System.Drawing.Point(8, 72);
            this.btnValid.Name = "btnValid";
            this.btnValid.Size = new System.Drawing.Size(75, 23);
            this.btnValid.TabIndex = 2;
            this.btnValid.Text = "btnValid";
            this.btnValid.UseVisualStyleBackColor = true;
            this.btnValid.Click += new System.EventHandler(this.btnValid_Click);
            // 
            // lblMFP
            // 
            this.lblMFP.Location = new System.Drawing.Point(6, 15);
            this.lblMFP.Name = "lblMFP";
            this.lblMFP.Size = new System.Drawing.Size(74, 12);
            this.lblMFP.TabIndex = 1;
            this.lblMFP.Text = "lblMFP";
            // 
            // lstBox
            // 
            this.lstBox.AllowUserToAddRows = false;
            this.lstBox.AllowUserToDeleteRows = false;
            this.lstBox.AllowUserToResizeRows = false;
            this.lstBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstBox.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstBox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstBox.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscValid,
            this.lscBox,
            this.lscType,
            this.lscRename,
            this.lscSort,
            this.lscNotice,
            this.lscFaxID,
            this.lscCompanyName,
            this.lscNonsortedIndex});
            this.lstBox.Location = new System.Drawing.Point(6, 101);
            this.lstBox.Name = "lstBox";
            this.lstBox.RowHeadersVisible = false;
            this.lstBox.RowTemplate.Height = 21;
            this.lstBox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstBox.Size = new System.Drawing.Size(236, 210);
            this.lstBox.StandardTab = true;
            this.lstBox.TabIndex = 4;
            this.lstBox.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lstBox_CellContentClick);
            // 
            // lscValid
            // 
            this.lscValid.HeaderText = "";
            this.lscValid.MinimumWidth = 40;
            this.lscValid.Name = "lscValid";
            this.lscValid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.lscValid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.lscValid.Visible = false;
            this.lscValid.Width = 40;
            // 
            // lscBox
            // 
            this.lscBox.HeaderText = "";
            this.lscBox.Name = "lscBox";
            this.lscBox.ReadOnly = true;
            this.lscBox.Width = 40;
            // 
            // lscType
            // 
            this.lscType.HeaderText = "";
            this.lscType.Name = "lscType";
            this.lscType.ReadOnly = true;
            this.lscType.Width = 135;
            // 
            // lscRename
            // 
            this.lscRename.HeaderText = "";
            this.lscRename.Name = "lscRename";
            this.lscRename.ReadOnly = true;
            this.lscRename.Width = 135;
            // 
            // lscSort
            // 
            this.lscSort.HeaderText = "";
            this.lscSort.Name = "lscSort";
            this.lscSort.ReadOnly = true;
            this.lscSort.Width = 135;
            // 
            // lscNotice
            // 
            this.lscNotice.HeaderText = "";
            this.lscNotice.Name = "lscNotice";
            this.lscNotice.ReadOnly = true;
            this.lscNotice.Width = 135;
            // 
            // lscFaxID
            // 
            this.lscFaxID.HeaderText = "";
            this.lscFaxID.Name = "lscFaxID";
            this.lscFaxID.ReadOnly = true;
            this.lscFaxID.Width = 135;
            // 
            // lscCompanyName
            // 
            this.lscCompanyName.HeaderText = "";
            this.lscCompanyName.Name = "lscCompanyName";
            this.lscCompanyName.ReadOnly = true;
            // 
            // lscNonsortedIndex
            // 
            this.lscNonsortedIndex.HeaderText = "";
            this.lscNonsortedIndex.Name = "lscNonsortedIndex";
            this.lscNonsortedIndex.Visible = false;
            // 
            // UserControlBoxList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbMFP);
            this.Name = "UserControlBoxList";
            this.Size = new System.Drawing.Size(254, 332);
            this.Load += new System.EventHandler(this.UserControlBoxList_Load);
            this.grbMFP.ResumeLayout(false);
            this.grbMFP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbMFP;
        private System.Windows.Forms.RichTextBox rtbMFP;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Button btnInvalid;
        private System.Windows.Forms.Button btnValid;
        private System.Windows.Forms.Label lblMFP;
        public System.Windows.Forms.DataGridView lstBox;
        public System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.DataGridViewCheckBoxColumn lscValid;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscType;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscRename;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscNotice;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscFaxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscCompanyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscNonsortedIndex;
    }
}
