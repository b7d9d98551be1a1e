namespace SortManagerSetting.UserControls.Custom
{
    partial class UserControlBoxDetail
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFaxNo = new System.Windows.Forms.Label();
            this.txtFaxNo = new System.Windows.Forms.TextBox();
            this.lblBoxPass = new System.Windows.Forms.Label();
            this.grpSectionAuth = new System.Windows.Forms.GroupBox();
            this.txtSectionName = new System.Windows.Forms.TextBox();
            this.txtSectionPassword = new System.Windows.Forms.TextBox();
            this.lblSectionPassword = new System.Windows.Forms.Label();
            this.lblSectionName = new System.Windows.Forms.Label();
            this.grpUserAuth = new System.Windows.Forms.GroupBox();
            this.cmbUserAuthType = new System.Windows.Forms.ComboBox();
            this.btnSetupExServerName = new System.Windows.Forms.Button();
            this.txtAuthType = new System.Windows.Forms.TextBox();
            this.btnSetupMidServer = new System.Windows.Forms.Button();
            this.lblServerName = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.txtUserPassword = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblAuthType = new System.Windows.Forms.Label();
            this.lblBoxNoRange = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblBoxNo = new System.Windows.Forms.Label();
            this.btnFaxNo = new System.Windows.Forms.Button();
            this.grpBoxType = new System.Windows.Forms.GroupBox();
            this.rbtnGroup = new System.Windows.Forms.RadioButton();
            this.rbtnPersonal = new System.Windows.Forms.RadioButton();
            this.rbtnShare = new System.Windows.Forms.RadioButton();
            this.chkSectionAuth = new System.Windows.Forms.CheckBox();
            this.chkUserAuth = new System.Windows.Forms.CheckBox();
            this.txtBoxPass = new System.Windows.Forms.TextBox();
            this.grpBOXFileFormat = new System.Windows.Forms.GroupBox();
            this.rbtnPdf = new System.Windows.Forms.RadioButton();
            this.rbtnTiff = new System.Windows.Forms.RadioButton();
            this.txtBoxNo = new UserControlNumericTextBox();
            this.grpSectionAuth.SuspendLayout();
            this.grpUserAuth.SuspendLayout();
            this.grpBoxType.SuspendLayout();
            this.grpBOXFileFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFaxNo
            // 
            this.lblFaxNo.AutoSize = true;
            this.lblFaxNo.Location = new System.Drawing.Point(0, 56);
            this.lblFaxNo.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblFaxNo.Name = "lblFaxNo";
            this.lblFaxNo.Size = new System.Drawing.Size(124, 15);
            this.lblFaxNo.TabIndex = 0;
            this.lblFaxNo.Text = "*送信者FAX番号：";
            // 
            // txtFaxNo
            // 
            this.txtFaxNo.Location = new System.Drawing.Point(156, 52);
            this.txtFaxNo.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtFaxNo.MaxLength = 9;
            this.txtFaxNo.Name = "txtFaxNo";
            this.txtFaxNo.Size = new System.Drawing.Size(202, 22);
            this.txtFaxNo.TabIndex = 4;
            this.txtFaxNo.WordWrap = false;
            // 
            // lblBoxPass
            // 
            this.lblBoxPass.AutoSize = true;
            this.lblBoxPass.Location = new System.Drawing.Point(0, 30);
            this.lblBoxPass.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblBoxPass.Name = "lblBoxPass";
            this.lblBoxPass.Size = new System.Drawing.Size(110, 15);
            this.lblBoxPass.TabIndex = 0;
            this.lblBoxPass.Text = "*BOXパスワード：";
            // 
            // grpSectionAuth
            // 
            this.grpSectionAuth.AutoSize = true;
            this.grpSectionAuth.Controls.Add(this.txtSectionName);
            this.grpSectionAuth.Controls.Add(this.txtSectionPassword);
            this.grpSectionAuth.Controls.Add(this.lblSectionPassword);
            this.grpSectionAuth.Controls.Add(this.lblSectionName);
            this.grpSectionAuth.Location = new System.Drawing.Point(374, 156);
            this.grpSectionAuth.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.grpSectionAuth.Name = "grpSectionAuth";
            this.grpSectionAuth.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpSectionAuth.Size = new System.Drawing.Size(366, 159);
            this.grpSectionAuth.TabIndex = 10;
            this.grpSectionAuth.TabStop = false;
            this.grpSectionAuth.Text = "*部門認証情報";
            // 
            // txtSectionName
            // 
            this.txtSectionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSectionName.Location = new System.Drawing.Point(128, 20);
            this.txtSectionName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtSectionName.Name = "txtSectionName";
            this.txtSectionName.Size = new System.Drawing.Size(230, 22);
            this.txtSectionName.TabIndex = 1;
            // 
            // txtSectionPassword
            // 
            this.txtSectionPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSectionPassword.Location = new System.Drawing.Point(128, 46);
            this.txtSectionPassword.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtSectionPassword.Name = "txtSectionPassword";
            this.txtSectionPassword.PasswordChar = '*';
            this.txtSectionPassword.Size = new System.Drawing.Size(230, 22);
            this.txtSectionPassword.TabIndex = 2;
            // 
            // lblSectionPassword
            // 
            this.lblSectionPassword.AutoSize = true;
            this.lblSectionPassword.ForeColor = System.Drawing.Color.Black;
            this.lblSectionPassword.Location = new System.Drawing.Point(8, 50);
            this.lblSectionPassword.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblSectionPassword.Name = "lblSectionPassword";
            this.lblSectionPassword.Size = new System.Drawing.Size(80, 15);
            this.lblSectionPassword.TabIndex = 0;
            this.lblSectionPassword.Text = "*パスワード：";
            // 
            // lblSectionName
            // 
            this.lblSectionName.AutoSize = true;
            this.lblSectionName.ForeColor = System.Drawing.Color.Black;
            this.lblSectionName.Location = new System.Drawing.Point(8, 24);
            this.lblSectionName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblSectionName.Name = "lblSectionName";
            this.lblSectionName.Size = new System.Drawing.Size(68, 15);
            this.lblSectionName.TabIndex = 0;
            this.lblSectionName.Text = "*部門名：";
            // 
            // grpUserAuth
            // 
            this.grpUserAuth.AutoSize = true;
            this.grpUserAuth.Controls.Add(this.cmbUserAuthType);
            this.grpUserAuth.Controls.Add(this.btnSetupExServerName);
            this.grpUserAuth.Controls.Add(this.txtAuthType);
            this.grpUserAuth.Controls.Add(this.btnSetupMidServer);
            this.grpUserAuth.Controls.Add(this.lblServerName);
            this.grpUserAuth.Controls.Add(this.txtServerName);
            this.grpUserAuth.Controls.Add(this.txtUserPassword);
            this.grpUserAuth.Controls.Add(this.txtUserName);
            this.grpUserAuth.Controls.Add(this.lblUserPassword);
            this.grpUserAuth.Controls.Add(this.lblUserName);
            this.grpUserAuth.Controls.Add(this.lblAuthType);
            this.grpUserAuth.Location = new System.Drawing.Point(0, 156);
            this.grpUserAuth.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.grpUserAuth.Name = "grpUserAuth";
            this.grpUserAuth.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpUserAuth.Size = new System.Drawing.Size(366, 174);
            this.grpUserAuth.TabIndex = 8;
            this.grpUserAuth.TabStop = false;
            this.grpUserAuth.Text = "*ユーザー認証情報";
            // 
            // cmbUserAuthType
            // 
            this.cmbUserAuthType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUserAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserAuthType.FormattingEnabled = true;
            this.cmbUserAuthType.Location = new System.Drawing.Point(128, 19);
            this.cmbUserAuthType.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.cmbUserAuthType.Name = "cmbUserAuthType";
            this.cmbUserAuthType.Size = new System.Drawing.Size(230, 23);
            this.cmbUserAuthType.TabIndex = 1;
            this.cmbUserAuthType.SelectedIndexChanged += new System.EventHandler(this.cmbUserAuthType_SelectedIndexChanged);
            // 
            // btnSetupExServerName
            // 
            this.btnSetupExServerName.Location = new System.Drawing.Point(8, 125);
            this.btnSetupExServerName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.btnSetupExServerName.Name = "btnSetupExServerName";
            this.btnSetupExServerName.Size = new System.Drawing.Size(145, 29);
            this.btnSetupExServerName.TabIndex = 5;
            this.btnSetupExServerName.Text = "*外部サーバー設定(&S)";
            this.btnSetupExServerName.UseVisualStyleBackColor = true;
            this.btnSetupExServerName.Click += new System.EventHandler(this.btnSetupExServerName_Click);
            // 
            // txtAuthType
            // 
            this.txtAuthType.Location = new System.Drawing.Point(128, 20);
            this.txtAuthType.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtAuthType.Name = "txtAuthType";
            this.txtAuthType.Size = new System.Drawing.Size(230, 22);
            this.txtAuthType.TabIndex = 1;
            // 
            // btnSetupMidServer
            // 
            this.btnSetupMidServer.Location = new System.Drawing.Point(160, 125);
            this.btnSetupMidServer.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.btnSetupMidServer.Name = "btnSetupMidServer";
            this.btnSetupMidServer.Size = new System.Drawing.Size(145, 29);
            this.btnSetupMidServer.TabIndex = 6;
            this.btnSetupMidServer.Text = "*中間認証設定(&M)";
            this.btnSetupMidServer.UseVisualStyleBackColor = true;
            this.btnSetupMidServer.Click += new System.EventHandler(this.btnSetupMidServer_Click);
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.ForeColor = System.Drawing.Color.Black;
            this.lblServerName.Location = new System.Drawing.Point(8, 102);
            this.lblServerName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(117, 15);
            this.lblServerName.TabIndex = 0;
            this.lblServerName.Text = "*外部サーバー名：";
            // 
            // txtServerName
            // 
            this.txtServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServerName.Location = new System.Drawing.Point(128, 99);
            this.txtServerName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(230, 22);
            this.txtServerName.TabIndex = 4;
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserPassword.Location = new System.Drawing.Point(128, 72);
            this.txtUserPassword.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.PasswordChar = '*';
            this.txtUserPassword.Size = new System.Drawing.Size(230, 22);
            this.txtUserPassword.TabIndex = 3;
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(128, 46);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(230, 22);
            this.txtUserName.TabIndex = 2;
            // 
            // lblUserPassword
            // 
            this.lblUserPassword.AutoSize = true;
            this.lblUserPassword.ForeColor = System.Drawing.Color.Black;
            this.lblUserPassword.Location = new System.Drawing.Point(8, 76);
            this.lblUserPassword.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblUserPassword.Name = "lblUserPassword";
            this.lblUserPassword.Size = new System.Drawing.Size(80, 15);
            this.lblUserPassword.TabIndex = 0;
            this.lblUserPassword.Text = "*パスワード：";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Location = new System.Drawing.Point(8, 50);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(86, 15);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "*ユーザー名：";
            // 
            // lblAuthType
            // 
            this.lblAuthType.AutoSize = true;
            this.lblAuthType.ForeColor = System.Drawing.Color.Black;
            this.lblAuthType.Location = new System.Drawing.Point(8, 24);
            this.lblAuthType.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblAuthType.Name = "lblAuthType";
            this.lblAuthType.Size = new System.Drawing.Size(83, 15);
            this.lblAuthType.TabIndex = 0;
            this.lblAuthType.Text = "*認証方式：";
            // 
            // lblBoxNoRange
            // 
            this.lblBoxNoRange.AutoSize = true;
            this.lblBoxNoRange.Location = new System.Drawing.Point(275, 4);
            this.lblBoxNoRange.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblBoxNoRange.Name = "lblBoxNoRange";
            this.lblBoxNoRange.Size = new System.Drawing.Size(179, 15);
            this.lblBoxNoRange.TabIndex = 0;
            this.lblBoxNoRange.Text = "*有効範囲（1-999999999）";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(371, 30);
            this.lblNote.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(44, 15);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = "*メモ：";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(421, 26);
            this.txtNote.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(318, 49);
            this.txtNote.TabIndex = 5;
            this.txtNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNote_KeyPress);
            // 
            // lblBoxNo
            // 
            this.lblBoxNo.AutoSize = true;
            this.lblBoxNo.Location = new System.Drawing.Point(0, 4);
            this.lblBoxNo.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.lblBoxNo.Name = "lblBoxNo";
            this.lblBoxNo.Size = new System.Drawing.Size(83, 15);
            this.lblBoxNo.TabIndex = 0;
            this.lblBoxNo.Text = "*BOX番号：";
            // 
            // btnFaxNo
            // 
            this.btnFaxNo.Location = new System.Drawing.Point(0, 50);
            this.btnFaxNo.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.btnFaxNo.Name = "btnFaxNo";
            this.btnFaxNo.Size = new System.Drawing.Size(149, 29);
            this.btnFaxNo.TabIndex = 3;
            this.btnFaxNo.Text = "*送信者FAX番号(&S)";
            this.btnFaxNo.UseVisualStyleBackColor = true;
            this.btnFaxNo.Click += new System.EventHandler(this.btnFaxNo_Click);
            // 
            // grpBoxType
            // 
            this.grpBoxType.Controls.Add(this.rbtnGroup);
            this.grpBoxType.Controls.Add(this.rbtnPersonal);
            this.grpBoxType.Controls.Add(this.rbtnShare);
            this.grpBoxType.Location = new System.Drawing.Point(0, 81);
            this.grpBoxType.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.grpBoxType.Name = "grpBoxType";
            this.grpBoxType.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpBoxType.Size = new System.Drawing.Size(366, 50);
            this.grpBoxType.TabIndex = 6;
            this.grpBoxType.TabStop = false;
            this.grpBoxType.Text = "*BOXの種類";
            this.grpBoxType.MouseHover += new System.EventHandler(this.grpBoxTypeMouseHover);
            // 
            // rbtnGroup
            // 
            this.rbtnGroup.AutoCheck = false;
            this.rbtnGroup.AutoSize = true;
            this.rbtnGroup.Location = new System.Drawing.Point(208, 22);
            this.rbtnGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtnGroup.Name = "rbtnGroup";
            this.rbtnGroup.Size = new System.Drawing.Size(83, 19);
            this.rbtnGroup.TabIndex = 2;
            this.rbtnGroup.Text = "*グループ";
            this.rbtnGroup.UseVisualStyleBackColor = true;
            this.rbtnGroup.CheckedChanged += new System.EventHandler(this.rbtnBoxTypeCheckedChanged);
            // 
            // rbtnPersonal
            // 
            this.rbtnPersonal.AutoCheck = false;
            this.rbtnPersonal.AutoSize = true;
            this.rbtnPersonal.Location = new System.Drawing.Point(108, 22);
            this.rbtnPersonal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtnPersonal.Name = "rbtnPersonal";
            this.rbtnPersonal.Size = new System.Drawing.Size(66, 19);
            this.rbtnPersonal.TabIndex = 1;
            this.rbtnPersonal.Text = "*個人";
            this.rbtnPersonal.UseVisualStyleBackColor = true;
            this.rbtnPersonal.CheckedChanged += new System.EventHandler(this.rbtnBoxTypeCheckedChanged);
            // 
            // rbtnShare
            // 
            this.rbtnShare.AutoCheck = false;
            this.rbtnShare.AutoSize = true;
            this.rbtnShare.Checked = true;
            this.rbtnShare.Location = new System.Drawing.Point(8, 22);
            this.rbtnShare.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtnShare.Name = "rbtnShare";
            this.rbtnShare.Size = new System.Drawing.Size(66, 19);
            this.rbtnShare.TabIndex = 0;
            this.rbtnShare.TabStop = true;
            this.rbtnShare.Text = "*共有";
            this.rbtnShare.UseVisualStyleBackColor = true;
            this.rbtnShare.CheckedChanged += new System.EventHandler(this.rbtnBoxTypeCheckedChanged);
            // 
            // chkSectionAuth
            // 
            this.chkSectionAuth.AutoCheck = false;
            this.chkSectionAuth.AutoSize = true;
            this.chkSectionAuth.Location = new System.Drawing.Point(374, 134);
            this.chkSectionAuth.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.chkSectionAuth.Name = "chkSectionAuth";
            this.chkSectionAuth.Size = new System.Drawing.Size(121, 19);
            this.chkSectionAuth.TabIndex = 9;
            this.chkSectionAuth.Text = "*部門認証する";
            this.chkSectionAuth.UseVisualStyleBackColor = true;
            this.chkSectionAuth.CheckedChanged += new System.EventHandler(this.chkBoxCheckedChanged);
            this.chkSectionAuth.EnabledChanged += new System.EventHandler(this.chkBoxCheckedChanged);
            // 
            // chkUserAuth
            // 
            this.chkUserAuth.AutoCheck = false;
            this.chkUserAuth.AutoSize = true;
            this.chkUserAuth.Location = new System.Drawing.Point(0, 134);
            this.chkUserAuth.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.chkUserAuth.Name = "chkUserAuth";
            this.chkUserAuth.Size = new System.Drawing.Size(139, 19);
            this.chkUserAuth.TabIndex = 7;
            this.chkUserAuth.Text = "*ユーザー認証する";
            this.chkUserAuth.UseVisualStyleBackColor = true;
            this.chkUserAuth.CheckedChanged += new System.EventHandler(this.chkBoxCheckedChanged);
            this.chkUserAuth.EnabledChanged += new System.EventHandler(this.chkBoxCheckedChanged);
            // 
            // txtBoxPass
            // 
            this.txtBoxPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxPass.Location = new System.Drawing.Point(156, 26);
            this.txtBoxPass.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtBoxPass.MaxLength = 8;
            this.txtBoxPass.Name = "txtBoxPass";
            this.txtBoxPass.PasswordChar = '*';
            this.txtBoxPass.Size = new System.Drawing.Size(202, 22);
            this.txtBoxPass.TabIndex = 2;
            this.txtBoxPass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBoxPass.WordWrap = false;
            // 
            // grpBOXFileFormat
            // 
            this.grpBOXFileFormat.Controls.Add(this.rbtnPdf);
            this.grpBOXFileFormat.Controls.Add(this.rbtnTiff);
            this.grpBOXFileFormat.Location = new System.Drawing.Point(374, 81);
            this.grpBOXFileFormat.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.grpBOXFileFormat.Name = "grpBOXFileFormat";
            this.grpBOXFileFormat.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpBOXFileFormat.Size = new System.Drawing.Size(366, 50);
            this.grpBOXFileFormat.TabIndex = 7;
            this.grpBOXFileFormat.TabStop = false;
            this.grpBOXFileFormat.Text = "*ファイル形式";
            this.grpBOXFileFormat.MouseHover += new System.EventHandler(this.grpBOXFileFormatMouseHover);
            // 
            // rbtnPdf
            // 
            this.rbtnPdf.AutoCheck = false;
            this.rbtnPdf.AutoSize = true;
            this.rbtnPdf.Location = new System.Drawing.Point(108, 22);
            this.rbtnPdf.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtnPdf.Name = "rbtnPdf";
            this.rbtnPdf.Size = new System.Drawing.Size(63, 19);
            this.rbtnPdf.TabIndex = 1;
            this.rbtnPdf.Text = "*PDF";
            this.rbtnPdf.UseVisualStyleBackColor = true;
            this.rbtnPdf.CheckedChanged += new System.EventHandler(this.rbtBOXFileFormatCheckedChanged);
            // 
            // rbtnTiff
            // 
            this.rbtnTiff.AutoCheck = false;
            this.rbtnTiff.AutoSize = true;
            this.rbtnTiff.Location = new System.Drawing.Point(8, 22);
            this.rbtnTiff.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rbtnTiff.Name = "rbtnTiff";
            this.rbtnTiff.Size = new System.Drawing.Size(65, 19);
            this.rbtnTiff.TabIndex = 0;
            this.rbtnTiff.TabStop = true;
            this.rbtnTiff.Text = "*TIFF";
            this.rbtnTiff.UseVisualStyleBackColor = true;
            this.rbtnTiff.CheckedChanged += new System.EventHandler(this.rbtBOXFileFormatCheckedChanged);
            // 
            // txtBoxNo
            // 
            this.txtBoxNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBoxNo.Location = new System.Drawing.Point(156, 0);
            this.txtBoxNo.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.txtBoxNo.MaxLength = 9;
            this.txtBoxNo.MaxValue = null;
            this.txtBoxNo.MinValue = null;
            this.txtBoxNo.Name = "txtBoxNo";
            this.txtBoxNo.Size = new System.Drawing.Size(110, 22);
            this.txtBoxNo.TabIndex = 1;
            this.txtBoxNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBoxNo.WordWrap = false;
            this.txtBoxNo.TextChanged += new System.EventHandler(this.txtBoxNo_TextChanged);
            // 
            // UserControlBoxDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.grpBOXFileFormat);
            this.Controls.Add(this.txtBoxPass);
            this.Controls.Add(this.txtBoxNo);
            this.Controls.Add(this.chkSectionAuth);
            this.Controls.Add(this.chkUserAuth);
            this.Controls.Add(this.btnFaxNo);
            this.Controls.Add(this.grpBoxType);
            this.Controls.Add(this.lblFaxNo);
            this.Controls.Add(this.txtFaxNo);
            this.Controls.Add(this.lblBoxPass);
            this.Controls.Add(this.grpSectionAuth);
            this.Controls.Add(this.grpUserAuth);
            this.Controls.Add(this.lblBoxNoRange);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.lblBoxNo);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UserControlBoxDetail";
            this.Size = new System.Drawing.Size(744, 335);
            this.grpSectionAuth.ResumeLayout(false);
            this.grpSectionAuth.PerformLayout();
            this.grpUserAuth.ResumeLayout(false);
            this.grpUserAuth.PerformLayout();
            this.grpBoxType.ResumeLayout(false);
            this.grpBoxType.PerformLayout();
            this.grpBOXFileFormat.ResumeLayout(false);
            this.grpBOXFileFormat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFaxNo;
        private System.Windows.Forms.TextBox txtFaxNo;
        private System.Windows.Forms.Label lblBoxPass;
        public System.Windows.Forms.GroupBox grpSectionAuth;
        public System.Windows.Forms.Label lblSectionPassword;
        public System.Windows.Forms.Label lblSectionName;
        public System.Windows.Forms.GroupBox grpUserAuth;
        public System.Windows.Forms.Label lblServerName;
        public System.Windows.Forms.Label lblUserPassword;
        public System.Windows.Forms.Label lblUserName;
        public System.Windows.Forms.Label lblAuthType;
        private System.Windows.Forms.Label lblBoxNoRange;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label lblBoxNo;
        private System.Windows.Forms.Button btnFaxNo;
        private System.Windows.Forms.Button btnSetupMidServer;
        private System.Windows.Forms.Button btnSetupExServerName;
        private System.Windows.Forms.GroupBox grpBoxType;
        public System.Windows.Forms.CheckBox chkSectionAuth;
        public System.Windows.Forms.CheckBox chkUserAuth;
        private System.Windows.Forms.TextBox txtSectionName;
        private System.Windows.Forms.TextBox txtSectionPassword;
        private System.Windows.Forms.TextBox txtAuthType;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.TextBox txtUserPassword;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.ComboBox cmbUserAuthType;
        private UserControlNumericTextBox txtBoxNo;
        private System.Windows.Forms.RadioButton rbtnGroup;
        private System.Windows.Forms.RadioButton rbtnPersonal;
        private System.Windows.Forms.RadioButton rbtnShare;
        private System.Windows.Forms.TextBox txtBoxPass;
        private System.Windows.Forms.GroupBox grpBOXFileFormat;
        private System.Windows.Forms.RadioButton rbtnPdf;
        private System.Windows.Forms.RadioButton rbtnTiff;
    }
}
