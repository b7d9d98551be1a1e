/*
 * Lets the user assign icon files to a fixed set of panel buttons. The constructor takes the
 * MFPIconList from the shared settings singleton. The left grid gets one row per entry: a hidden
 * IconID, a screen name, a button type and the icon name without ".pnl". The right grid lists the
 * files of the MFPIcons folder, and a preview is loaded from the matching ".png" whenever either
 * grid's selection changes. Set and Release change only grid cells, so Cancel discards them. Only
 * when the dialog closes with OK are the cells written back into the list entries and the settings
 * saved to ProfessionalSetting.xml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Professional;

namespace SortManagerSetting.Forms.Professional.SortScanSetting
{
    public partial class frmPanelIcon : Form
    {
        /// <summary>
        /// Resource strings for every caption and header, taken from the singleton when the type is
        /// first used.
        /// </summary>
        private static System.Resources.ResourceManager rm = SortManagerSetting.Control.
                                                      InternalDataControlSingleton.GetInstance().
                                                      RM;

        private static MessageDataAccess msg = SortManagerSetting.Control.
                                               InternalDataControlSingleton.GetInstance().
                                               MessageDataAccess;

        /// <summary>
        /// Entries of this list are changed in place at closing and then passed to
        /// UpdateMFPIconList.
        /// </summary>
        private List<MFPIconInfo> m_MFPIconList;

        public frmPanelIcon()
        {
            InitializeComponent();

            // Must be assigned before Initialize, because InitPanelButtonList iterates this list.
            this.m_MFPIconList = SortManagerSetting.Control.InternalDataControlSingleton
                .GetInstance().ProfessionalDataAccess.ProfessionalSetting.MFPIconSetting.MFPIconList;

            Initialize();
        }

        private void Initialize()
        {
            this.Icon = Properties.Resources.start;

            InitStrings();
            InitPanelButtonList();
            InitIconList();

            // While IsServiceAlive reports true, Save stays disabled, so this dialog can only be
            // cancelled.
            if (SortManagerSetting.Utility.ServiceUtil.IsServiceAlive() == true)
            {
                this.btnSave.Enabled = false;
            }
        }

        private void InitStrings()
        {
            this.Text = rm.GetString("STR7_FRM_1");

            this.lblPanelButtonList.Text = rm.GetString("STR7_LBL_1");
            this.lblIconList.Text = rm.GetString("STR7_LBL_2");
            this.lblPanelButtonListSelectedIcon.Text = rm.GetString("STR7_LBL_3");
            this.lblIconListSelectedIcon.Text = rm.GetString("STR7_LBL_4");

            this.btnSet.Text = rm.GetString("STR7_BTN_1");
            this.btnRelease.Text = rm.GetString("STR7_BTN_2");
            this.btnSave.Text = rm.GetString("STR7_BTN_3");
            this.btnCancel.Text = rm.GetString("STR7_BTN_4");

            this.lscPanelButtonListScreenName.HeaderText = rm.GetString("STR7_LSC_1");
            this.lscPanelButtonListButtonType.HeaderText = rm.GetString("STR7_LSC_2");
            this.lscPanelButtonListIconName.HeaderText = rm.GetString("STR7_LSC_3");
            this.lscIconListIconName.HeaderText = rm.GetString("STR7_LSC_4");
        }

        /// <summary>
        /// Cells are added in the same order as the designer columns: 0 IconID (hidden), 1 screen
        /// name, 2 button type, 3 icon name. Other code reads the cells by these indexes.
        /// </summary>
        private void InitPanelButtonList()
        {
            foreach (MFPIconInfo mfpIcon in this.m_MFPIconList)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.Cells.Add(new DataGridViewTextBoxCell());
                dataGridViewRow.Cells.Add(new DataGridViewTextBoxCell());
                dataGridViewRow.Cells.Add(new DataGridViewTextBoxCell());
                dataGridViewRow.Cells.Add(new DataGridViewTextBoxCell());

                dataGridViewRow.Cells[0].Value = mfpIcon.IconID;

                // Only IDs 0 to 6 get a screen name and button type; any other ID leaves cells 1
                // and 2 empty. IDs 1 and 2 share one screen string, and IDs 3 to 6 share another.
                if (mfpIcon.IconID == 0)
                {
                    dataGridViewRow.Cells[1].Value = rm.GetString("STR7_LSD_1");
                    dataGridViewRow.Cells[2].Value = rm.GetString("STR7_LSD_4");
                }
                else if (mfpIcon.IconID == 1)
                {
                    dataGridViewRow.Cells[1].Value = rm.GetString("STR7_LSD_2");
                    dataGridViewRow.Cells[2].Value = rm.GetString("STR7_LSD_5");
                }
                else if (mfpIcon.IconID == 2)
                {
                    dataGridViewRow.Cells[1].Value = rm.GetString("STR7_LSD_2");
                    dataGridViewRow.Cells[2].Value = rm.GetString("STR7_LSD_6");
                }
                else if (mfpIcon.IconID == 3)
                {
                    dataGridViewRow.Cells[1].Value = rm.GetString("STR7_LSD_3");
                    dataGridViewRow.Cells[2].Value = rm.GetString("STR7_LSD_7");
                }
                else if (mfpIcon.IconID == 4)
                {
                    dataGridViewRow.Cells[1].Value = rm.GetString("STR7_LSD_3");
                    dataGridViewRow.Cells[2].Value = rm.GetString("STR7_LSD_8");
                }
                else if (mfpIcon.IconID == 5)
                {
                    dataGridViewRow.Cells[1].Value = rm.GetString("STR7_LSD_3");
                    dataGridViewRow.Cells[2].Value = rm.GetString("STR7_LSD_9");
                }
                else if (mfpIcon.IconID == 6)
                {
                    dataGridViewRow.Cells[1].Value = rm.GetString("STR7_LSD_3");
                    dataGridViewRow.Cells[2].Value = rm.GetString("STR7_LSD_10");
                }

                // The grid holds the name without its extension, so "copy.pnl" shows as "copy";
                // the closing handler appends ".pnl" again. A null or empty name becomes "".
                dataGridViewRow.Cells[3].Value = String.IsNullOrEmpty(mfpIcon.IconFileName) ? "" : mfpIcon.IconFileName.Replace(".pnl", "");

                this.dgvPanelButtonList.Rows.Add(dataGridViewRow);
            }
        }

        private void InitIconList()
        {
            String path = AppDomain.CurrentDomain.BaseDirectory;

            // Lists every file directly in the MFPIcons folder under the application base
            // directory.
            foreach (String iconfile in Directory.GetFiles(path
                                       + EnumFolderName.MFPIcons.ToString()))
            {
                // Any path containing ".png" is skipped, so the preview images are not offered as
                // choices.
                if (iconfile.IndexOf(".png") < 0)
                {
                    DataGridViewRow dataGridViewRow = new DataGridViewRow();
                    dataGridViewRow.Cells.Add(new DataGridViewTextBoxCell());
                    // Strips ".pnl" and the folder prefix to leave the bare name, e.g.
                    // "<base>MFPIcons\copy.pnl" becomes "copy", which matches the name stored in
                    // column 3 of the button grid.
                    dataGridViewRow.Cells[0].Value = iconfile.Replace(".pnl", "").
                                           Replace(AppDomain.CurrentDomain.BaseDirectory
                                              + EnumFolderName.MFPIcons.ToString() + Path.DirectorySeparatorChar, "");
                    this.dgvIconList.Rows.Add(dataGridViewRow);
                }
            }
        }

        /// <summary>
        /// Loads the preview "&lt;name&gt;.png" from the MFPIcons folder. It returns null when the
        /// file is missing, which clears the picture box it is assigned to.
        /// </summary>
        private Image GetImage(String imageName)
        {
            String path = AppDomain.CurrentDomain.BaseDirectory
                          + EnumFolderName.MFPIcons.ToString()
                          + "/" + imageName + ".png";

            if (File.Exists(path) == true)
            {
                return Image.FromFile(path);
            }

            return null;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Copies only when a row is selected in both grids. It copies the bare icon name into
            // the button's icon cell.
            if ((this.dgvPanelButtonList.SelectedRows.Count != 0)
             && (this.dgvIconList.SelectedRows.Count != 0))
            {
                this.dgvPanelButtonList.SelectedRows[0].Cells[3].Value
                    = this.dgvIconList.SelectedRows[0].Cells[0].Value;
            }

            // Refreshes the button preview even if no icon was selected, so it always matches the
            // cell's current value.
            if (this.dgvPanelButtonList.SelectedRows.Count != 0)
            {
                this.pbxPanelButtonListIcon.Image
                    = GetImage((String)this.dgvPanelButtonList.SelectedRows[0].Cells[3].Value);
            }
        }

        private void btnRelease_Click(object sender, EventArgs e)
        {
            if (this.dgvPanelButtonList.SelectedRows.Count != 0)
            {
                // An empty name is saved as an empty IconFileName at closing, which leaves the
                // button with no icon.
                this.dgvPanelButtonList.SelectedRows[0].Cells[3].Value = "";
                this.pbxPanelButtonListIcon.Image = GetImage((String)this.dgvPanelButtonList.
                                                    SelectedRows[0].Cells[3].Value);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The owner must be a frmMain. If the license check fails, the dialog stays open and
            // nothing is saved.
            if (((SortManagerSetting.Forms.Main.frmMain)this.Owner).IsLicenseAttested() == false)
            {
                return;
            }

            // Setting OK is what makes frmPanelIcon_FormClosing write the grid back and save.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With Cancel, the closing handler skips saving, so edits made with Set and Release
            // are lost.
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        private void dgvPanelButtonList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvPanelButtonList.SelectedRows.Count != 0)
            {
                this.pbxPanelButtonListIcon.Image
                    = GetImage((String)this.dgvPanelButtonList.SelectedRows[0].Cells[3].Value);
            }
        }

        private void dgvIconList_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvIconList.SelectedRows.Count != 0)
            {
                this.pbxIconListIcon.Image
                    = GetImage((String)this.dgvIconList.SelectedRows[0].Cells[0].Value);
            }
        }

        private void frmPanelIcon_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any other result closes the dialog without touching the settings.
            if (this.DialogResult == DialogResult.OK)
            {
                foreach (DataGridViewRow dataGridViewRow in this.dgvPanelButtonList.Rows)
                {
                    // Rows are matched to list entries by the hidden IconID, not by position. The
                    // ".pnl" extension removed at load is added back here, and an empty cell
                    // becomes "".
                    GetMFPIconInfoByIconID((int)dataGridViewRow.Cells[0].Value).IconFileName
                        = String.IsNullOrEmpty((String)dataGridViewRow.Cells[3].Value) ? ""
                        : ((String)dataGridViewRow.Cells[3].Value) + ".pnl";
                }

                // The list is pushed back to the data access first, and the whole professional
                // setting is then written to Resource/ProfessionalSetting.xml.
                SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.UpdateMFPIconList(m_MFPIconList);
                SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().ProfessionalDataAccess.
                    ProfessionalSettingDataSave(AppDomain.CurrentDomain.BaseDirectory
                                  + EnumFolderName.Resource.ToString()
                                  + "/ProfessionalSetting.xml");
            }
        }

        /// <summary>
        /// Linear search that returns the first entry with the given IconID, or null when there is
        /// none.
        /// </summary>
        private MFPIconInfo GetMFPIconInfoByIconID(int iconId)
        {
            foreach (MFPIconInfo mfpIcon in m_MFPIconList)
            {
                if (mfpIcon.IconID == iconId)
                {
                    return mfpIcon;
                }
            }

            return null;
        }

        private void frmPanelIcon_Load(object sender, EventArgs e)
        {
            // Column widths are derived from the grid widths, minus a few pixels for the borders.
            // With the designer icon-grid width of 180, the single column becomes 178.
            int iconListWidth = this.dgvIconList.Width;

            this.lscIconListIconName.Width = iconListWidth - 2;

            int panelButtonListWidth = this.dgvPanelButtonList.Width - 3;

            // The widths keep the 120:140 ratio of the designer layout out of 360. With the
            // designer width 363, the usable width is 360, so the columns get 120, 140 and the
            // remaining 100; the last column absorbs any rounding.
            int widthCol1 = (120 * panelButtonListWidth) / 360;
            int widthCol2 = (140 * panelButtonListWidth) / 360;

            this.lscPanelButtonListScreenName.Width = widthCol1;
            this.lscPanelButtonListButtonType.Width = widthCol2;
            this.lscPanelButtonListIconName.Width = panelButtonListWidth
                                                    - widthCol1 - widthCol2;
        }
    }
}
