namespace SortManagerSetting.UserControls.List
{
    partial class UserControlMFPList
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
            this.lstMFP = new System.Windows.Forms.DataGridView();
            this.lscAPRegistration = new System.Windows.Forms.DataGridViewImageColumn();
            this.lscFaxFunction = new System.Windows.Forms.DataGridViewImageColumn();
            this.lscMFP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscFaxID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscFaxID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbMFP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstMFP)).BeginInit();
            this.SuspendLayout();
            // 
            // grbMFP
            // 
            this.grbMFP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grbMFP.Controls.Add(this.lstMFP);
            this.grbMFP.Location = new System.Drawing.Point(3, 4);
            this.grbMFP.Name = "grbMFP";
            this.grbMFP.Size = new System.Drawing.Size(248, 325);
            this.grbMFP.TabIndex = 0;
            this.grbMFP.TabStop = false;
            // 
            // lstMFP
            // 
            this.lstMFP.AllowUserToAddRows = false;
            this.lstMFP.AllowUserToDeleteRows = false;
            this.lstMFP.AllowUserToResizeRows = false;
            this.lstMFP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMFP.BackgroundColor = System.Drawing.SystemColors.Window;
            this.lstMFP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstMFP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscAPRegistration,
            this.lscFaxFunction,
            this.lscMFP,
            this.lscAddress,
            this.lscColor,
            this.lscType,
            this.lscFaxID1,
            this.lscFaxID2});
            this.lstMFP.Location = new System.Drawing.Point(6, 18);
            this.lstMFP.MultiSelect = false;
            this.lstMFP.Name = "lstMFP";
            this.lstMFP.ReadOnly = true;
            this.lstMFP.RowHeadersVisible = false;
            this.lstMFP.RowTemplate.Height = 21;
            this.lstMFP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstMFP.Size = new System.Drawing.Size(236, 301);
            this.lstMFP.StandardTab = true;
            this.lstMFP.TabIndex = 0;
            this.lstMFP.SelectionChanged += new System.EventHandler(this.lstMFPRegistration_SelectionChanged);
            // 
            // lscAPRegistration
            // 
            this.lscAPRegistration.HeaderText = "";
            this.lscAPRegistration.MinimumWidth = 10;
            this.lscAPRegistration.Name = "lscAPRegistration";
            this.lscAPRegistration.ReadOnly = true;
            this.lscAPRegistration.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.lscAPRegistration.Width = 20;
            // 
            // lscFaxFunction
            // 
            this.lscFaxFunction.HeaderText = "";
            this.lscFaxFunction.MinimumWidth = 10;
            this.lscFaxFunction.Name = "lscFaxFunction";
            this.lscFaxFunction.ReadOnly = true;
            this.lscFaxFunction.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.lscFaxFunction.Width = 20;
            // 
            // lscMFP
            // 
            this.lscMFP.HeaderText = "";
            this.lscMFP.MinimumWidth = 50;
            this.lscMFP.Name = "lscMFP";
            this.lscMFP.ReadOnly = true;
            this.lscMFP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscMFP.Width = 105;
            // 
            // lscAddress
            // 
            this.lscAddress.HeaderText = "";
            this.lscAddress.MinimumWidth = 50;
            this.lscAddress.Name = "lscAddress";
            this.lscAddress.ReadOnly = true;
            this.lscAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscAddress.Width = 90;
            // 
            // lscColor
            // 
            this.lscColor.HeaderText = "";
            this.lscColor.Name = "lscColor";
            this.lscColor.ReadOnly = true;
            this.lscColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lscType
            // 
            this.lscType.HeaderText = "";
            this.lscType.Name = "lscType";
            this.lscType.ReadOnly = true;
            this.lscType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lscFaxID1
            // 
            this.lscFaxID1.HeaderText = "";
            this.lscFaxID1.Name = "lscFaxID1";
            this.lscFaxID1.ReadOnly = true;
            this.lscFaxID1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscFaxID1.Width = 150;
            // 
            // lscFaxID2
            // 
            this.lscFaxID2.HeaderText = "";
            this.lscFaxID2.Name = "lscFaxID2";
            this.lscFaxID2.ReadOnly = true;
            this.lscFaxID2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscFaxID2.Width = 150;
            // 
            // UserControlMFPList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbMFP);
            this.Name = "UserControlMFPList";
            this.Size = new System.Drawing.Size(254, 332);
            this.Load += new System.EventHandler(this.UserControlMFPList_Load);
            this.grbMFP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstMFP)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbMFP;
        public System.Windows.Forms.DataGridView lstMFP;
        private System.Windows.Forms.DataGridViewImageColumn lscAPRegistration;
        private System.Windows.Forms.DataGridViewImageColumn lscFaxFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscMFP;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscType;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscFaxID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscFaxID2;
    }
}
