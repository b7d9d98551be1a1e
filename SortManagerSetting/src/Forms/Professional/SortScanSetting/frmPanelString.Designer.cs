namespace SortManagerSetting.Forms.Professional.SortScanSetting {
    partial class frmPanelString {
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpgDirectory = new System.Windows.Forms.TabPage();
            this.txtDirectoryButton = new System.Windows.Forms.TextBox();
            this.txtDirectoryMessage2 = new System.Windows.Forms.TextBox();
            this.txtDirectoryMessage1 = new System.Windows.Forms.TextBox();
            this.pbxDirectory = new System.Windows.Forms.PictureBox();
            this.tpgUseButton = new System.Windows.Forms.TabPage();
            this.txtUseButtonButton = new System.Windows.Forms.TextBox();
            this.txtUseButtonMessage2 = new System.Windows.Forms.TextBox();
            this.txtUseButtonMessage1 = new System.Windows.Forms.TextBox();
            this.pbxUseButton = new System.Windows.Forms.PictureBox();
            this.tpgSortingRule1 = new System.Windows.Forms.TabPage();
            this.txtSortingRule1Button6 = new System.Windows.Forms.TextBox();
            this.txtSortingRule1Button5 = new System.Windows.Forms.TextBox();
            this.txtSortingRule1Button4 = new System.Windows.Forms.TextBox();
            this.txtSortingRule1Button3 = new System.Windows.Forms.TextBox();
            this.txtSortingRule1Button2 = new System.Windows.Forms.TextBox();
            this.txtSortingRule1Button1 = new System.Windows.Forms.TextBox();
            this.txtSortingRule1Message = new System.Windows.Forms.TextBox();
            this.pbxSortingRule1 = new System.Windows.Forms.PictureBox();
            this.tpgSortingRule2 = new System.Windows.Forms.TabPage();
            this.txtSortingRule2Button6 = new System.Windows.Forms.TextBox();
            this.txtSortingRule2Button5 = new System.Windows.Forms.TextBox();
            this.txtSortingRule2Button4 = new System.Windows.Forms.TextBox();
            this.txtSortingRule2Button3 = new System.Windows.Forms.TextBox();
            this.txtSortingRule2Button2 = new System.Windows.Forms.TextBox();
            this.txtSortingRule2Button1 = new System.Windows.Forms.TextBox();
            this.txtSortingRule2Message = new System.Windows.Forms.TextBox();
            this.pbxSortingRule2 = new System.Windows.Forms.PictureBox();
            this.tpgSortingRule3 = new System.Windows.Forms.TabPage();
            this.txtSortingRule3Button2 = new System.Windows.Forms.TextBox();
            this.txtSortingRule3Button1 = new System.Windows.Forms.TextBox();
            this.txtSortingRule3Message = new System.Windows.Forms.TextBox();
            this.pbxSortingRule3 = new System.Windows.Forms.PictureBox();
            this.tpgFileRenameItem = new System.Windows.Forms.TabPage();
            this.txtFileRenameItemButton7 = new System.Windows.Forms.TextBox();
            this.txtFileRenameItemButton6 = new System.Windows.Forms.TextBox();
            this.txtFileRenameItemButton5 = new System.Windows.Forms.TextBox();
            this.txtFileRenameItemButton4 = new System.Windows.Forms.TextBox();
            this.txtFileRenameItemButton3 = new System.Windows.Forms.TextBox();
            this.txtFileRenameItemButton2 = new System.Windows.Forms.TextBox();
            this.txtFileRenameItemButton1 = new System.Windows.Forms.TextBox();
            this.txtFileRenameItemMessage = new System.Windows.Forms.TextBox();
            this.pbxFileRenameItem = new System.Windows.Forms.PictureBox();
            this.tpgFolderRenameItem = new System.Windows.Forms.TabPage();
            this.txtFolderRenameItemButton5 = new System.Windows.Forms.TextBox();
            this.txtFolderRenameItemButton4 = new System.Windows.Forms.TextBox();
            this.txtFolderRenameItemButton3 = new System.Windows.Forms.TextBox();
            this.txtFolderRenameItemButton2 = new System.Windows.Forms.TextBox();
            this.txtFolderRenameItemButton1 = new System.Windows.Forms.TextBox();
            this.txtFolderRenameItemMessage = new System.Windows.Forms.TextBox();
            this.pbxFolderRenameItem = new System.Windows.Forms.PictureBox();
            this.tpgFileString = new System.Windows.Forms.TabPage();
            this.txtFileStringMessage = new System.Windows.Forms.TextBox();
            this.pbxFileString = new System.Windows.Forms.PictureBox();
            this.tpgFolderString = new System.Windows.Forms.TabPage();
            this.txtFolderStringMessage = new System.Windows.Forms.TextBox();
            this.pbxFolderString = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpgDirectory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDirectory)).BeginInit();
            this.tpgUseButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUseButton)).BeginInit();
            this.tpgSortingRule1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSortingRule1)).BeginInit();
            this.tpgSortingRule2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSortingRule2)).BeginInit();
            this.tpgSortingRule3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSortingRule3)).BeginInit();
            this.tpgFileRenameItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFileRenameItem)).BeginInit();
            this.tpgFolderRenameItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFolderRenameItem)).BeginInit();
            this.tpgFileString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFileString)).BeginInit();
            this.tpgFolderString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFolderString)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpgDirectory);
            this.tabControl1.Controls.Add(this.tpgUseButton);
            this.tabControl1.Controls.Add(this.tpgSortingRule1);
            this.tabControl1.Controls.Add(this.tpgSortingRule2);
            this.tabControl1.Controls.Add(this.tpgSortingRule3);
            this.tabControl1.Controls.Add(this.tpgFileRenameItem);
            this.tabControl1.Controls.Add(this.tpgFolderRenameItem);
            this.tabControl1.Controls.Add(this.tpgFileString);
            this.tabControl1.Controls.Add(this.tpgFolderString);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(820, 534);
            this.tabControl1.TabIndex = 1;
            // 
            // tpgDirectory
            // 
            this.tpgDirectory.Controls.Add(this.txtDirectoryButton);
            this.tpgDirectory.Controls.Add(this.txtDirectoryMessage2);
            this.tpgDirectory.Controls.Add(this.txtDirectoryMessage1);
            this.tpgDirectory.Controls.Add(this.pbxDirectory);
            this.tpgDirectory.Location = new System.Drawing.Point(4, 21);
            this.tpgDirectory.Name = "tpgDirectory";
            this.tpgDirectory.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDirectory.Size = new System.Drawing.Size(812, 509);
            this.tpgDirectory.TabIndex = 0;
            this.tpgDirectory.Text = "Directory";
            this.tpgDirectory.UseVisualStyleBackColor = true;
            // 
            // txtDirectoryButton
            // 
            this.txtDirectoryButton.Location = new System.Drawing.Point(246, 137);
            this.txtDirectoryButton.MaxLength = 28;
            this.txtDirectoryButton.Name = "txtDirectoryButton";
            this.txtDirectoryButton.Size = new System.Drawing.Size(223, 19);
            this.txtDirectoryButton.TabIndex = 3;
            this.txtDirectoryButton.TextChanged += new System.EventHandler(this.directoryTabTextBox_TextChanged);
            // 
            // txtDirectoryMessage2
            // 
            this.txtDirectoryMessage2.Location = new System.Drawing.Point(175, 40);
            this.txtDirectoryMessage2.MaxLength = 124;
            this.txtDirectoryMessage2.Name = "txtDirectoryMessage2";
            this.txtDirectoryMessage2.Size = new System.Drawing.Size(620, 19);
            this.txtDirectoryMessage2.TabIndex = 2;
            this.txtDirectoryMessage2.TextChanged += new System.EventHandler(this.directoryTabTextBox_TextChanged);
            // 
            // txtDirectoryMessage1
            // 
            this.txtDirectoryMessage1.Location = new System.Drawing.Point(175, 15);
            this.txtDirectoryMessage1.MaxLength = 128;
            this.txtDirectoryMessage1.Name = "txtDirectoryMessage1";
            this.txtDirectoryMessage1.Size = new System.Drawing.Size(620, 19);
            this.txtDirectoryMessage1.TabIndex = 1;
            this.txtDirectoryMessage1.TextChanged += new System.EventHandler(this.directoryTabTextBox_TextChanged);
            // 
            // pbxDirectory
            // 
            this.pbxDirectory.Image = global::SortManagerSetting.Properties.Resources._30_Panel_Background_Directry;
            this.pbxDirectory.Location = new System.Drawing.Point(6, 6);
            this.pbxDirectory.Name = "pbxDirectory";
            this.pbxDirectory.Size = new System.Drawing.Size(800, 480);
            this.pbxDirectory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxDirectory.TabIndex = 0;
            this.pbxDirectory.TabStop = false;
            // 
            // tpgUseButton
            // 
            this.tpgUseButton.Controls.Add(this.txtUseButtonButton);
            this.tpgUseButton.Controls.Add(this.txtUseButtonMessage2);
            this.tpgUseButton.Controls.Add(this.txtUseButtonMessage1);
            this.tpgUseButton.Controls.Add(this.pbxUseButton);
            this.tpgUseButton.Location = new System.Drawing.Point(4, 21);
            this.tpgUseButton.Name = "tpgUseButton";
            this.tpgUseButton.Padding = new System.Windows.Forms.Padding(3);
            this.tpgUseButton.Size = new System.Drawing.Size(812, 509);
            this.tpgUseButton.TabIndex = 1;
            this.tpgUseButton.Text = "UseButton";
            this.tpgUseButton.UseVisualStyleBackColor = true;
            // 
            // txtUseButtonButton
            // 
            this.txtUseButtonButton.Location = new System.Drawing.Point(387, 409);
            this.txtUseButtonButton.MaxLength = 16;
            this.txtUseButtonButton.Name = "txtUseButtonButton";
            this.txtUseButtonButton.Size = new System.Drawing.Size(110, 19);
            this.txtUseButtonButton.TabIndex = 5;
            this.txtUseButtonButton.TextChanged += new System.EventHandler(this.useButtonTabTextBox_TextChanged);
            // 
            // txtUseButtonMessage2
            // 
            this.txtUseButtonMessage2.Location = new System.Drawing.Point(175, 40);
            this.txtUseButtonMessage2.MaxLength = 124;
            this.txtUseButtonMessage2.Name = "txtUseButtonMessage2";
            this.txtUseButtonMessage2.Size = new System.Drawing.Size(620, 19);
            this.txtUseButtonMessage2.TabIndex = 4;
            this.txtUseButtonMessage2.TextChanged += new System.EventHandler(this.useButtonTabTextBox_TextChanged);
            // 
            // txtUseButtonMessage1
            // 
            this.txtUseButtonMessage1.Location = new System.Drawing.Point(175, 15);
            this.txtUseButtonMessage1.MaxLength = 128;
            this.txtUseButtonMessage1.Name = "txtUseButtonMessage1";
            this.txtUseButtonMessage1.Size = new System.Drawing.Size(620, 19);
            this.txtUseButtonMessage1.TabIndex = 3;
            this.txtUseButtonMessage1.TextChanged += new System.EventHandler(this.useButtonTabTextBox_TextChanged);
            // 
            // pbxUseButton
            // 
            this.pbxUseButton.Image = global::SortManagerSetting.Properties.Resources._31_Panel_Background_UseButton;
            this.pbxUseButton.Location = new System.Drawing.Point(6, 6);
            this.pbxUseButton.Name = "pbxUseButton";
            this.pbxUseButton.Size = new System.Drawing.Size(800, 480);
            this.pbxUseButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxUseButton.TabIndex = 0;
            this.pbxUseButton.TabStop = false;
            // 
            // tpgSortingRule1
            // 
            this.tpgSortingRule1.Controls.Add(this.txtSortingRule1Button6);
            this.tpgSortingRule1.Controls.Add(this.txtSortingRule1Button5);
            this.tpgSortingRule1.Controls.Add(this.txtSortingRule1Button4);
            this.tpgSortingRule1.Controls.Add(this.txtSortingRule1Button3);
            this.tpgSortingRule1.Controls.Add(this.txtSortingRule1Button2);
            this.tpgSortingRule1.Controls.Add(this.txtSortingRule1Button1);
            this.tpgSortingRule1.Controls.Add(this.txtSortingRule1Message);
            this.tpgSortingRule1.Controls.Add(this.pbxSortingRule1);
            this.tpgSortingRule1.Location = new System.Drawing.Point(4, 21);
            this.tpgSortingRule1.Name = "tpgSortingRule1";
            this.tpgSortingRule1.Size = new System.Drawing.Size(812, 509);
            this.tpgSortingRule1.TabIndex = 2;
            this.tpgSortingRule1.Text = "SortingRule1";
            this.tpgSortingRule1.UseVisualStyleBackColor = true;
            // 
            // txtSortingRule1Button6
            // 
            this.txtSortingRule1Button6.Location = new System.Drawing.Point(255, 364);
            this.txtSortingRule1Button6.MaxLength = 16;
            this.txtSortingRule1Button6.Name = "txtSortingRule1Button6";
            this.txtSortingRule1Button6.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule1Button6.TabIndex = 10;
            this.txtSortingRule1Button6.TextChanged += new System.EventHandler(this.sortingRule1TabTextBox_TextChanged);
            // 
            // txtSortingRule1Button5
            // 
            this.txtSortingRule1Button5.Location = new System.Drawing.Point(255, 316);
            this.txtSortingRule1Button5.MaxLength = 16;
            this.txtSortingRule1Button5.Name = "txtSortingRule1Button5";
            this.txtSortingRule1Button5.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule1Button5.TabIndex = 9;
            this.txtSortingRule1Button5.TextChanged += new System.EventHandler(this.sortingRule1TabTextBox_TextChanged);
            // 
            // txtSortingRule1Button4
            // 
            this.txtSortingRule1Button4.Location = new System.Drawing.Point(255, 268);
            this.txtSortingRule1Button4.MaxLength = 16;
            this.txtSortingRule1Button4.Name = "txtSortingRule1Button4";
            this.txtSortingRule1Button4.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule1Button4.TabIndex = 8;
            this.txtSortingRule1Button4.TextChanged += new System.EventHandler(this.sortingRule1TabTextBox_TextChanged);
            // 
            // txtSortingRule1Button3
            // 
            this.txtSortingRule1Button3.Location = new System.Drawing.Point(255, 219);
            this.txtSortingRule1Button3.MaxLength = 16;
            this.txtSortingRule1Button3.Name = "txtSortingRule1Button3";
            this.txtSortingRule1Button3.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule1Button3.TabIndex = 7;
            this.txtSortingRule1Button3.TextChanged += new System.EventHandler(this.sortingRule1TabTextBox_TextChanged);
            // 
            // txtSortingRule1Button2
            // 
            this.txtSortingRule1Button2.Location = new System.Drawing.Point(255, 172);
            this.txtSortingRule1Button2.MaxLength = 16;
            this.txtSortingRule1Button2.Name = "txtSortingRule1Button2";
            this.txtSortingRule1Button2.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule1Button2.TabIndex = 6;
            this.txtSortingRule1Button2.TextChanged += new System.EventHandler(this.sortingRule1TabTextBox_TextChanged);
            // 
            // txtSortingRule1Button1
            // 
            this.txtSortingRule1Button1.Location = new System.Drawing.Point(255, 124);
            this.txtSortingRule1Button1.MaxLength = 16;
            this.txtSortingRule1Button1.Name = "txtSortingRule1Button1";
            this.txtSortingRule1Button1.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule1Button1.TabIndex = 5;
            this.txtSortingRule1Button1.TextChanged += new System.EventHandler(this.sortingRule1TabTextBox_TextChanged);
            // 
            // txtSortingRule1Message
            // 
            this.txtSortingRule1Message.Location = new System.Drawing.Point(175, 15);
            this.txtSortingRule1Message.MaxLength = 128;
            this.txtSortingRule1Message.Name = "txtSortingRule1Message";
            this.txtSortingRule1Message.Size = new System.Drawing.Size(620, 19);
            this.txtSortingRule1Message.TabIndex = 4;
            this.txtSortingRule1Message.TextChanged += new System.EventHandler(this.sortingRule1TabTextBox_TextChanged);
            // 
            // pbxSortingRule1
            // 
            this.pbxSortingRule1.Image = global::SortManagerSetting.Properties.Resources._32_Panel_Background_SortingRule1;
            this.pbxSortingRule1.Location = new System.Drawing.Point(6, 6);
            this.pbxSortingRule1.Name = "pbxSortingRule1";
            this.pbxSortingRule1.Size = new System.Drawing.Size(800, 480);
            this.pbxSortingRule1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxSortingRule1.TabIndex = 0;
            this.pbxSortingRule1.TabStop = false;
            // 
            // tpgSortingRule2
            // 
            this.tpgSortingRule2.Controls.Add(this.txtSortingRule2Button6);
            this.tpgSortingRule2.Controls.Add(this.txtSortingRule2Button5);
            this.tpgSortingRule2.Controls.Add(this.txtSortingRule2Button4);
            this.tpgSortingRule2.Controls.Add(this.txtSortingRule2Button3);
            this.tpgSortingRule2.Controls.Add(this.txtSortingRule2Button2);
            this.tpgSortingRule2.Controls.Add(this.txtSortingRule2Button1);
            this.tpgSortingRule2.Controls.Add(this.txtSortingRule2Message);
            this.tpgSortingRule2.Controls.Add(this.pbxSortingRule2);
            this.tpgSortingRule2.Location = new System.Drawing.Point(4, 21);
            this.tpgSortingRule2.Name = "tpgSortingRule2";
            this.tpgSortingRule2.Size = new System.Drawing.Size(812, 509);
            this.tpgSortingRule2.TabIndex = 3;
            this.tpgSortingRule2.Text = "SortingRule2";
            this.tpgSortingRule2.UseVisualStyleBackColor = true;
            // 
            // txtSortingRule2Button6
            // 
            this.txtSortingRule2Button6.Location = new System.Drawing.Point(255, 364);
            this.txtSortingRule2Button6.MaxLength = 16;
            this.txtSortingRule2Button6.Name = "txtSortingRule2Button6";
            this.txtSortingRule2Button6.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule2Button6.TabIndex = 16;
            this.txtSortingRule2Button6.TextChanged += new System.EventHandler(this.sortingRule2TabTextBox_TextChanged);
            // 
            // txtSortingRule2Button5
            // 
            this.txtSortingRule2Button5.Location = new System.Drawing.Point(255, 316);
            this.txtSortingRule2Button5.MaxLength = 16;
            this.txtSortingRule2Button5.Name = "txtSortingRule2Button5";
            this.txtSortingRule2Button5.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule2Button5.TabIndex = 15;
            this.txtSortingRule2Button5.TextChanged += new System.EventHandler(this.sortingRule2TabTextBox_TextChanged);
            // 
            // txtSortingRule2Button4
            // 
            this.txtSortingRule2Button4.Location = new System.Drawing.Point(255, 268);
            this.txtSortingRule2Button4.MaxLength = 16;
            this.txtSortingRule2Button4.Name = "txtSortingRule2Button4";
            this.txtSortingRule2Button4.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule2Button4.TabIndex = 14;
            this.txtSortingRule2Button4.TextChanged += new System.EventHandler(this.sortingRule2TabTextBox_TextChanged);
            // 
            // txtSortingRule2Button3
            // 
            this.txtSortingRule2Button3.Location = new System.Drawing.Point(255, 219);
            this.txtSortingRule2Button3.MaxLength = 16;
            this.txtSortingRule2Button3.Name = "txtSortingRule2Button3";
            this.txtSortingRule2Button3.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule2Button3.TabIndex = 13;
            this.txtSortingRule2Button3.TextChanged += new System.EventHandler(this.sortingRule2TabTextBox_TextChanged);
            // 
            // txtSortingRule2Button2
            // 
            this.txtSortingRule2Button2.Location = new System.Drawing.Point(255, 172);
            this.txtSortingRule2Button2.MaxLength = 16;
            this.txtSortingRule2Button2.Name = "txtSortingRule2Button2";
            this.txtSortingRule2Button2.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule2Button2.TabIndex = 12;
            this.txtSortingRule2Button2.TextChanged += new System.EventHandler(this.sortingRule2TabTextBox_TextChanged);
            // 
            // txtSortingRule2Button1
            // 
            this.txtSortingRule2Button1.Location = new System.Drawing.Point(255, 124);
            this.txtSortingRule2Button1.MaxLength = 16;
            this.txtSortingRule2Button1.Name = "txtSortingRule2Button1";
            this.txtSortingRule2Button1.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule2Button1.TabIndex = 11;
            this.txtSortingRule2Button1.TextChanged += new System.EventHandler(this.sortingRule2TabTextBox_TextChanged);
            // 
            // txtSortingRule2Message
            // 
            this.txtSortingRule2Message.Location = new System.Drawing.Point(175, 15);
            this.txtSortingRule2Message.MaxLength = 128;
            this.txtSortingRule2Message.Name = "txtSortingRule2Message";
            this.txtSortingRule2Message.Size = new System.Drawing.Size(620, 19);
            this.txtSortingRule2Message.TabIndex = 5;
            this.txtSortingRule2Message.TextChanged += new System.EventHandler(this.sortingRule2TabTextBox_TextChanged);
            // 
            // pbxSortingRule2
            // 
            this.pbxSortingRule2.Image = global::SortManagerSetting.Properties.Resources._33_Panel_Background_SortingRule2;
            this.pbxSortingRule2.Location = new System.Drawing.Point(6, 6);
            this.pbxSortingRule2.Name = "pbxSortingRule2";
            this.pbxSortingRule2.Size = new System.Drawing.Size(800, 480);
            this.pbxSortingRule2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxSortingRule2.TabIndex = 0;
            this.pbxSortingRule2.TabStop = false;
            // 
            // tpgSortingRule3
            // 
            this.tpgSortingRule3.Controls.Add(this.txtSortingRule3Button2);
            this.tpgSortingRule3.Controls.Add(this.txtSortingRule3Button1);
            this.tpgSortingRule3.Controls.Add(this.txtSortingRule3Message);
            this.tpgSortingRule3.Controls.Add(this.pbxSortingRule3);
            this.tpgSortingRule3.Location = new System.Drawing.Point(4, 21);
            this.tpgSortingRule3.Name = "tpgSortingRule3";
            this.tpgSortingRule3.Size = new System.Drawing.Size(812, 509);
            this.tpgSortingRule3.TabIndex = 4;
            this.tpgSortingRule3.Text = "SortingRule3";
            this.tpgSortingRule3.UseVisualStyleBackColor = true;
            // 
            // txtSortingRule3Button2
            // 
            this.txtSortingRule3Button2.Location = new System.Drawing.Point(255, 172);
            this.txtSortingRule3Button2.MaxLength = 16;
            this.txtSortingRule3Button2.Name = "txtSortingRule3Button2";
            this.txtSortingRule3Button2.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule3Button2.TabIndex = 14;
            this.txtSortingRule3Button2.TextChanged += new System.EventHandler(this.sortingRule3TabTextBox_TextChanged);
            // 
            // txtSortingRule3Button1
            // 
            this.txtSortingRule3Button1.Location = new System.Drawing.Point(255, 124);
            this.txtSortingRule3Button1.MaxLength = 16;
            this.txtSortingRule3Button1.Name = "txtSortingRule3Button1";
            this.txtSortingRule3Button1.Size = new System.Drawing.Size(124, 19);
            this.txtSortingRule3Button1.TabIndex = 13;
            this.txtSortingRule3Button1.TextChanged += new System.EventHandler(this.sortingRule3TabTextBox_TextChanged);
            // 
            // txtSortingRule3Message
            // 
            this.txtSortingRule3Message.Location = new System.Drawing.Point(175, 15);
            this.txtSortingRule3Message.MaxLength = 128;
            this.txtSortingRule3Message.Name = "txtSortingRule3Message";
            this.txtSortingRule3Message.Size = new System.Drawing.Size(620, 19);
            this.txtSortingRule3Message.TabIndex = 6;
            this.txtSortingRule3Message.TextChanged += new System.EventHandler(this.sortingRule3TabTextBox_TextChanged);
            // 
            // pbxSortingRule3
            // 
            this.pbxSortingRule3.Image = global::SortManagerSetting.Properties.Resources._34_Panel_Background_SortingRule3;
            this.pbxSortingRule3.Location = new System.Drawing.Point(6, 6);
            this.pbxSortingRule3.Name = "pbxSortingRule3";
            this.pbxSortingRule3.Size = new System.Drawing.Size(800, 480);
            this.pbxSortingRule3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxSortingRule3.TabIndex = 0;
            this.pbxSortingRule3.TabStop = false;
            // 
            // tpgFileRenameItem
            // 
            this.tpgFileRenameItem.Controls.Add(this.txtFileRenameItemButton7);
            this.tpgFileRenameItem.Controls.Add(this.txtFileRenameItemButton6);
            this.tpgFileRenameItem.Controls.Add(this.txtFileRenameItemButton5);
            this.tpgFileRenameItem.Controls.Add(this.txtFileRenameItemButton4);
            this.tpgFileRenameItem.Controls.Add(this.txtFileRenameItemButton3);
            this.tpgFileRenameItem.Controls.Add(this.txtFileRenameItemButton2);
            this.tpgFileRenameItem.Controls.Add(this.txtFileRenameItemButton1);
            this.tpgFileRenameItem.Controls.Add(this.txtFileRenameItemMessage);
            this.tpgFileRenameItem.Controls.Add(this.pbxFileRenameItem);
            this.tpgFileRenameItem.Location = new System.Drawing.Point(4, 21);
            this.tpgFileRenameItem.Name = "tpgFileRenameItem";
            this.tpgFileRenameItem.Size = new System.Drawing.Size(812, 509);
            this.tpgFileRenameItem.TabIndex = 5;
            this.tpgFileRenameItem.Text = "FileRenameItem";
            this.tpgFileRenameItem.UseVisualStyleBackColor = true;
            // 
            // txtFileRenameItemButton7
            // 
            this.txtFileRenameItemButton7.Location = new System.Drawing.Point(202, 361);
            this.txtFileRenameItemButton7.MaxLength = 28;
            this.txtFileRenameItemButton7.Name = "txtFileRenameItemButton7";
            this.txtFileRenameItemButton7.Size = new System.Drawing.Size(472, 19);
            this.txtFileRenameItemButton7.TabIndex = 14;
            this.txtFileRenameItemButton7.TextChanged += new System.EventHandler(this.fileRenameItemTabTextBox_TextChanged);
            // 
            // txtFileRenameItemButton6
            // 
            this.txtFileRenameItemButton6.Location = new System.Drawing.Point(202, 321);
            this.txtFileRenameItemButton6.MaxLength = 28;
            this.txtFileRenameItemButton6.Name = "txtFileRenameItemButton6";
            this.txtFileRenameItemButton6.Size = new System.Drawing.Size(472, 19);
            this.txtFileRenameItemButton6.TabIndex = 13;
            this.txtFileRenameItemButton6.TextChanged += new System.EventHandler(this.fileRenameItemTabTextBox_TextChanged);
            // 
            // txtFileRenameItemButton5
            // 
            this.txtFileRenameItemButton5.Location = new System.Drawing.Point(202, 282);
            this.txtFileRenameItemButton5.MaxLength = 28;
            this.txtFileRenameItemButton5.Name = "txtFileRenameItemButton5";
            this.txtFileRenameItemButton5.Size = new System.Drawing.Size(472, 19);
            this.txtFileRenameItemButton5.TabIndex = 12;
            this.txtFileRenameItemButton5.TextChanged += new System.EventHandler(this.fileRenameItemTabTextBox_TextChanged);
            // 
            // txtFileRenameItemButton4
            // 
            this.txtFileRenameItemButton4.Location = new System.Drawing.Point(202, 241);
            this.txtFileRenameItemButton4.MaxLength = 28;
            this.txtFileRenameItemButton4.Name = "txtFileRenameItemButton4";
            this.txtFileRenameItemButton4.Size = new System.Drawing.Size(472, 19);
            this.txtFileRenameItemButton4.TabIndex = 11;
            this.txtFileRenameItemButton4.TextChanged += new System.EventHandler(this.fileRenameItemTabTextBox_TextChanged);
            // 
            // txtFileRenameItemButton3
            // 
            this.txtFileRenameItemButton3.Location = new System.Drawing.Point(202, 201);
            this.txtFileRenameItemButton3.MaxLength = 28;
            this.txtFileRenameItemButton3.Name = "txtFileRenameItemButton3";
            this.txtFileRenameItemButton3.Size = new System.Drawing.Size(472, 19);
            this.txtFileRenameItemButton3.TabIndex = 10;
            this.txtFileRenameItemButton3.TextChanged += new System.EventHandler(this.fileRenameItemTabTextBox_TextChanged);
            // 
            // txtFileRenameItemButton2
            // 
            this.txtFileRenameItemButton2.Location = new System.Drawing.Point(202, 162);
            this.txtFileRenameItemButton2.MaxLength = 28;
            this.txtFileRenameItemButton2.Name = "txtFileRenameItemButton2";
            this.txtFileRenameItemButton2.Size = new System.Drawing.Size(472, 19);
            this.txtFileRenameItemButton2.TabIndex = 9;
            this.txtFileRenameItemButton2.TextChanged += new System.EventHandler(this.fileRenameItemTabTextBox_TextChanged);
            // 
            // txtFileRenameItemButton1
            // 
            this.txtFileRenameItemButton1.Location = new System.Drawing.Point(202, 121);
            this.txtFileRenameItemButton1.MaxLength = 28;
            this.txtFileRenameItemButton1.Name = "txtFileRenameItemButton1";
            this.txtFileRenameItemButton1.Size = new System.Drawing.Size(472, 19);
            this.txtFileRenameItemButton1.TabIndex = 8;
            this.txtFileRenameItemButton1.TextChanged += new System.EventHandler(this.fileRenameItemTabTextBox_TextChanged);
            // 
            // txtFileRenameItemMessage
            // 
            this.txtFileRenameItemMessage.Location = new System.Drawing.Point(175, 15);
            this.txtFileRenameItemMessage.MaxLength = 128;
            this.txtFileRenameItemMessage.Name = "txtFileRenameItemMessage";
            this.txtFileRenameItemMessage.Size = new System.Drawing.Size(620, 19);
            this.txtFileRenameItemMessage.TabIndex = 7;
            this.txtFileRenameItemMessage.TextChanged += new System.EventHandler(this.fileRenameItemTabTextBox_TextChanged);
            // 
            // pbxFileRenameItem
            // 
            this.pbxFileRenameItem.Image = global::SortManagerSetting.Properties.Resources._35_Panel_Background_FileRenameItem;
            this.pbxFileRenameItem.Location = new System.Drawing.Point(6, 6);
            this.pbxFileRenameItem.Name = "pbxFileRenameItem";
            this.pbxFileRenameItem.Size = new System.Drawing.Size(800, 480);
            this.pbxFileRenameItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxFileRenameItem.TabIndex = 0;
            this.pbxFileRenameItem.TabStop = false;
            // 
            // tpgFolderRenameItem
            // 
            this.tpgFolderRenameItem.Controls.Add(this.txtFolderRenameItemButton5);
            this.tpgFolderRenameItem.Controls.Add(this.txtFolderRenameItemButton4);
            this.tpgFolderRenameItem.Controls.Add(this.txtFolderRenameItemButton3);
            this.tpgFolderRenameItem.Controls.Add(this.txtFolderRenameItemButton2);
            this.tpgFolderRenameItem.Controls.Add(this.txtFolderRenameItemButton1);
            this.tpgFolderRenameItem.Controls.Add(this.txtFolderRenameItemMessage);
            this.tpgFolderRenameItem.Controls.Add(this.pbxFolderRenameItem);
            this.tpgFolderRenameItem.Location = new System.Drawing.Point(4, 21);
            this.tpgFolderRenameItem.Name = "tpgFolderRenameItem";
            this.tpgFolderRenameItem.Size = new System.Drawing.Size(812, 509);
            this.tpgFolderRenameItem.TabIndex = 6;
            this.tpgFolderRenameItem.Text = "FolderRenameItem";
            this.tpgFolderRenameItem.UseVisualStyleBackColor = true;
            // 
            // txtFolderRenameItemButton5
            // 
            this.txtFolderRenameItemButton5.Location = new System.Drawing.Point(201, 282);
            this.txtFolderRenameItemButton5.MaxLength = 28;
            this.txtFolderRenameItemButton5.Name = "txtFolderRenameItemButton5";
            this.txtFolderRenameItemButton5.Size = new System.Drawing.Size(472, 19);
            this.txtFolderRenameItemButton5.TabIndex = 17;
            this.txtFolderRenameItemButton5.TextChanged += new System.EventHandler(this.folderRenameItemTabTextBox_TextChanged);
            // 
            // txtFolderRenameItemButton4
            // 
            this.txtFolderRenameItemButton4.Location = new System.Drawing.Point(201, 241);
            this.txtFolderRenameItemButton4.MaxLength = 28;
            this.txtFolderRenameItemButton4.Name = "txtFolderRenameItemButton4";
            this.txtFolderRenameItemButton4.Size = new System.Drawing.Size(472, 19);
            this.txtFolderRenameItemButton4.TabIndex = 16;
            this.txtFolderRenameItemButton4.TextChanged += new System.EventHandler(this.folderRenameItemTabTextBox_TextChanged);
            // 
            // txtFolderRenameItemButton3
            // 
            this.txtFolderRenameItemButton3.Location = new System.Drawing.Point(201, 201);
            this.txtFolderRenameItemButton3.MaxLength = 28;
            this.txtFolderRenameItemButton3.Name = "txtFolderRenameItemButton3";
            this.txtFolderRenameItemButton3.Size = new System.Drawing.Size(472, 19);
            this.txtFolderRenameItemButton3.TabIndex = 15;
            this.txtFolderRenameItemButton3.TextChanged += new System.EventHandler(this.folderRenameItemTabTextBox_TextChanged);
            // 
            // txtFolderRenameItemButton2
            // 
            this.txtFolderRenameItemButton2.Location = new System.Drawing.Point(201, 162);
            this.txtFolderRenameItemButton2.MaxLength = 28;
            this.txtFolderRenameItemButton2.Name = "txtFolderRenameItemButton2";
            this.txtFolderRenameItemButton2.Size = new System.Drawing.Size(472, 19);
            this.txtFolderRenameItemButton2.TabIndex = 14;
            this.txtFolderRenameItemButton2.TextChanged += new System.EventHandler(this.folderRenameItemTabTextBox_TextChanged);
            // 
            // txtFolderRenameItemButton1
            // 
            this.txtFolderRenameItemButton1.Location = new System.Drawing.Point(201, 121);
            this.txtFolderRenameItemButton1.MaxLength = 28;
            this.txtFolderRenameItemButton1.Name = "txtFolderRenameItemButton1";
            this.txtFolderRenameItemButton1.Size = new System.Drawing.Size(472, 19);
            this.txtFolderRenameItemButton1.TabIndex = 13;
            this.txtFolderRenameItemButton1.TextChanged += new System.EventHandler(this.folderRenameItemTabTextBox_TextChanged);
            // 
            // txtFolderRenameItemMessage
            // 
            this.txtFolderRenameItemMessage.Location = new System.Drawing.Point(175, 15);
            this.txtFolderRenameItemMessage.MaxLength = 128;
            this.txtFolderRenameItemMessage.Name = "txtFolderRenameItemMessage";
            this.txtFolderRenameItemMessage.Size = new System.Drawing.Size(620, 19);
            this.txtFolderRenameItemMessage.TabIndex = 8;
            this.txtFolderRenameItemMessage.TextChanged += new System.EventHandler(this.folderRenameItemTabTextBox_TextChanged);
            // 
            // pbxFolderRenameItem
            // 
            this.pbxFolderRenameItem.Image = global::SortManagerSetting.Properties.Resources._36_Panel_Background_FolderRenameItem;
            this.pbxFolderRenameItem.Location = new System.Drawing.Point(6, 6);
            this.pbxFolderRenameItem.Name = "pbxFolderRenameItem";
            this.pbxFolderRenameItem.Size = new System.Drawing.Size(800, 480);
            this.pbxFolderRenameItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxFolderRenameItem.TabIndex = 0;
            this.pbxFolderRenameItem.TabStop = false;
            // 
            // tpgFileString
            // 
            this.tpgFileString.Controls.Add(this.txtFileStringMessage);
            this.tpgFileString.Controls.Add(this.pbxFileString);
            this.tpgFileString.Location = new System.Drawing.Point(4, 21);
            this.tpgFileString.Name = "tpgFileString";
            this.tpgFileString.Size = new System.Drawing.Size(812, 509);
            this.tpgFileString.TabIndex = 7;
            this.tpgFileString.Text = "FileString";
            this.tpgFileString.UseVisualStyleBackColor = true;
            // 
            // txtFileStringMessage
            // 
            this.txtFileStringMessage.Location = new System.Drawing.Point(175, 15);
            this.txtFileStringMessage.MaxLength = 128;
            this.txtFileStringMessage.Name = "txtFileStringMessage";
            this.txtFileStringMessage.Size = new System.Drawing.Size(620, 19);
            this.txtFileStringMessage.TabIndex = 9;
            this.txtFileStringMessage.TextChanged += new System.EventHandler(this.fileStringTabTextBox_TextChanged);
            // 
            // pbxFileString
            // 
            this.pbxFileString.Image = global::SortManagerSetting.Properties.Resources._37_Panel_Background_FileString;
            this.pbxFileString.Location = new System.Drawing.Point(6, 6);
            this.pbxFileString.Name = "pbxFileString";
            this.pbxFileString.Size = new System.Drawing.Size(800, 480);
            this.pbxFileString.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxFileString.TabIndex = 0;
            this.pbxFileString.TabStop = false;
            // 
            // tpgFolderString
            // 
            this.tpgFolderString.Controls.Add(this.txtFolderStringMessage);
            this.tpgFolderString.Controls.Add(this.pbxFolderString);
            this.tpgFolderString.Location = new System.Drawing.Point(4, 21);
            this.tpgFolderString.Name = "tpgFolderString";
            this.tpgFolderString.Size = new System.Drawing.Size(812, 509);
            this.tpgFolderString.TabIndex = 8;
            this.tpgFolderString.Text = "FolderString";
            this.tpgFolderString.UseVisualStyleBackColor = true;
            // 
            // txtFolderStringMessage
            // 
            this.txtFolderStringMessage.Location = new System.Drawing.Point(175, 15);
            this.txtFolderStringMessage.MaxLength = 128;
            this.txtFolderStringMessage.Name = "txtFolderStringMessage";
            this.txtFolderStringMessage.Size = new System.Drawing.Size(620, 19);
            this.txtFolderStringMessage.TabIndex = 9;
            this.txtFolderStringMessage.TextChanged += new System.EventHandler(this.folderStringTabTextBox_TextChanged);
            // 
            // pbxFolderString
            // 
            this.pbxFolderString.Image = global::SortManagerSetting.Properties.Resources._38_Panel_Background_FolderString;
            this.pbxFolderString.Location = new System.Drawing.Point(6, 6);
            this.pbxFolderString.Name = "pbxFolderString";
            this.pbxFolderString.Size = new System.Drawing.Size(800, 480);
            this.pbxFolderString.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxFolderString.TabIndex = 0;
            this.pbxFolderString.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(756, 552);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(675, 552);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmPanelString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 587);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPanelString";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPanelString";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPanelString_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tpgDirectory.ResumeLayout(false);
            this.tpgDirectory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDirectory)).EndInit();
            this.tpgUseButton.ResumeLayout(false);
            this.tpgUseButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxUseButton)).EndInit();
            this.tpgSortingRule1.ResumeLayout(false);
            this.tpgSortingRule1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSortingRule1)).EndInit();
            this.tpgSortingRule2.ResumeLayout(false);
            this.tpgSortingRule2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSortingRule2)).EndInit();
            this.tpgSortingRule3.ResumeLayout(false);
            this.tpgSortingRule3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSortingRule3)).EndInit();
            this.tpgFileRenameItem.ResumeLayout(false);
            this.tpgFileRenameItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFileRenameItem)).EndInit();
            this.tpgFolderRenameItem.ResumeLayout(false);
            this.tpgFolderRenameItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFolderRenameItem)).EndInit();
            this.tpgFileString.ResumeLayout(false);
            this.tpgFileString.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFileString)).EndInit();
            this.tpgFolderString.ResumeLayout(false);
            this.tpgFolderString.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFolderString)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpgDirectory;
        private System.Windows.Forms.TabPage tpgUseButton;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.PictureBox pbxDirectory;
        private System.Windows.Forms.PictureBox pbxUseButton;
        private System.Windows.Forms.TabPage tpgSortingRule1;
        private System.Windows.Forms.PictureBox pbxSortingRule1;
        private System.Windows.Forms.TabPage tpgSortingRule2;
        private System.Windows.Forms.PictureBox pbxSortingRule2;
        private System.Windows.Forms.TabPage tpgSortingRule3;
        private System.Windows.Forms.PictureBox pbxSortingRule3;
        private System.Windows.Forms.TabPage tpgFileRenameItem;
        private System.Windows.Forms.PictureBox pbxFileRenameItem;
        private System.Windows.Forms.TabPage tpgFolderRenameItem;
        private System.Windows.Forms.PictureBox pbxFolderRenameItem;
        private System.Windows.Forms.TabPage tpgFileString;
        private System.Windows.Forms.PictureBox pbxFileString;
        private System.Windows.Forms.TabPage tpgFolderString;
        private System.Windows.Forms.PictureBox pbxFolderString;
        private System.Windows.Forms.TextBox txtDirectoryMessage1;
        private System.Windows.Forms.TextBox txtDirectoryMessage2;
        private System.Windows.Forms.TextBox txtDirectoryButton;
        private System.Windows.Forms.TextBox txtUseButtonButton;
        private System.Windows.Forms.TextBox txtUseButtonMessage2;
        private System.Windows.Forms.TextBox txtUseButtonMessage1;
        private System.Windows.Forms.TextBox txtSortingRule1Button1;
        private System.Windows.Forms.TextBox txtSortingRule1Message;
        private System.Windows.Forms.TextBox txtSortingRule1Button6;
        private System.Windows.Forms.TextBox txtSortingRule1Button5;
        private System.Windows.Forms.TextBox txtSortingRule1Button4;
        private System.Windows.Forms.TextBox txtSortingRule1Button3;
        private System.Windows.Forms.TextBox txtSortingRule1Button2;
        private System.Windows.Forms.TextBox txtSortingRule2Button6;
        private System.Windows.Forms.TextBox txtSortingRule2Button5;
        private System.Windows.Forms.TextBox txtSortingRule2Button4;
        private System.Windows.Forms.TextBox txtSortingRule2Button3;
        private System.Windows.Forms.TextBox txtSortingRule2Button2;
        private System.Windows.Forms.TextBox txtSortingRule2Button1;
        private System.Windows.Forms.TextBox txtSortingRule2Message;
        private System.Windows.Forms.TextBox txtSortingRule3Button2;
        private System.Windows.Forms.TextBox txtSortingRule3Button1;
        private System.Windows.Forms.TextBox txtSortingRule3Message;
        private System.Windows.Forms.TextBox txtFileRenameItemButton1;
        private System.Windows.Forms.TextBox txtFileRenameItemMessage;
        private System.Windows.Forms.TextBox txtFileRenameItemButton7;
        private System.Windows.Forms.TextBox txtFileRenameItemButton6;
        private System.Windows.Forms.TextBox txtFileRenameItemButton5;
        private System.Windows.Forms.TextBox txtFileRenameItemButton4;
        private System.Windows.Forms.TextBox txtFileRenameItemButton3;
        private System.Windows.Forms.TextBox txtFileRenameItemButton2;
        private System.Windows.Forms.TextBox txtFolderRenameItemButton5;
        private System.Windows.Forms.TextBox txtFolderRenameItemButton4;
        private System.Windows.Forms.TextBox txtFolderRenameItemButton3;
        private System.Windows.Forms.TextBox txtFolderRenameItemButton2;
        private System.Windows.Forms.TextBox txtFolderRenameItemButton1;
        private System.Windows.Forms.TextBox txtFolderRenameItemMessage;
        private System.Windows.Forms.TextBox txtFileStringMessage;
        private System.Windows.Forms.TextBox txtFolderStringMessage;
    }
}
