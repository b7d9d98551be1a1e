/*
 * Edits the backup settings held in the shared professional settings object and writes them to
 * ProfessionalSetting.xml. The constructor copies the stored values into the controls, and the
 * Load handler then sets the icon, the captions and which controls are enabled. Save checks the
 * license and then CheckError. Only when both pass does it set DialogResult to OK and close.
 * FormClosing copies the control values back into the settings and saves the file, and it does
 * this only when the result is OK, so Cancel or any other close leaves the settings unchanged.
 */
using System;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;
using System.IO;
using SortManagerSetting.Forms.Main;

namespace SortManagerSetting.Forms.Professional.SystemSetting
{
    //******************************************
    // Class    : frmBackup
    // Function : Backup form
    //******************************************

    public partial class frmBackup : Form
    {
        //Static declaration
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;                                    //Resource
        /// <summary>
        /// Static fields are filled once from the singleton, so every instance of this form reads
        /// and writes the same message and settings objects.
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;                     //Message
        private static ProfessionalDataAccess pro = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess;              //Professional

        //******************************************
        // Constructor
        //******************************************
        public frmBackup()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            //Individual setting information
            chkBackupFunction.Checked = pro.ProfessionalSetting.BackupInfo.IsBackupFunction;
            // Any stored BackupType other than AFTER, including an unknown value, is shown as the
            // original option.
            if (pro.ProfessionalSetting.BackupInfo.BackupType
                == (int)ProfessionalDataConstDefinition.BackupTypeVal.AFTER)
            {
                this.rdbOriginal.Checked = false;
                this.rdbAfter.Checked = true;
            }
            else
            {
                this.rdbOriginal.Checked = true;
                this.rdbAfter.Checked = false;
            }

            // If ProtocolType is neither LOCAL nor SMB, the folder box keeps its designer default.
            if (pro.ProfessionalSetting.BackupInfo.ProtocolType
                == (int)ProfessionalDataConstDefinition.ProtocolTypeVal.LOCAL)
            {
                userControlTargetFolder1.txtFolderPath.Text = pro.ProfessionalSetting.BackupInfo.LocalPath;
            }
            else if (pro.ProfessionalSetting.BackupInfo.ProtocolType
                == (int)ProfessionalDataConstDefinition.ProtocolTypeVal.SMB)
            {
                // Host name and file path are joined into one path string for display. On save,
                // FormClosing splits them back with GetHostName and GetFilePath.
                userControlTargetFolder1.txtFolderPath.Text = StringUtil.GetFolderPath(pro.ProfessionalSetting.BackupInfo.SMBInfo.HostName,
                                                                                          pro.ProfessionalSetting.BackupInfo.SMBInfo.FilePath);
            }

            // User name and password are loaded whatever the protocol is, so they stay filled when
            // the user switches between a local and a network path.
            userControlTargetFolder1.txtUserName.Text = pro.ProfessionalSetting.BackupInfo.SMBInfo.UserName;
            userControlTargetFolder1.txtPassword.Text = pro.ProfessionalSetting.BackupInfo.SMBInfo.Password;

            txtError.Text = pro.ProfessionalSetting.BackupInfo.ErrorPath;
        }

        //******************************************
        // Method Name : Initialize
        // Function    : Initialization display
        // Return      : void
        //******************************************
        private void Initialize()
        {
            // Icon
            Icon = Properties.Resources.start;

            //Character string
            InitStrings();

            //Operation if a service is running
            if (ServiceUtil.IsServiceAlive())
            {
                //Save button
                this.btnSave.Enabled = false;
            }

            // Setting Checked in the constructor raises CheckedChanged only when the value differs
            // from false, so this call makes the group state match the checkbox in both cases.
            CheckEnable();
        }

        //******************************************
        // Method Name : InitStrings
        // Function    : String initialization
        // Return      : void
        // Argument    : None
        //******************************************
        private void InitStrings()
        {
            this.Text = rm.GetString("STR11_FRM_1");
            grbBackupSetting.Text = rm.GetString("STR11_GRB_1");
            grbBackFileSelect.Text = rm.GetString("STR11_GRB_2");
            grbProtocolSetting.Text = rm.GetString("STR11_GRB_3");
            grbError.Text = rm.GetString("STR11_GRB_4");
            lblErrorExplain.Text = rm.GetString("STR11_LBL_1");
            lblError.Text = rm.GetString("STR11_LBL_2");
            btnRefer.Text = rm.GetString("STR11_BTN_1");
            btnSave.Text = rm.GetString("STR11_BTN_2");
            btnCancel.Text = rm.GetString("STR11_BTN_3");
            rdbOriginal.Text = rm.GetString("STR11_RDB_1");
            rdbAfter.Text = rm.GetString("STR11_RDB_2");
            chkBackupFunction.Text = rm.GetString("STR11_CHK_1");

            // The target-folder control sets its own captions.
            userControlTargetFolder1.InitStrings();
        }

        //******************************************
        // Method Name : CheckError
        // Function    : Error check for WF save contents
        // Return      : true.Error   false.Normal
        // Argument    : void
        //******************************************
        private bool CheckError()
        {
            //Initialize input error content
            userControlTargetFolder1.txtFolderPath.BackColor = System.Drawing.Color.Empty;
            // Highlights from an earlier failed check are cleared so that only the current error
            // is marked.
            userControlTargetFolder1.txtUserName.BackColor = System.Drawing.Color.Empty;
            txtError.BackColor = System.Drawing.Color.Empty;

            //If backup functionality is enable
            if (this.chkBackupFunction.Checked)
            {
                //Backup folder
                if (userControlTargetFolder1.IsFolderPathError())
                {
                    // The backup folder is checked only while backup is enabled. The error
                    // destination below is checked in every case.
                    return true;
                }
            }

            //If Error destination is none
            if (string.IsNullOrEmpty(txtError.Text.Trim()))
            {
                // An empty or whitespace-only entry is reported here directly, with focus and the
                // highlight colour, while the later checks leave that to MessageUtil.outErrMsg.
                MessageControl.OutPutMessage(msg.GetMessage(
                        "11", 3));
                txtError.Focus();
                txtError.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            //Error destination form check
            else if (!StringUtil.IsAbsolutePath(txtError.Text))
            {
                MessageUtil.outErrMsg(txtError, "11", 4);
                return true;
            }

            // By this point the path has passed the absolute-path check, and DriveInfo is built
            // from that path.
            DriveInfo di = new DriveInfo(txtError.Text);

            //Error destination ready check
            if (!StringUtil.IsReadyDrive(di))
            {
                MessageUtil.outErrMsg(txtError, "11", 6);
                return true;
            }

            //Error destination permission check
            if (!StringUtil.IsConfigurableDrive(di))
            {
                MessageUtil.outErrMsg(txtError, "11", 7);
                return true;
            }


            // Checks run in order and stop at the first failure, so the user sees one message at a
            // time.
            if (!StringUtil.IsValidPathName(txtError.Text))
            {
                MessageUtil.outErrMsg(txtError, "99", 1);
                return true;
            }


            // The return value is inverted: false means every check passed.
            return false;
        }

        //******************************************
        // Method Name : CheckEnable
        // Function    : Control validity check
        // Return      : void
        // Argument    : void
        //******************************************
        private void CheckEnable()
        {
            //If backup functionality is enable
            if (this.chkBackupFunction.Checked)
            {
                this.grbBackupSetting.Enabled = true;
            }
            else
            {
                this.grbBackupSetting.Enabled = false;
            }
        }


        //*********************
        //Control event
        //*********************

        //Refer button
        private void btnRefer_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder currently typed in, so browsing starts from the
            // existing choice.
            folderBrowserDialog1.SelectedPath = txtError.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtError.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //Save button
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Verify license key
            frmMain frm = (frmMain)base.Owner;
            // The owner must be a frmMain for this cast. If the license is not attested, the form
            // stays open and nothing is saved.
            if (!frm.IsLicenseAttested())
            {
                return;
            }

            //Error check
            if (CheckError())
            {
                // Validation runs after the license check, so its messages appear only for a
                // licensed user.
                return;
            }

            // Setting OK before Close is required, because FormClosing saves only when
            // DialogResult is OK.
            this.DialogResult = DialogResult.OK;

            Close();
        }

        //Cancel button
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Any result other than OK makes FormClosing skip saving, so the shared settings keep
            // their earlier values.
            this.DialogResult = DialogResult.Cancel;

            Close();
        }

        //Loading form
        private void frmBackup_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        //Closing form
        private void frmBackup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Values are written only when the form closes, after Save has already validated them.
            if (this.DialogResult == DialogResult.OK)
            {
                pro.ProfessionalSetting.BackupInfo.IsBackupFunction = this.chkBackupFunction.Checked;

                // A backup type is always written, because the two radio buttons share a group and
                // one of them is set in the constructor.
                if (rdbOriginal.Checked)
                {
                    pro.ProfessionalSetting.BackupInfo.BackupType
                        = (int)ProfessionalDataConstDefinition.BackupTypeVal.BEFORE;
                }
                else
                {
                    pro.ProfessionalSetting.BackupInfo.BackupType
                        = (int)ProfessionalDataConstDefinition.BackupTypeVal.AFTER;
                }

                // The protocol type is not stored by the form. It comes from the path text: a
                // network folder path gives SMB, and anything else gives LOCAL.
                if (StringUtil.IsNetworkFolderPath(userControlTargetFolder1.txtFolderPath.Text))
                {
                    pro.ProfessionalSetting.BackupInfo.ProtocolType
                        = (int)ProfessionalDataConstDefinition.ProtocolTypeVal.SMB;

                    // The fields of the protocol not in use are set to null, so only one way of
                    // locating the folder is stored.
                    pro.ProfessionalSetting.BackupInfo.LocalPath = null;
                    pro.ProfessionalSetting.BackupInfo.SMBInfo.HostName
                        = StringUtil.GetHostName(userControlTargetFolder1.txtFolderPath.Text);
                    pro.ProfessionalSetting.BackupInfo.SMBInfo.FilePath
                        = StringUtil.GetFilePath(userControlTargetFolder1.txtFolderPath.Text);
                }
                else
                {
                    // An empty folder path also falls here and is stored as a LOCAL path.
                    pro.ProfessionalSetting.BackupInfo.ProtocolType
                        = (int)ProfessionalDataConstDefinition.ProtocolTypeVal.LOCAL;

                    pro.ProfessionalSetting.BackupInfo.LocalPath = userControlTargetFolder1.txtFolderPath.Text;
                    pro.ProfessionalSetting.BackupInfo.SMBInfo.HostName = null;
                    pro.ProfessionalSetting.BackupInfo.SMBInfo.FilePath = null;
                }

                // Credentials are saved for both protocols, matching how the constructor loads
                // them.
                pro.ProfessionalSetting.BackupInfo.SMBInfo.UserName = userControlTargetFolder1.txtUserName.Text;
                pro.ProfessionalSetting.BackupInfo.SMBInfo.Password = userControlTargetFolder1.txtPassword.Text;

                pro.ProfessionalSetting.BackupInfo.ErrorPath = txtError.Text;
                // The file path is built from the application base directory, the Data folder name
                // and the file name, and the shared settings are saved there.
                pro.ProfessionalSettingDataSave(AppDomain.CurrentDomain.BaseDirectory +
                                   DRADEVIO.SortDataModels.EnumFolderName.Data.ToString() +
                                                "/ProfessionalSetting.xml");
            }
        }

        //Checked of backup function setting
        private void chkBackupFunction_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox enables or disables the whole backup settings group, which
            // holds both the file choice and the target folder.
            CheckEnable();
        }

    }
}
