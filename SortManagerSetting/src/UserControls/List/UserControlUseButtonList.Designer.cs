namespace SortManagerSetting.UserControls.List
{
    partial class UserControlUseButtonList
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.grbMFP = new System.Windows.Forms.GroupBox();
            this.rtbMFP = new System.Windows.Forms.RichTextBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.lblMFP = new System.Windows.Forms.Label();
            this.lstUseButton = new System.Windows.Forms.DataGridView();
            this.lscUseButton = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscRenameRule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscNotice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbMFP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstUseButton)).BeginInit();
            this.SuspendLayout();
            // 
            // grbMFP
            // 
            this.grbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbMFP.Controls.Add(this.rtbMFP);
            this.grbMFP.Controls.Add(this.lblCaption);
            this.grbMFP.Controls.Add(this.btnDown);
            this.grbMFP.Controls.Add(this.btnUp);
            this.grbMFP.Controls.Add(this.lblMFP);
            this.grbMFP.Controls.Add(this.lstUseButton);
            this.grbMFP.Location = new System.Drawing.Point(3, 4);
            this.grbMFP.Name = "grbMFP";
            this.grbMFP.Size = new System.Drawing.Size(248, 325);
            this.grbMFP.TabIndex = 1;
            this.grbMFP.TabStop = false;
            this.grbMFP.Text = "grbMFP";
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
            // lblCaption
            // 
            this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaption.Location = new System.Drawing.Point(46, 50);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(180, 12);
            this.lblCaption.TabIndex = 5;
            this.lblCaption.Text = "lblCaption";
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(8, 164);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(31, 71);
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "▼";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(8, 74);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(31, 71);
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "▲";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lblMFP
            // 
            this.lblMFP.Location = new System.Drawing.Point(6, 15);
            this.lblMFP.Name = "lblMFP";
            this.lblMFP.Size = new System.Drawing.Size(74, 12);
            this.lblMFP.TabIndex = 1;
            this.lblMFP.Text = "lblMFP";
            // 
            // lstUseButton
            // 
            this.lstUseButton.AllowUserToAddRows = false;
            this.lstUseButton.AllowUserToDeleteRows = false;
            this.lstUseButton.AllowUserToResizeRows = false;
            this.lstUseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstUseButton.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstUseButton.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstUseButton.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscUseButton,
            this.lscRenameRule,
            this.lscNotice,
            this.lscSort});
            this.lstUseButton.Location = new System.Drawing.Point(6, 47);
            this.lstUseButton.Name = "lstUseButton";
            this.lstUseButton.RowHeadersVisible = false;
            this.lstUseButton.RowTemplate.Height = 21;
            this.lstUseButton.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstUseButton.Size = new System.Drawing.Size(236, 264);
            this.lstUseButton.StandardTab = true;
            this.lstUseButton.TabIndex = 3;
            // 
            // lscUseButton
            // 
            this.lscUseButton.HeaderText = "";
            this.lscUseButton.MinimumWidth = 50;
            this.lscUseButton.Name = "lscUseButton";
            this.lscUseButton.ReadOnly = true;
            this.lscUseButton.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lscRenameRule
            // 
            this.lscRenameRule.HeaderText = "";
            this.lscRenameRule.Name = "lscRenameRule";
            this.lscRenameRule.ReadOnly = true;
            this.lscRenameRule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscRenameRule.Width = 110;
            // 
            // lscNotice
            // 
            this.lscNotice.HeaderText = "";
            this.lscNotice.Name = "lscNotice";
            this.lscNotice.ReadOnly = true;
            this.lscNotice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscNotice.Width = 110;
            // 
            // lscSort
            // 
            this.lscSort.HeaderText = "";
            this.lscSort.Name = "lscSort";
            this.lscSort.ReadOnly = true;
            this.lscSort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscSort.Width = 110;
            // 
            // UserControlUseButtonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbMFP);
            this.Name = "UserControlUseButtonList";
            this.Size = new System.Drawing.Size(254, 332);
            this.Load += new System.EventHandler(this.UserControlUseButtonList_Load);
            this.grbMFP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstUseButton)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grbMFP;
        public System.Windows.Forms.DataGridView lstUseButton;
        private System.Windows.Forms.Label lblMFP;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscUseButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscRenameRule;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscNotice;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscSort;
        private System.Windows.Forms.RichTextBox rtbMFP;
    }
}
