namespace SortManagerSetting.Forms.Professional.SystemSetting
{
    partial class frmBackup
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
            this.grbError = new System.Windows.Forms.GroupBox();
            this.lblErrorExplain = new System.Windows.Forms.Label();
            this.btnRefer = new System.Windows.Forms.Button();
            this.txtError = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkBackupFunction = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbBackFileSelect = new System.Windows.Forms.GroupBox();
            this.rdbAfter = new System.Windows.Forms.RadioButton();
            this.rdbOriginal = new System.Windows.Forms.RadioButton();
            this.grbBackupSetting = new System.Windows.Forms.GroupBox();
            this.grbProtocolSetting = new System.Windows.Forms.GroupBox();
            this.userControlTargetFolder1 = new SortManagerSetting.UserControls.Custom.UserControlTargetFolder();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.grbError.SuspendLayout();
            this.grbBackFileSelect.SuspendLayout();
            this.grbBackupSetting.SuspendLayout();
            this.grbProtocolSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbError
            // 
            this.grbError.Controls.Add(this.lblErrorExplain);
            this.grbError.Controls.Add(this.btnRefer);
            this.grbError.Controls.Add(this.txtError);
            this.grbError.Controls.Add(this.lblError);
            this.grbError.Location = new System.Drawing.Point(11, 285);
            this.grbError.Name = "grbError";
            this.grbError.Size = new System.Drawing.Size(623, 63);
            this.grbError.TabIndex = 7;
            this.grbError.TabStop = false;
            this.grbError.Text = "grbError";
            // 
            // lblErrorExplain
            // 
            this.lblErrorExplain.AutoSize = true;
            this.lblErrorExplain.ForeColor = System.Drawing.Color.Blue;
            this.lblErrorExplain.Location = new System.Drawing.Point(13, 15);
            this.lblErrorExplain.Name = "lblErrorExplain";
            this.lblErrorExplain.Size = new System.Drawing.Size(79, 12);
            this.lblErrorExplain.TabIndex = 11;
            this.lblErrorExplain.Text = "lblErrorExplain";
            // 
            // btnRefer
            // 
            this.btnRefer.Location = new System.Drawing.Point(536, 32);
            this.btnRefer.Name = "btnRefer";
            this.btnRefer.Size = new System.Drawing.Size(75, 24);
            this.btnRefer.TabIndex = 10;
            this.btnRefer.Text = "btnRefer";
            this.btnRefer.UseVisualStyleBackColor = true;
            this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(91, 35);
            this.txtError.MaxLength = 255;
            this.txtError.Name = "txtError";
            this.txtError.Size = new System.Drawing.Size(439, 19);
            this.txtError.TabIndex = 9;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblError.Location = new System.Drawing.Point(12, 38);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(42, 12);
            this.lblError.TabIndex = 8;
            this.lblError.Text = "lblError";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(558, 354);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkBackupFunction
            // 
            this.chkBackupFunction.AutoSize = true;
            this.chkBackupFunction.Location = new System.Drawing.Point(11, 12);
            this.chkBackupFunction.Name = "chkBackupFunction";
            this.chkBackupFunction.Size = new System.Drawing.Size(124, 16);
            this.chkBackupFunction.TabIndex = 5;
            this.chkBackupFunction.Text = "chkBackupFunction";
            this.chkBackupFunction.UseVisualStyleBackColor = true;
            this.chkBackupFunction.CheckedChanged += new System.EventHandler(this.chkBackupFunction_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(477, 354);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbBackFileSelect
            // 
            this.grbBackFileSelect.Controls.Add(this.rdbAfter);
            this.grbBackFileSelect.Controls.Add(this.rdbOriginal);
            this.grbBackFileSelect.Location = new System.Drawing.Point(8, 18);
            this.grbBackFileSelect.Name = "grbBackFileSelect";
            this.grbBackFileSelect.Size = new System.Drawing.Size(609, 66);
            this.grbBackFileSelect.TabIndex = 1;
            this.grbBackFileSelect.TabStop = false;
            this.grbBackFileSelect.Text = "grbBackFileSelect";
            // 
            // rdbAfter
            // 
            this.rdbAfter.AutoSize = true;
            this.rdbAfter.Location = new System.Drawing.Point(6, 40);
            this.rdbAfter.Name = "rdbAfter";
            this.rdbAfter.Size = new System.Drawing.Size(65, 16);
            this.rdbAfter.TabIndex = 2;
            this.rdbAfter.TabStop = true;
            this.rdbAfter.Text = "rdbAfter";
            this.rdbAfter.UseVisualStyleBackColor = true;
            // 
            // rdbOriginal
            // 
            this.rdbOriginal.AutoSize = true;
            this.rdbOriginal.Location = new System.Drawing.Point(7, 18);
            this.rdbOriginal.Name = "rdbOriginal";
            this.rdbOriginal.Size = new System.Drawing.Size(78, 16);
            this.rdbOriginal.TabIndex = 1;
            this.rdbOriginal.TabStop = true;
            this.rdbOriginal.Text = "rdbOriginal";
            this.rdbOriginal.UseVisualStyleBackColor = true;
            // 
            // grbBackupSetting
            // 
            this.grbBackupSetting.Controls.Add(this.grbBackFileSelect);
            this.grbBackupSetting.Controls.Add(this.grbProtocolSetting);
            this.grbBackupSetting.Location = new System.Drawing.Point(11, 34);
            this.grbBackupSetting.Name = "grbBackupSetting";
            this.grbBackupSetting.Size = new System.Drawing.Size(623, 245);
            this.grbBackupSetting.TabIndex = 6;
            this.grbBackupSetting.TabStop = false;
            this.grbBackupSetting.Text = "grbBackupSetting";
            // 
            // grbProtocolSetting
            // 
            this.grbProtocolSetting.Controls.Add(this.userControlTargetFolder1);
            this.grbProtocolSetting.Location = new System.Drawing.Point(8, 90);
            this.grbProtocolSetting.Name = "grbProtocolSetting";
            this.grbProtocolSetting.Size = new System.Drawing.Size(609, 149);
            this.grbProtocolSetting.TabIndex = 2;
            this.grbProtocolSetting.TabStop = false;
            this.grbProtocolSetting.Text = "grbProtocolSetting";
            // 
            // userControlTargetFolder1
            // 
            this.userControlTargetFolder1.Location = new System.Drawing.Point(7, 21);
            this.userControlTargetFolder1.Name = "userControlTargetFolder1";
            this.userControlTargetFolder1.Size = new System.Drawing.Size(596, 125);
            this.userControlTargetFolder1.TabIndex = 0;
            // 
            // frmBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 389);
            this.Controls.Add(this.grbError);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkBackupFunction);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbBackupSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBackup";
            this.Load += new System.EventHandler(this.frmBackup_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBackup_FormClosing);
            this.grbError.ResumeLayout(false);
            this.grbError.PerformLayout();
            this.grbBackFileSelect.ResumeLayout(false);
            this.grbBackFileSelect.PerformLayout();
            this.grbBackupSetting.ResumeLayout(false);
            this.grbProtocolSetting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grbError;
        private System.Windows.Forms.Label lblErrorExplain;
        private System.Windows.Forms.Button btnRefer;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkBackupFunction;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grbBackFileSelect;
        private System.Windows.Forms.RadioButton rdbAfter;
        private System.Windows.Forms.RadioButton rdbOriginal;
        private System.Windows.Forms.GroupBox grbBackupSetting;
        private System.Windows.Forms.GroupBox grbProtocolSetting;
        private SortManagerSetting.UserControls.Custom.UserControlTargetFolder userControlTargetFolder1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
