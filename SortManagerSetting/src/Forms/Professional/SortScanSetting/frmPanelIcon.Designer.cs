namespace SortManagerSetting.Forms.Professional.SortScanSetting
{
    partial class frmPanelIcon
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
            this.lblPanelButtonList = new System.Windows.Forms.Label();
            this.dgvIconList = new System.Windows.Forms.DataGridView();
            this.lscIconListIconName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblIconList = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnRelease = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pbxIconListIcon = new System.Windows.Forms.PictureBox();
            this.lblIconListSelectedIcon = new System.Windows.Forms.Label();
            this.pbxPanelButtonListIcon = new System.Windows.Forms.PictureBox();
            this.lblPanelButtonListSelectedIcon = new System.Windows.Forms.Label();
            this.lscPanelButtonListIconName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscPanelButtonListButtonType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscPanelButtonListScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lscIconID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPanelButtonList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIconList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconListIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPanelButtonListIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPanelButtonList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPanelButtonList
            // 
            this.lblPanelButtonList.AutoSize = true;
            this.lblPanelButtonList.Location = new System.Drawing.Point(10, 9);
            this.lblPanelButtonList.Name = "lblPanelButtonList";
            this.lblPanelButtonList.Size = new System.Drawing.Size(86, 12);
            this.lblPanelButtonList.TabIndex = 0;
            this.lblPanelButtonList.Text = "PanelButtonList";
            // 
            // dgvIconList
            // 
            this.dgvIconList.AllowUserToAddRows = false;
            this.dgvIconList.AllowUserToDeleteRows = false;
            this.dgvIconList.AllowUserToResizeRows = false;
            this.dgvIconList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvIconList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIconList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscIconListIconName});
            this.dgvIconList.Location = new System.Drawing.Point(462, 24);
            this.dgvIconList.MultiSelect = false;
            this.dgvIconList.Name = "dgvIconList";
            this.dgvIconList.ReadOnly = true;
            this.dgvIconList.RowHeadersVisible = false;
            this.dgvIconList.RowTemplate.Height = 21;
            this.dgvIconList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIconList.Size = new System.Drawing.Size(180, 172);
            this.dgvIconList.TabIndex = 2;
            this.dgvIconList.SelectionChanged += new System.EventHandler(this.dgvIconList_SelectionChanged);
            // 
            // lscIconListIconName
            // 
            this.lscIconListIconName.HeaderText = "IconListIconName";
            this.lscIconListIconName.Name = "lscIconListIconName";
            this.lscIconListIconName.ReadOnly = true;
            this.lscIconListIconName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscIconListIconName.Width = 177;
            // 
            // lblIconList
            // 
            this.lblIconList.AutoSize = true;
            this.lblIconList.Location = new System.Drawing.Point(460, 9);
            this.lblIconList.Name = "lblIconList";
            this.lblIconList.Size = new System.Drawing.Size(45, 12);
            this.lblIconList.TabIndex = 3;
            this.lblIconList.Text = "IconList";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(381, 91);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 4;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnRelease
            // 
            this.btnRelease.Location = new System.Drawing.Point(381, 120);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(75, 23);
            this.btnRelease.TabIndex = 5;
            this.btnRelease.Text = "Release";
            this.btnRelease.UseVisualStyleBackColor = true;
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(566, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(485, 272);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pbxIconListIcon
            // 
            this.pbxIconListIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxIconListIcon.Location = new System.Drawing.Point(529, 214);
            this.pbxIconListIcon.Name = "pbxIconListIcon";
            this.pbxIconListIcon.Size = new System.Drawing.Size(52, 52);
            this.pbxIconListIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxIconListIcon.TabIndex = 8;
            this.pbxIconListIcon.TabStop = false;
            // 
            // lblIconListSelectedIcon
            // 
            this.lblIconListSelectedIcon.AutoSize = true;
            this.lblIconListSelectedIcon.Location = new System.Drawing.Point(483, 199);
            this.lblIconListSelectedIcon.Name = "lblIconListSelectedIcon";
            this.lblIconListSelectedIcon.Size = new System.Drawing.Size(110, 12);
            this.lblIconListSelectedIcon.TabIndex = 9;
            this.lblIconListSelectedIcon.Text = "IconListSelectedIcon";
            // 
            // pbxPanelButtonListIcon
            // 
            this.pbxPanelButtonListIcon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxPanelButtonListIcon.Location = new System.Drawing.Point(168, 214);
            this.pbxPanelButtonListIcon.Name = "pbxPanelButtonListIcon";
            this.pbxPanelButtonListIcon.Size = new System.Drawing.Size(52, 52);
            this.pbxPanelButtonListIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxPanelButtonListIcon.TabIndex = 10;
            this.pbxPanelButtonListIcon.TabStop = false;
            // 
            // lblPanelButtonListSelectedIcon
            // 
            this.lblPanelButtonListSelectedIcon.AutoSize = true;
            this.lblPanelButtonListSelectedIcon.Location = new System.Drawing.Point(106, 199);
            this.lblPanelButtonListSelectedIcon.Name = "lblPanelButtonListSelectedIcon";
            this.lblPanelButtonListSelectedIcon.Size = new System.Drawing.Size(151, 12);
            this.lblPanelButtonListSelectedIcon.TabIndex = 11;
            this.lblPanelButtonListSelectedIcon.Text = "PanelButtonListSelectedIcon";
            // 
            // lscPanelButtonListIconName
            // 
            this.lscPanelButtonListIconName.HeaderText = "PanelButtonListIconName";
            this.lscPanelButtonListIconName.Name = "lscPanelButtonListIconName";
            this.lscPanelButtonListIconName.ReadOnly = true;
            this.lscPanelButtonListIconName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lscPanelButtonListButtonType
            // 
            this.lscPanelButtonListButtonType.HeaderText = "PanelButtonListButtonType";
            this.lscPanelButtonListButtonType.Name = "lscPanelButtonListButtonType";
            this.lscPanelButtonListButtonType.ReadOnly = true;
            this.lscPanelButtonListButtonType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscPanelButtonListButtonType.Width = 140;
            // 
            // lscPanelButtonListScreenName
            // 
            this.lscPanelButtonListScreenName.HeaderText = "PanelButtonListScreenName";
            this.lscPanelButtonListScreenName.Name = "lscPanelButtonListScreenName";
            this.lscPanelButtonListScreenName.ReadOnly = true;
            this.lscPanelButtonListScreenName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.lscPanelButtonListScreenName.Width = 120;
            // 
            // lscIconID
            // 
            this.lscIconID.HeaderText = "IconID";
            this.lscIconID.Name = "lscIconID";
            this.lscIconID.ReadOnly = true;
            this.lscIconID.Visible = false;
            // 
            // dgvPanelButtonList
            // 
            this.dgvPanelButtonList.AllowUserToAddRows = false;
            this.dgvPanelButtonList.AllowUserToDeleteRows = false;
            this.dgvPanelButtonList.AllowUserToResizeRows = false;
            this.dgvPanelButtonList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPanelButtonList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPanelButtonList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lscIconID,
            this.lscPanelButtonListScreenName,
            this.lscPanelButtonListButtonType,
            this.lscPanelButtonListIconName});
            this.dgvPanelButtonList.Location = new System.Drawing.Point(12, 24);
            this.dgvPanelButtonList.MultiSelect = false;
            this.dgvPanelButtonList.Name = "dgvPanelButtonList";
            this.dgvPanelButtonList.ReadOnly = true;
            this.dgvPanelButtonList.RowHeadersVisible = false;
            this.dgvPanelButtonList.RowTemplate.Height = 21;
            this.dgvPanelButtonList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPanelButtonList.Size = new System.Drawing.Size(363, 172);
            this.dgvPanelButtonList.StandardTab = true;
            this.dgvPanelButtonList.TabIndex = 1;
            this.dgvPanelButtonList.SelectionChanged += new System.EventHandler(this.dgvPanelButtonList_SelectionChanged);
            // 
            // frmPanelIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 307);
            this.Controls.Add(this.lblPanelButtonListSelectedIcon);
            this.Controls.Add(this.pbxPanelButtonListIcon);
            this.Controls.Add(this.lblIconListSelectedIcon);
            this.Controls.Add(this.pbxIconListIcon);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRelease);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lblIconList);
            this.Controls.Add(this.dgvIconList);
            this.Controls.Add(this.dgvPanelButtonList);
            this.Controls.Add(this.lblPanelButtonList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPanelIcon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPanelIcon";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPanelIcon_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIconList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconListIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPanelButtonListIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPanelButtonList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPanelButtonList;
        private System.Windows.Forms.DataGridView dgvIconList;
        private System.Windows.Forms.Label lblIconList;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnRelease;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.PictureBox pbxIconListIcon;
        private System.Windows.Forms.Label lblIconListSelectedIcon;
        private System.Windows.Forms.PictureBox pbxPanelButtonListIcon;
        private System.Windows.Forms.Label lblPanelButtonListSelectedIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscIconListIconName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscPanelButtonListIconName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscPanelButtonListButtonType;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscPanelButtonListScreenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lscIconID;
        private System.Windows.Forms.DataGridView dgvPanelButtonList;
    }
}
