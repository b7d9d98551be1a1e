/*
 * Lets the user enter a folder path, either typed or chosen through a folder browser, plus a user
 * name and password for a network folder, then validates the path or tests the connection.
 * IsFolderPathError runs its checks in a fixed order and stops at the first failure. The order is:
 * empty text, then UNC format or an absolute local path on a ready and configurable drive, then
 * valid characters, and last that the path is not the registered root folder. Each message id it
 * reports depends on the display type, so SetDisplayType should be called before validating.
 * InitStrings fills the captions from resources, and the connection test validates the path
 * through CheckError before passing the three texts on.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Message;

using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;

#endregion

namespace SortManagerSetting.UserControls.Custom
{
    /// <summary>
    /// Functions to set the destination are defined.
    /// </summary>
    public class UserControlTargetFolder : UserControl
    {
        #region Definition of field

        /// <summary>
        /// The resource manager and message source are static, read from the singleton when the
        /// class is first used and shared by every instance.
        /// </summary>
        static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// Decides which message ids IsFolderPathError reports; it holds the enum's default value
        /// until SetDisplayType is called.
        /// </summary>
        EnumTargetFolderDisplayType displayType;

        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFolderPath;
        private System.Windows.Forms.GroupBox grbNetworkFolderUserSetting;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        /// <summary>
        /// The text boxes and buttons are public, so a containing form can read and set them
        /// directly.
        /// </summary>
        public System.Windows.Forms.TextBox txtFolderPath;
        public System.Windows.Forms.TextBox txtUserName;
        public System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        public System.Windows.Forms.Button btnBrowser;
        public System.Windows.Forms.Button btnConnectionTest;

        #endregion

        #region Constructor

        public UserControlTargetFolder()
        {
            InitializeComponent();
        }
        #endregion

        #region 画面初期化処理

        /// <summary>
        /// Properties are set to resource file.
        /// </summary>
        public void InitStrings()
        {
            // The keys are fixed resource ids; the designer captions set in InitializeComponent
            // remain until this method is called.
            this.grbNetworkFolderUserSetting.Text = rm.GetString("STR114_GRB_1");
            this.lblFolderPath.Text = rm.GetString("STR114_LBL_1");
            this.lblUserName.Text = rm.GetString("STR114_LBL_2");
            this.lblPassword.Text = rm.GetString("STR114_LBL_3");
            this.lblInformation.Text = rm.GetString("STR114_LBL_4");
            this.btnBrowser.Text = rm.GetString("STR114_BTN_1");
            this.btnConnectionTest.Text = rm.GetString("STR114_BTN_2");

        }

        #endregion

        #region Public Method
        /// <summary>
        /// Property to which the destination is displayed is set.
        /// </summary>
        /// <param name="displayType">Display property to which the destination is changed to......[Folder type is not specified]</param>
        public void SetDisplayType(EnumTargetFolderDisplayType displayType)
        {
            // Only stored here; it takes effect at the next IsFolderPathError call.
            this.displayType = displayType;
        }

        /// <summary>
        /// Specification of the folder is confirmed.
        /// </summary>
        /// <returns>Check result (true: error exists, false: error does not exist)</returns>
        public bool IsFolderPathError()
        {
            new APMessage();

            // Text made only of whitespace counts as empty, but the later checks use the untrimmed
            // text.
            if (string.IsNullOrEmpty(this.txtFolderPath.Text.Trim()))
            {
                // When the folder is not specified
                if (this.displayType == EnumTargetFolderDisplayType.EnumerateOne)
                {
                    MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_11, MessageConstant.INDEX_E001);
                }
                else if (this.displayType == EnumTargetFolderDisplayType.TargetFolder)
                {
                    MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_47, MessageConstant.INDEX_E001);
                }
                else if (this.displayType == EnumTargetFolderDisplayType.Destination)
                {
                    MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_66, MessageConstant.INDEX_E001);
                }
                return true;
            }
            // A leading double backslash selects the UNC format check; any other text must pass as
            // an absolute local path.
            if (this.txtFolderPath.Text.StartsWith(@"\\"))
            {
                // If a network path was input
                if (!StringUtil.IsNetworkFolderPath(this.txtFolderPath.Text))
                {
                    // When the path format is invalid
                    if (this.displayType == EnumTargetFolderDisplayType.EnumerateOne)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_11, MessageConstant.INDEX_E005);
                    }
                    else if (this.displayType == EnumTargetFolderDisplayType.TargetFolder)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_47, MessageConstant.INDEX_E010);
                    }
                    else if (this.displayType == EnumTargetFolderDisplayType.Destination)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_66, MessageConstant.INDEX_E008);
                    }
                    return true;
                }
            }
            else
            {
                // Other than the network path is input.
                if (!StringUtil.IsAbsolutePath(this.txtFolderPath.Text))
                {
                    // Path is not an absolute path.
                    if (this.displayType == EnumTargetFolderDisplayType.EnumerateOne)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_11, MessageConstant.INDEX_E002);
                    }
                    else if (this.displayType == EnumTargetFolderDisplayType.TargetFolder)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_47, MessageConstant.INDEX_E002);
                    }
                    else if (this.displayType == EnumTargetFolderDisplayType.Destination)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_66, MessageConstant.INDEX_E002);
                    }
                    return true;
                }
                // The Drive class is done to be instantiated.
                System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(this.txtFolderPath.Text);
                // Drive that is specified is not in the recognizable state.
                if (!StringUtil.IsReadyDrive(driveInfo))
                {
                    if (this.displayType == EnumTargetFolderDisplayType.EnumerateOne)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_11,
                            MessageConstant.INDEX_E006);
                    }
                    else if (this.displayType == EnumTargetFolderDisplayType.TargetFolder)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_47,
                            MessageConstant.INDEX_E008);
                    }
                    else if (this.displayType == EnumTargetFolderDisplayType.Destination)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_66,
                            MessageConstant.INDEX_E011);
                    }
                    return true;
                }
                // A drive that is specified cannot be configured.
                if (!StringUtil.IsConfigurableDrive(driveInfo))
                {
                    if (this.displayType == EnumTargetFolderDisplayType.EnumerateOne)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_11,
                            MessageConstant.INDEX_E007);
                    }
                    else if (this.displayType == EnumTargetFolderDisplayType.TargetFolder)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_47,
                            MessageConstant.INDEX_E009);
                    }
                    else if (this.displayType == EnumTargetFolderDisplayType.Destination)
                    {
                        MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_66,
                            MessageConstant.INDEX_E012);
                    }
                    return true;
                }
            }
            // Path character string of the folder is an illegal character strings.
            if (!StringUtil.IsValidPathName(this.txtFolderPath.Text))
            {
                MessageUtil.outErrMsg(this.txtFolderPath, MessageConstant.STRING_ID_99, MessageConstant.INDEX_E001);
                return true;
            }
            // In the case of the file sequence
            if (this.displayType == EnumTargetFolderDisplayType.TargetFolder ||
                this.displayType == EnumTargetFolderDisplayType.Destination)
            {
                // Root folder that modularized is acquired
                string rootFolder = new DRADEVIO.CommonControl.Access.RegCommon().GetRootFolder();
                // An empty root folder setting skips this comparison.
                if (!(string.IsNullOrEmpty(rootFolder)))
                {
                    // Path of root folder and a path of folder that is specified is same.
                    if (string.Compare(StringUtil.GetFixedPathStringFormat(this.txtFolderPath.Text),
                                       StringUtil.GetFixedPathStringFormat(rootFolder),
                                       true) == ConstDefinitions.RESULT_STRING_COMPARE_EQUIVALENT)
                    {
                        if (this.displayType == EnumTargetFolderDisplayType.TargetFolder)
                        {
                            MessageControl.OutPutMessage(msg.GetMessage(MessageConstant.STRING_ID_47, MessageConstant.INDEX_E005));
                        }
                        if (this.displayType == EnumTargetFolderDisplayType.Destination)
                        {
                            MessageControl.OutPutMessage(msg.GetMessage(MessageConstant.STRING_ID_66, MessageConstant.INDEX_E009));
                        }
                        // In this branch focus and the error back color are set explicitly after
                        // the message is shown.
                        this.txtFolderPath.Focus();
                        this.txtFolderPath.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                }
            }

            // Reached only when every check that applies to the path has passed.
            return false;

        }

        #endregion

        #region 画面のイベント
        
        /// <summary>
        /// Event of the [Folder selection], [EventArgs] button to occur while pressed.
        /// Shows "folder browser" in FolderBrowserDialog class.
        /// </summary>
        /// <param name="sender">Origin of the event.</param>
        /// <param name="e">Event data</param>
        private void btnBrowser_Click(object sender, EventArgs e)
        {
            // The path to which [The folder browser] OK was verified when clicked button is displayed.
            this.folderBrowserDialog.SelectedPath = this.txtFolderPath.Text;
            // The current text seeds the dialog; the text box changes only when the user confirms
            // with OK.
            if (this.folderBrowserDialog.ShowDialog().Equals(DialogResult.OK))
            {
                this.txtFolderPath.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// A [Connection test] button to occur while being pressed [EventArgs] of an event.
        /// A function to test the connection was executed.
        /// </summary>
        /// <param name="sender">Events origin</param>
        /// <param name="e">Event data</param>
        private void btnConnectionTest_Click(object sender, EventArgs e)
        {
            // Check of the input folder
            if (CheckError())
            {
                // Processing at the time of error
                return;
            }

            string serverPath = txtFolderPath.Text;
            string userName = txtUserName.Text;
            string password = txtPassword.Text;

            // The button stays disabled while NetworkConnectTest runs synchronously in this
            // handler, and is re-enabled after either outcome.
            btnConnectionTest.Enabled = false;

            string errorMessage;
            // The path, user name and password are passed exactly as entered; errorMessage
            // receives the test's error text.
            if (InternalDataControlSingleton.GetInstance().NetworkConnectTest(serverPath, userName, password, out errorMessage))
            {
                MessageControl.OutPutMessage(msg.GetMessage(MessageConstant.STRING_ID_114, MessageConstant.INDEX_I001));
            }
            else
            {
                APMessage message = msg.GetMessage(MessageConstant.STRING_ID_114, MessageConstant.INDEX_E002);
                // On failure the test's error text is appended to the standard failure message
                // before it is shown.
                message.Message += errorMessage;
                MessageControl.OutPutMessage(message);
            }

            btnConnectionTest.Enabled = true;

        }
        #endregion

        #region Method of the private

        /// <summary>
        /// The input to screen is verified to be appropriate. 
        /// </summary>
        /// <returns>Check result (true: error exists, false: error does not exist)</returns>
        private bool CheckError()
        {
            // Error color is canceled.
            txtFolderPath.BackColor = Color.Empty;
            // Both boxes return to the default color before validating, so colors left by an
            // earlier failure are removed.
            txtUserName.BackColor = Color.Empty;
            // Component which checks whether is unspecified.
            if (IsFolderPathError())
            {
                // Processing at the time of error
                return true;
            }

            return false;
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the child controls, with layout suspended until the end so it is
        /// computed once. The path box is limited to 255 characters and the user name and password
        /// boxes to 256, and the password box masks its input with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBrowser = new System.Windows.Forms.Button();
            this.lblFolderPath = new System.Windows.Forms.Label();
            this.txtFolderPath = new System.Windows.Forms.TextBox();
            this.grbNetworkFolderUserSetting = new System.Windows.Forms.GroupBox();
            this.lblInformation = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.btnConnectionTest = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grbNetworkFolderUserSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowser
            // 
            this.btnBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowser.Location = new System.Drawing.Point(519, 3);
            this.btnBrowser.Name = "btnBrowser";
            this.btnBrowser.Size = new System.Drawing.Size(75, 23);
            this.btnBrowser.TabIndex = 2;
            this.btnBrowser.Text = "Browser";
            this.btnBrowser.UseVisualStyleBackColor = true;
            this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
            // 
            // lblFolderPath
            // 
            this.lblFolderPath.AutoSize = true;
            this.lblFolderPath.Location = new System.Drawing.Point(3, 8);
            this.lblFolderPath.Name = "lblFolderPath";
            this.lblFolderPath.Size = new System.Drawing.Size(60, 12);
            this.lblFolderPath.TabIndex = 1;
            this.lblFolderPath.Text = "FolderPath";
            // 
            // txtFolderPath
            // 
            this.txtFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolderPath.Location = new System.Drawing.Point(84, 5);
            this.txtFolderPath.MaxLength = 255;
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.Size = new System.Drawing.Size(429, 19);
            this.txtFolderPath.TabIndex = 1;
            // 
            // grbNetworkFolderUserSetting
            // 
            this.grbNetworkFolderUserSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grbNetworkFolderUserSetting.Controls.Add(this.lblInformation);
            this.grbNetworkFolderUserSetting.Controls.Add(this.lblPassword);
            this.grbNetworkFolderUserSetting.Controls.Add(this.txtPassword);
            this.grbNetworkFolderUserSetting.Controls.Add(this.lblUserName);
            this.grbNetworkFolderUserSetting.Controls.Add(this.txtUserName);
            this.grbNetworkFolderUserSetting.Controls.Add(this.btnConnectionTest);
            this.grbNetworkFolderUserSetting.Location = new System.Drawing.Point(3, 32);
            this.grbNetworkFolderUserSetting.Name = "grbNetworkFolderUserSetting";
            this.grbNetworkFolderUserSetting.Size = new System.Drawing.Size(591, 82);
            this.grbNetworkFolderUserSetting.TabIndex = 3;
            this.grbNetworkFolderUserSetting.TabStop = false;
            this.grbNetworkFolderUserSetting.Text = "NetworkFolderUserSetting";
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.ForeColor = System.Drawing.Color.Blue;
            this.lblInformation.Location = new System.Drawing.Point(6, 67);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(62, 12);
            this.lblInformation.TabIndex = 5;
            this.lblInformation.Text = "Information";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(6, 48);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(54, 12);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(75, 45);
            this.txtPassword.MaxLength = 256;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(426, 19);
            this.txtPassword.TabIndex = 5;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(6, 21);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(58, 12);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "UserName";
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserName.Location = new System.Drawing.Point(75, 18);
            this.txtUserName.MaxLength = 256;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(426, 19);
            this.txtUserName.TabIndex = 4;
            // 
            // btnConnectionTest
            // 
            this.btnConnectionTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnectionTest.Location = new System.Drawing.Point(507, 43);
            this.btnConnectionTest.Name = "btnConnectionTest";
            this.btnConnectionTest.Size = new System.Drawing.Size(78, 23);
            this.btnConnectionTest.TabIndex = 6;
            this.btnConnectionTest.Text = "ConnectionTest";
            this.btnConnectionTest.UseVisualStyleBackColor = true;
            this.btnConnectionTest.Click += new System.EventHandler(this.btnConnectionTest_Click);
            // 
            // UserControlTargetFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbNetworkFolderUserSetting);
            this.Controls.Add(this.txtFolderPath);
            this.Controls.Add(this.lblFolderPath);
            this.Controls.Add(this.btnBrowser);
            this.Name = "UserControlTargetFolder";
            this.Size = new System.Drawing.Size(597, 117);
            this.grbNetworkFolderUserSetting.ResumeLayout(false);
            this.grbNetworkFolderUserSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
