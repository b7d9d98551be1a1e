/*
 * Declares the settings control's child controls and places them all inside one group box. It
 * wires the Browse button and encoding checkbox events to handlers in the other partial file and
 * exposes each control through a public property.
 */
namespace CommonControls
{
    using System;
    partial class uctFtpServerSettings
    {
        #region variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFtpServer;
        private System.Windows.Forms.Label lblDocumentType;
        private System.Windows.Forms.ComboBox txtFtpFilter;
        private System.Windows.Forms.Label lblFtpUser;
        private System.Windows.Forms.TextBox txtFtpUser;
        private System.Windows.Forms.Label lblFtpUserPwd;
        private System.Windows.Forms.TextBox txtFtpUserPwd;
        private System.Windows.Forms.Label lblFtpFolder;
        /// <summary>
        /// Made read-only below, so the folder changes only through the Browse dialog or the
        /// CurrentPath setter.
        /// </summary>
        private System.Windows.Forms.TextBox txtFtpFolder;
        private System.Windows.Forms.CheckBox chkbxEncoding;
        /// <summary>
        /// Item order matters: index 0, "UTF-8", is what chkbxEncoding_CheckedChanged selects. Both
        /// texts must remain names that Encoding.GetEncoding accepts.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxEncoding;
        private System.Windows.Forms.TextBox txtFtpServer;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The designer text "21" matches the FtpPort fallback used when the box is emptied.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.CheckBox checkFTPS;
        private System.Windows.Forms.GroupBox gBxInputLocalFolder;
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose. The base call then
            // handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFtpServer = new System.Windows.Forms.Label();
            this.lblDocumentType = new System.Windows.Forms.Label();
            this.txtFtpFilter = new System.Windows.Forms.ComboBox();
            this.lblFtpUser = new System.Windows.Forms.Label();
            this.txtFtpUser = new System.Windows.Forms.TextBox();
            this.lblFtpUserPwd = new System.Windows.Forms.Label();
            this.txtFtpUserPwd = new System.Windows.Forms.TextBox();
            this.lblFtpFolder = new System.Windows.Forms.Label();
            this.txtFtpFolder = new System.Windows.Forms.TextBox();
            this.chkbxEncoding = new System.Windows.Forms.CheckBox();
            this.cbxEncoding = new System.Windows.Forms.ComboBox();
            this.txtFtpServer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.checkFTPS = new System.Windows.Forms.CheckBox();
            this.gBxInputLocalFolder = new System.Windows.Forms.GroupBox();
            this.gBxInputLocalFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.White;
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBrowse.Location = new System.Drawing.Point(374, 114);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(130, 30);
            this.btnBrowse.TabIndex = 34;
            this.btnBrowse.Text = "Parcourir";
            this.btnBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnBrowse.MouseLeave += new System.EventHandler(this.btnBrowse_MouseLeave);
            this.btnBrowse.MouseHover += new System.EventHandler(this.btnBrowse_MouseHover);
            // 
            // lblFtpServer
            // 
            this.lblFtpServer.AutoSize = true;
            this.lblFtpServer.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblFtpServer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFtpServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFtpServer.Location = new System.Drawing.Point(14, 39);
            this.lblFtpServer.Name = "lblFtpServer";
            this.lblFtpServer.Size = new System.Drawing.Size(71, 15);
            this.lblFtpServer.TabIndex = 32;
            this.lblFtpServer.Text = "Adresse FTP";
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.AutoSize = true;
            this.lblDocumentType.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDocumentType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDocumentType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDocumentType.Location = new System.Drawing.Point(16, 150);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Size = new System.Drawing.Size(106, 15);
            this.lblDocumentType.TabIndex = 35;
            this.lblDocumentType.Text = "Type de document";
            // 
            // txtFtpFilter
            // 
            this.txtFtpFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtFtpFilter.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtFtpFilter.FormattingEnabled = true;
            this.txtFtpFilter.Items.AddRange(new object[] {
            "PDF",
            "TIF"});
            this.txtFtpFilter.Location = new System.Drawing.Point(140, 148);
            this.txtFtpFilter.Name = "txtFtpFilter";
            this.txtFtpFilter.Size = new System.Drawing.Size(136, 23);
            this.txtFtpFilter.TabIndex = 36;
            this.txtFtpFilter.Tag = "";
            // 
            // lblFtpUser
            // 
            this.lblFtpUser.AutoSize = true;
            this.lblFtpUser.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblFtpUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFtpUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFtpUser.Location = new System.Drawing.Point(16, 65);
            this.lblFtpUser.Name = "lblFtpUser";
            this.lblFtpUser.Size = new System.Drawing.Size(60, 15);
            this.lblFtpUser.TabIndex = 39;
            this.lblFtpUser.Text = "Utilisateur";
            // 
            // txtFtpUser
            // 
            this.txtFtpUser.BackColor = System.Drawing.Color.White;
            this.txtFtpUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFtpUser.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtFtpUser.Location = new System.Drawing.Point(140, 61);
            this.txtFtpUser.Name = "txtFtpUser";
            this.txtFtpUser.Size = new System.Drawing.Size(216, 23);
            this.txtFtpUser.TabIndex = 40;
            // 
            // lblFtpUserPwd
            // 
            this.lblFtpUserPwd.AutoSize = true;
            this.lblFtpUserPwd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblFtpUserPwd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFtpUserPwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFtpUserPwd.Location = new System.Drawing.Point(14, 88);
            this.lblFtpUserPwd.Name = "lblFtpUserPwd";
            this.lblFtpUserPwd.Size = new System.Drawing.Size(77, 15);
            this.lblFtpUserPwd.TabIndex = 41;
            this.lblFtpUserPwd.Text = "Mot de passe";
            // 
            // txtFtpUserPwd
            // 
            this.txtFtpUserPwd.BackColor = System.Drawing.Color.White;
            this.txtFtpUserPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFtpUserPwd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtFtpUserPwd.Location = new System.Drawing.Point(140, 83);
            this.txtFtpUserPwd.Name = "txtFtpUserPwd";
            this.txtFtpUserPwd.PasswordChar = '•';
            this.txtFtpUserPwd.Size = new System.Drawing.Size(216, 23);
            this.txtFtpUserPwd.TabIndex = 42;
            // 
            // lblFtpFolder
            // 
            this.lblFtpFolder.AutoSize = true;
            this.lblFtpFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblFtpFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFtpFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFtpFolder.Location = new System.Drawing.Point(14, 125);
            this.lblFtpFolder.Name = "lblFtpFolder";
            this.lblFtpFolder.Size = new System.Drawing.Size(61, 15);
            this.lblFtpFolder.TabIndex = 43;
            this.lblFtpFolder.Text = "Répertoire";
            // 
            // txtFtpFolder
            // 
            this.txtFtpFolder.BackColor = System.Drawing.Color.White;
            this.txtFtpFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFtpFolder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtFtpFolder.Location = new System.Drawing.Point(140, 121);
            this.txtFtpFolder.Name = "txtFtpFolder";
            this.txtFtpFolder.ReadOnly = true;
            this.txtFtpFolder.Size = new System.Drawing.Size(216, 23);
            this.txtFtpFolder.TabIndex = 44;
            // 
            // chkbxEncoding
            // 
            this.chkbxEncoding.AutoSize = true;
            this.chkbxEncoding.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.chkbxEncoding.ForeColor = System.Drawing.Color.Black;
            this.chkbxEncoding.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxEncoding.Location = new System.Drawing.Point(370, 83);
            this.chkbxEncoding.Name = "chkbxEncoding";
            this.chkbxEncoding.Size = new System.Drawing.Size(78, 19);
            this.chkbxEncoding.TabIndex = 46;
            this.chkbxEncoding.Text = "Encodage";
            this.chkbxEncoding.UseVisualStyleBackColor = true;
            this.chkbxEncoding.CheckedChanged += new System.EventHandler(this.chkbxEncoding_CheckedChanged);
            // 
            // cbxEncoding
            // 
            this.cbxEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEncoding.FormattingEnabled = true;
            this.cbxEncoding.Items.AddRange(new object[] {
            "UTF-8",
            "ASCII"});
            this.cbxEncoding.Location = new System.Drawing.Point(445, 82);
            this.cbxEncoding.Name = "cbxEncoding";
            this.cbxEncoding.Size = new System.Drawing.Size(65, 23);
            this.cbxEncoding.TabIndex = 47;
            this.cbxEncoding.Visible = false;
            // 
            // txtFtpServer
            // 
            this.txtFtpServer.BackColor = System.Drawing.Color.White;
            this.txtFtpServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFtpServer.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtFtpServer.Location = new System.Drawing.Point(140, 38);
            this.txtFtpServer.Name = "txtFtpServer";
            this.txtFtpServer.Size = new System.Drawing.Size(216, 23);
            this.txtFtpServer.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(358, 39);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 15);
            this.label1.TabIndex = 49;
            this.label1.Text = ":";
            // 
            // textBoxPort
            // 
            this.textBoxPort.BackColor = System.Drawing.Color.White;
            this.textBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPort.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.textBoxPort.Location = new System.Drawing.Point(370, 38);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(48, 23);
            this.textBoxPort.TabIndex = 50;
            this.textBoxPort.Text = "21";
            // 
            // checkFTPS
            // 
            this.checkFTPS.AutoSize = true;
            this.checkFTPS.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkFTPS.ForeColor = System.Drawing.Color.Black;
            this.checkFTPS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkFTPS.Location = new System.Drawing.Point(370, 62);
            this.checkFTPS.Name = "checkFTPS";
            this.checkFTPS.Size = new System.Drawing.Size(52, 19);
            this.checkFTPS.TabIndex = 51;
            this.checkFTPS.Text = "FTPS";
            this.checkFTPS.UseVisualStyleBackColor = true;
            // 
            // gBxInputLocalFolder
            // 
            this.gBxInputLocalFolder.Controls.Add(this.checkFTPS);
            this.gBxInputLocalFolder.Controls.Add(this.textBoxPort);
            this.gBxInputLocalFolder.Controls.Add(this.label1);
            this.gBxInputLocalFolder.Controls.Add(this.txtFtpServer);
            this.gBxInputLocalFolder.Controls.Add(this.cbxEncoding);
            this.gBxInputLocalFolder.Controls.Add(this.chkbxEncoding);
            this.gBxInputLocalFolder.Controls.Add(this.txtFtpFolder);
            this.gBxInputLocalFolder.Controls.Add(this.lblFtpFolder);
            this.gBxInputLocalFolder.Controls.Add(this.txtFtpUserPwd);
            this.gBxInputLocalFolder.Controls.Add(this.lblFtpUserPwd);
            this.gBxInputLocalFolder.Controls.Add(this.txtFtpUser);
            this.gBxInputLocalFolder.Controls.Add(this.lblFtpUser);
            this.gBxInputLocalFolder.Controls.Add(this.txtFtpFilter);
            this.gBxInputLocalFolder.Controls.Add(this.lblDocumentType);
            this.gBxInputLocalFolder.Controls.Add(this.lblFtpServer);
            this.gBxInputLocalFolder.Controls.Add(this.btnBrowse);
            this.gBxInputLocalFolder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBxInputLocalFolder.ForeColor = System.Drawing.Color.Orange;
            this.gBxInputLocalFolder.Location = new System.Drawing.Point(11, 4);
            this.gBxInputLocalFolder.Name = "gBxInputLocalFolder";
            this.gBxInputLocalFolder.Size = new System.Drawing.Size(514, 177);
            this.gBxInputLocalFolder.TabIndex = 34;
            this.gBxInputLocalFolder.TabStop = false;
            this.gBxInputLocalFolder.Text = "Paramètres du serveur Ftp";
            // 
            // uctFtpServerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBxInputLocalFolder);
            this.Name = "uctFtpServerSettings";
            this.Size = new System.Drawing.Size(536, 198);
            this.gBxInputLocalFolder.ResumeLayout(false);
            this.gBxInputLocalFolder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Each setter only swaps the field. The new control is not added to gBxInputLocalFolder
        /// and gets no event handlers, while the settings properties read whatever the field now
        /// holds.
        /// </summary>
        public System.Windows.Forms.CheckBox ChkbxEncoding
        {
            get { return chkbxEncoding; }
            set { chkbxEncoding = value; }
        }
        public System.Windows.Forms.ComboBox CbxEncoding
        {
            get { return cbxEncoding; }
            set { cbxEncoding = value; }
        }
        public System.Windows.Forms.TextBox TxtFtpUser
        {
            get { return txtFtpUser; }
            set { txtFtpUser = value; }
        }
        public System.Windows.Forms.TextBox TxtFtpUserPwd
        {
            get { return txtFtpUserPwd; }
            set { txtFtpUserPwd = value; }
        }
        public System.Windows.Forms.TextBox TxtFtpFolder
        {
            get { return txtFtpFolder; }
            set { txtFtpFolder = value; }
        }
        public System.Windows.Forms.TextBox TxtFtpServer
        {
            get { return txtFtpServer; }
            set { txtFtpServer = value; }
        }
        public System.Windows.Forms.TextBox TextBoxPort
        {
            get { return textBoxPort; }
            set { textBoxPort = value; }
        }
        public System.Windows.Forms.GroupBox GBxInputLocalFolder
        {
            get { return gBxInputLocalFolder; }
            set { gBxInputLocalFolder = value; }
        }
        public System.Windows.Forms.Button BtnBrowse
        {
            get { return btnBrowse; }
            set { btnBrowse = value; }
        }
        public System.Windows.Forms.Label LblDocumentType
        {
            get { return lblDocumentType; }
            set { lblDocumentType = value; }
        }
        public System.Windows.Forms.ComboBox TxtFtpFilter
        {
            get { return txtFtpFilter; }
            set { txtFtpFilter = value; }
        }
        /// <summary>
        /// FtpEnableSSl reads this control's Checked state, so toggling it through this property
        /// changes the FTPS flag used by the connection test and the browser.
        /// </summary>
        public System.Windows.Forms.CheckBox CheckFTPS
        {
            get { return checkFTPS; }
            set { checkFTPS = value; }
        }
    }
}
