/*
 * Main window that builds its menus and buttons in code and opens each settings screen modally
 * over itself. Save and Start go through IsLicenseAttested first, which may open the licence
 * screen; Stop does not. ReDisplay reads the service state and the licence state. It runs after
 * each menu screen closes and after Save, Start and Stop, so the display follows changes made
 * elsewhere.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.CommonControl.Control;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using SortManagerSetting.Forms.Log;
using SortManagerSetting.Forms.Professional.SortScanSetting;
using SortManagerSetting.Forms.Professional.SystemSetting;
using SortManagerSetting.Forms.Version;
using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.Main
{
    /// <summary>
    /// メイン画面: opens the settings wizards, the Professional and System screens, the log views and the
    /// version screen (each with ShowDialog(this): they cast their Owner to this form for the licence check),
    /// starts and stops the services and shows their state.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>メッセージ管理用データアクセス</summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>画面表示用リソース</summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        private MenuStrip menuMain;
        private ToolStripMenuItem menuProfessional, menuSortScan, menuSystem, menuLog, menuHelp;
        private ToolStripMenuItem menuScanConnection, menuPanel, menuPanelIcon, menuPanelString;
        private ToolStripMenuItem menuFTP, menuLogSetting, menuBackup, menuNoticeLimit, menuMailServer, menuBoxEnvironment;
        private ToolStripMenuItem menuSortLog, menuBoxLog, menuFaxLog, menuVersion;
        private PictureBox picTitle, picServiceState;
        private Button btnScan, btnBox, btnOther, btnAddressBook, btnTSI, btnFax;
        private Button btnSave, btnStart, btnStop;
        private Label lblServiceState, lblLicense;

        public frmMain()
        {
            // The controls must exist before the wizard buttons are wired and before ReDisplay
            // writes to the state labels and buttons.
            InitializeComponent();
            WireWizardButtons();
            ReDisplay();
        }

        /// <summary>
        /// The wizards' buttons (frmScan, frmBox, frmOther, frmAddressBook, frmTSI, frmFax) are joined in
        /// frmMain.Wizards.cs, which builds with the wizards.
        /// </summary>
        partial void WireWizardButtons();

        /// <summary>
        /// ライセンス認証 (the save buttons' check): true while the licence is registered or the trial runs;
        /// otherwise the licence screen opens, and the answer is the check after it.
        /// </summary>
        public bool IsLicenseAttested()
        {
            if (IsLicenseAvaliable())
            {
                return true;
            }
            using (frmLicense frm = new frmLicense(false))
            {
                frm.ShowDialog(this);
            }
            // Refreshed before the second check so the licence label already shows what the
            // licence screen registered.
            ReDisplay();
            return IsLicenseAvaliable();
        }

        /// <summary>
        /// ライセンス有効 (no dialog): true while the licence is registered or the trial runs.
        /// </summary>
        public bool IsLicenseAvaliable()
        {
            // Only the expired-trial and invalid-licence exceptions mean false; any other
            // exception from ValidateLisence reaches the caller.
            try
            {
                new LisenceControl().ValidateLisence();
                return true;
            }
            catch (OutOfDateTrialException)
            {
                return false;
            }
            catch (InvalidLisenceException)
            {
                return false;
            }
        }

        /// <summary>
        /// 画面再表示: the services' state from the code's own check, and the licence state.
        /// </summary>
        private void ReDisplay()
        {
            int state = InternalDataControlSingleton.GetInstance().GetServiceState();
            // State 2 shows the running picture and any other state the stopped one. The label key
            // is built from the number, e.g. state 1 reads STR1_LBL_STATE_1, and state 0 disables
            // both Start and Stop.
            this.picServiceState.Image = state == 2 ? Properties.Resources._04_Sort_Start : Properties.Resources._05_Sort_Stop;
            this.lblServiceState.Text = rm.GetString("STR1_LBL_STATE_" + state);
            this.btnStart.Enabled = state != 0;
            this.btnStop.Enabled = state != 0;

            LisenceControl lisence = new LisenceControl();
            if (lisence.IsRegisterd())
            {
                this.lblLicense.Text = rm.GetString("STR1_LBL_LICENSE");
            }
            else
            {
                // Remaining trial days below zero show as 0, e.g. -3 gives 0.
                this.lblLicense.Text = string.Format(rm.GetString("STR1_LBL_TRIAL"), Math.Max(0, lisence.CalcRemainTrialDays()));
            }
        }

        /// <summary>Opens a screen over this one and shows the state after it.</summary>
        private void OpenDialog(Form frm)
        {
            using (frm)
            {
                // The using block disposes the screen after ShowDialog returns, since closing a
                // modal form does not dispose it.
                frm.ShowDialog(this);
            }
            ReDisplay();
        }

        /// <summary>
        /// 保存: merges the settings staged in the temporary folder into the settings files.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsLicenseAttested())
            {
                return;
            }
            // Without a staged temporary folder there is nothing to merge, and the display is not
            // refreshed.
            if (!InternalDataControlSingleton.GetInstance().IsTempFolderExists())
            {
                return;
            }
            if (InternalDataControlSingleton.GetInstance().MergeDataFile())
            {
                // The staged folder is removed only after a merge that returns true, so a failed
                // merge keeps the staged settings for another try.
                InternalDataControlSingleton.GetInstance().RemoveTemporaryFolder();
                InternalDataControlSingleton.GetInstance().TouchForSave();
            }
            ReDisplay();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (!IsLicenseAttested())
            {
                return;
            }
            // ReDisplay is passed along and also run after the call, so the state shows whether or
            // not ServiceStartEvent calls it.
            ServiceUtil.ServiceStartEvent(this, ReDisplay);
            ReDisplay();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stopping needs no licence check, so services can be stopped after the licence
            // lapses.
            ServiceUtil.ServiceStopEvent(this, ReDisplay, msg.GetMessage("0", 1), true);
            ReDisplay();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Text = rm.GetString("STR1_FRM_1");
            this.Icon = Properties.Resources.start;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(560, 400);

            this.menuScanConnection = MenuItem("STR1_MNU_SCANCONNECTION", (s, e) => OpenDialog(new frmScanConnection()));
            this.menuPanel = MenuItem("STR1_MNU_PANEL", (s, e) => OpenDialog(new frmPanel()));
            this.menuPanelIcon = MenuItem("STR1_MNU_PANELICON", (s, e) => OpenDialog(new frmPanelIcon()));
            this.menuPanelString = MenuItem("STR1_MNU_PANELSTRING", (s, e) => OpenDialog(new frmPanelString()));
            this.menuSortScan = MenuItem("STR1_MNU_SORTSCAN", null, menuScanConnection, menuPanel, menuPanelIcon, menuPanelString);
            this.menuProfessional = MenuItem("STR1_MNU_PROFESSIONAL", null, menuSortScan);

            this.menuFTP = MenuItem("STR1_MNU_FTP", (s, e) => OpenDialog(new frmFTP()));
            this.menuLogSetting = MenuItem("STR1_MNU_LOG", (s, e) => OpenDialog(new frmLog()));
            this.menuBackup = MenuItem("STR1_MNU_BACKUP", (s, e) => OpenDialog(new frmBackup()));
            this.menuNoticeLimit = MenuItem("STR1_MNU_NOTICELIMIT", (s, e) => OpenDialog(new frmNoticeLimit()));
            this.menuMailServer = MenuItem("STR1_MNU_MAILSERVER", (s, e) => OpenDialog(new frmMailServer()));
            this.menuBoxEnvironment = MenuItem("STR1_MNU_BOXENVIRONMENT", (s, e) => OpenDialog(new frmBoxEnvironment()));
            this.menuSystem = MenuItem("STR1_MNU_SYSTEM", null, menuFTP, menuLogSetting, menuBackup, menuNoticeLimit, menuMailServer, menuBoxEnvironment);

            this.menuSortLog = MenuItem("STR1_MNU_SORTLOG", (s, e) => OpenDialog(new frmSortLogView()));
            this.menuBoxLog = MenuItem("STR1_MNU_BOXLOG", (s, e) => OpenDialog(new frmBoxLogView()));
            this.menuFaxLog = MenuItem("STR1_MNU_FAXLOG", (s, e) => OpenDialog(new frmFaxLogView()));
            this.menuLog = MenuItem("STR1_MNU_LOGVIEW", null, menuSortLog, menuBoxLog, menuFaxLog);

            this.menuVersion = MenuItem("STR1_MNU_VERSION", (s, e) => OpenDialog(new frmVersion()));
            this.menuHelp = MenuItem("STR1_MNU_HELP", null, menuVersion);

            this.menuMain = new MenuStrip();
            this.menuMain.Items.AddRange(new ToolStripItem[] { menuProfessional, menuSystem, menuLog, menuHelp });

            this.picTitle = new PictureBox { Image = Properties.Resources._01_Title, Location = new Point(12, 32), Size = new Size(536, 48), SizeMode = PictureBoxSizeMode.StretchImage };

            this.btnScan = WizardButton("STR1_BTN_SCAN", Properties.Resources._06_SortScan_Button, 12, 92);
            this.btnBox = WizardButton("STR1_BTN_BOX", Properties.Resources._07_BoxScan_Button, 192, 92);
            this.btnOther = WizardButton("STR1_BTN_OTHER", Properties.Resources._08_Folder_Button, 372, 92);
            this.btnAddressBook = WizardButton("STR1_BTN_ADDRESS", Properties.Resources._09_Address_Button, 12, 182);
            this.btnTSI = WizardButton("STR1_BTN_TSI", Properties.Resources._10_TSI_Button, 192, 182);
            this.btnFax = WizardButton("STR1_BTN_FAX", Properties.Resources._11_Fax_Button, 372, 182);

            this.picServiceState = new PictureBox { Location = new Point(12, 280), Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.StretchImage };
            this.lblServiceState = new Label { Location = new Point(70, 280), Size = new Size(200, 20) };
            this.lblLicense = new Label { Location = new Point(70, 306), Size = new Size(300, 20) };
            this.btnStart = new Button { Text = rm.GetString("STR1_BTN_START"), Location = new Point(292, 344), Size = new Size(80, 30) };
            this.btnStop = new Button { Text = rm.GetString("STR1_BTN_STOP"), Location = new Point(380, 344), Size = new Size(80, 30) };
            this.btnSave = new Button { Text = rm.GetString("STR1_BTN_SAVE"), Location = new Point(468, 344), Size = new Size(80, 30), BackColor = Definition.ConstDefinitions.BACKCOLOR_SETTING_BUTTON };
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            this.Controls.AddRange(new System.Windows.Forms.Control[] { picTitle, btnScan, btnBox, btnOther, btnAddressBook, btnTSI, btnFax,
                picServiceState, lblServiceState, lblLicense, btnStart, btnStop, btnSave, menuMain });
            this.MainMenuStrip = this.menuMain;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static ToolStripMenuItem MenuItem(string key, EventHandler click, params ToolStripItem[] items)
        {
            // The item's Name is the resource key. Parent items pass null for click and receive
            // their already built children.
            ToolStripMenuItem item = new ToolStripMenuItem(rm.GetString(key));
            item.Name = key;
            if (click != null)
            {
                item.Click += click;
            }
            item.DropDownItems.AddRange(items);
            return item;
        }

        private static Button WizardButton(string key, Image image, int x, int y)
        {
            // Buttons are 176 by 82 with the picture above the text; the callers place them in two
            // rows of three, 180 apart across and 90 down.
            return new Button { Text = rm.GetString(key), Image = image, ImageAlign = ContentAlignment.TopCenter, TextAlign = ContentAlignment.BottomCenter,
                Location = new Point(x, y), Size = new Size(176, 82) };
        }
    }
}
