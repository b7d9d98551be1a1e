/*
 * Edits the "other" sort settings, meaning an enable flag and a list of watched folders, each with
 * a check interval. The edits go to a private working copy of the shared sort data, not to the
 * shared data itself. The Load handler builds that copy by deep-copying three settings objects
 * from the singleton's SortDataAccess and fills the grid from it. Add, Edit and Delete change the
 * copy and the grid row together, each keyed by the folder text. Only Save pushes the edited
 * OtherSortSetting back to the singleton and writes it to disk. Cancel just closes, so the copy is
 * discarded.
 */
namespace SortManagerSetting.Sort
{
    using DRADEVIO.SortDataControls.DataAccess;
    using DRADEVIO.SortDataModels;
    using DRADEVIO.SortDataModels.Sort;
    using SortManagerSetting.Common;
    using SortManagerSetting.Control;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class frmSortOtherSetting : Form
    {
        /// <summary>
        /// Upper limit on grid rows checked by the Add button; reaching it shows an error message
        /// instead of opening the entry dialog.
        /// </summary>
        private const int LST_MAX_ITEMS = 50;
        private IContainer components = null;
        private Button btnCancel;
        private Button btnSave;
        private CheckBox chkSortOtherFunction;
        private GroupBox grbChecker;
        private DataGridView lstCheckerLst;
        private Button btnCheckerDelete;
        private Button btnCheckerUpdate;
        private Button btnCheckerAdd;
        private DataGridViewTextBoxColumn CheckerFolder;
        private DataGridViewTextBoxColumn CheckInterval;
        /// <summary>
        /// Shared data taken from the singleton in Load; this form only reads it, to build the
        /// working copy.
        /// </summary>
        private SortDataAccess m_SortControlData;
        /// <summary>
        /// Working copy every handler edits; it is null until Load runs, so handlers that touch it
        /// depend on Load having run first.
        /// </summary>
        private SortDataAccess m_SortControlTmpData;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        private DataGridViewTextBoxColumn No;
        /// <summary>
        /// Full path of the XML file Save writes, built from the application's base directory and
        /// the system data folder name.
        /// </summary>
        private string settingFile = (AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SysDataFolder + @"/OtherSortSetting.xml");

        public frmSortOtherSetting()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the entry dialog on the working copy and, on OK, inserts the entry into the copy
        /// and appends a grid row. The row number is the current row count plus one, so with 4 rows
        /// the new row shows 5. A real-time entry shows 0 in the interval column instead of its
        /// stored interval.
        /// </summary>
        private void btnCheckerAdd_Click(object sender, EventArgs e)
        {
            if (this.lstCheckerLst.RowCount >= LST_MAX_ITEMS)
            {
                MessageControl.OutPutMessage(msg.GetMessage("21", 1, EnumMsgTypeID.ERR.ToString()));
            }
            else
            {
                try
                {
                    frmSortOther other = new frmSortOther(this.m_SortControlTmpData);
                    if (other.ShowDialog() == DialogResult.OK)
                    {
                        this.m_SortControlTmpData.InsertOtherFileInfo(other.GetOtherFileInfo());
                        OtherFileinfo info = other.GetOtherFileInfo();
                        if (info.IsRealTime)
                        {
                            this.lstCheckerLst.Rows.Add(new object[] { this.lstCheckerLst.Rows.Count + 1, info.CheckFolder, 0 });
                        }
                        else
                        {
                            this.lstCheckerLst.Rows.Add(new object[] { this.lstCheckerLst.Rows.Count + 1, info.CheckFolder, info.CheckInterval });
                        }
                    }
                    other.Dispose();
                    // Recomputes Edit and Delete availability from the row count, since the grid
                    // may have changed.
                    if (this.lstCheckerLst.Rows.Count > 0)
                    {
                        this.btnCheckerUpdate.Enabled = true;
                        this.btnCheckerDelete.Enabled = true;
                    }
                    else
                    {
                        this.btnCheckerUpdate.Enabled = false;
                        this.btnCheckerDelete.Enabled = false;
                    }
                }
                catch (Exception exception)
                {
                    // Failures are only logged, with stack trace and message, and the user sees no
                    // dialog; the same pattern appears in every handler below.
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exception.StackTrace + "\r\n[メッセージ]" + exception.Message);
                }
            }
        }

        /// <summary>
        /// Removes the selected entry from the working copy by its folder text, then removes the
        /// grid row. When the last row goes, Edit and Delete are disabled, so both buttons stay off
        /// until Add puts a row back.
        /// </summary>
        private void btnCheckerDelete_Click(object sender, EventArgs e)
        {
            if (this.lstCheckerLst.CurrentRow != null)
            {
                try
                {
                    // The folder column is the lookup key into the working copy for both delete
                    // and edit, so the grid text must match the stored folder exactly.
                    string checkFolder = this.lstCheckerLst.Rows[this.lstCheckerLst.CurrentCell.RowIndex].Cells["CheckerFolder"].Value.ToString();
                    this.m_SortControlTmpData.DeleteOtherFileInfo(checkFolder);
                    this.lstCheckerLst.Rows.Remove(this.lstCheckerLst.CurrentRow);
                    if (this.lstCheckerLst.Rows.Count > 0)
                    {
                        this.btnCheckerUpdate.Enabled = true;
                        this.btnCheckerDelete.Enabled = true;
                    }
                    else
                    {
                        this.btnCheckerUpdate.Enabled = false;
                        this.btnCheckerDelete.Enabled = false;
                    }
                }
                catch (Exception exception)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exception.StackTrace + "\r\n[メッセージ]" + exception.Message);
                }
            }
        }

        /// <summary>
        /// Loads the selected entry by folder text and opens the dialog in edit mode on a copy of
        /// it. On OK, the handler updates the working copy and rewrites the row's folder and
        /// interval cells in place, leaving the No cell unchanged.
        /// </summary>
        private void btnCheckerUpdate_Click(object sender, EventArgs e)
        {
            if (this.lstCheckerLst.CurrentRow != null)
            {
                try
                {
                    string checkFolder = this.lstCheckerLst.Rows[this.lstCheckerLst.CurrentCell.RowIndex].Cells["CheckerFolder"].Value.ToString();
                    OtherFileinfo info = this.m_SortControlTmpData.SelectOtherFileinfo(checkFolder);
                    frmSortOther other = new frmSortOther(this.m_SortControlTmpData, info);
                    if (other.ShowDialog() == DialogResult.OK)
                    {
                        this.m_SortControlTmpData.UpdateOtherFileInfo(other.GetOtherFileInfo());
                        OtherFileinfo info2 = other.GetOtherFileInfo();
                        this.lstCheckerLst.Rows[this.lstCheckerLst.CurrentCell.RowIndex].Cells["CheckerFolder"].Value = info2.CheckFolder;
                        // Real-time entries display 0 as their interval, matching how Add and Load
                        // fill the column.
                        if (info2.IsRealTime)
                        {
                            this.lstCheckerLst.Rows[this.lstCheckerLst.CurrentCell.RowIndex].Cells["CheckInterval"].Value = 0;
                        }
                        else
                        {
                            this.lstCheckerLst.Rows[this.lstCheckerLst.CurrentCell.RowIndex].Cells["CheckInterval"].Value = info2.CheckInterval;
                        }
                    }
                    other.Dispose();
                }
                catch (Exception exception)
                {
                    InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exception.StackTrace + "\r\n[メッセージ]" + exception.Message);
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state into the working copy, then assigns its OtherSortSetting to
        /// the singleton before writing the file. Because of that order, the singleton already
        /// holds the new settings even when the file save fails. A failed save shows an error and
        /// leaves the form open; a successful one returns OK and closes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                InternalDataControl instance = InternalDataControlSingleton.GetInstance();
                this.m_SortControlTmpData.UpdateOtherSortFuncion(this.chkSortOtherFunction.Checked);
                instance.SortDataAccess.OtherSortSetting = this.m_SortControlTmpData.OtherSortSetting;
                if (!this.m_SortControlTmpData.OtherFileDataSave(this.settingFile))
                {
                    MessageControl.OutPutMessage(msg.GetMessage("1", 9, EnumMsgTypeID.ERR.ToString()));
                }
                else
                {
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exception.StackTrace + "\r\n[メッセージ]" + exception.Message);
            }
        }

        /// <summary>
        /// Enables or disables the whole group of folder controls to follow the checkbox. It also
        /// fires when Load sets the checkbox from stored data.
        /// </summary>
        private void chkFaxSortFunction_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSortOtherFunction.Checked)
            {
                this.grbChecker.Enabled = true;
            }
            else
            {
                this.grbChecker.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Calls Init first, while the checkbox still has its designer default of checked, and only
        /// then builds the working copy. Setting the checkbox from the copy afterwards fires the
        /// change handler, which corrects the group's enabled state.
        /// </summary>
        private void frmSortOtherSetting_Load(object sender, EventArgs e)
        {
            bool flag = true;
            flag = this.Init();
            this.m_SortControlData = InternalDataControlSingleton.GetInstance().SortDataAccess;
            this.m_SortControlTmpData = new SortDataAccess();
            // Deep copies keep edits in this form from reaching the singleton's objects until Save
            // assigns them back.
            this.m_SortControlTmpData.OtherSortSetting = (OtherSortSetting) InternalDataControlSingleton.GetInstance().DeepCopy(this.m_SortControlData.OtherSortSetting);
            this.m_SortControlTmpData.SortSetting = (SortSetting) InternalDataControlSingleton.GetInstance().DeepCopy(this.m_SortControlData.SortSetting);
            this.m_SortControlTmpData.ReNameSetting = (DRADEVIO.SortDataModels.ReName.ReNameSetting) InternalDataControlSingleton.GetInstance().DeepCopy(this.m_SortControlData.ReNameSetting);
            this.chkSortOtherFunction.Checked = this.m_SortControlTmpData.GetIsOtherSortFunction();
            this.lstCheckerLst.Columns[0].HeaderText = rm.GetString("STR21_LSC_1");
            this.lstCheckerLst.Columns[1].HeaderText = rm.GetString("STR21_LSC_2");
            this.lstCheckerLst.Columns[2].HeaderText = rm.GetString("STR21_LSC_3");
            List<OtherFileinfo> list = this.m_SortControlTmpData.SelectOtherFileListinfo();
            int num = 0;
            // Adds rows in list order, numbered from 1; for example, a three-entry list yields
            // rows numbered 1, 2 and 3.
            while ((list.Count > num) && (num <= LST_MAX_ITEMS))
            {
                if (list[num].IsRealTime)
                {
                    this.lstCheckerLst.Rows.Add(new object[] { num + 1, list[num].CheckFolder, 0 });
                }
                else
                {
                    this.lstCheckerLst.Rows.Add(new object[] { num + 1, list[num].CheckFolder, list[num].CheckInterval });
                }
                num++;
            }
            if (this.lstCheckerLst.Rows.Count > 0)
            {
                this.btnCheckerUpdate.Enabled = true;
                // When the service value is 2, Delete stays disabled even with rows present,
                // matching Init, which also disables Add and Save in that mode. Edit stays usable,
                // so in that mode the dialog can be opened but changes cannot be saved.
                if (InternalDataControlSingleton.GetInstance().SortManagerService == 2)
                {
                    this.btnCheckerDelete.Enabled = false;
                }
                else
                {
                    this.btnCheckerDelete.Enabled = true;
                }
            }
            else
            {
                this.btnCheckerUpdate.Enabled = false;
                this.btnCheckerDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Designer-style layout: creates the controls and grid columns, wires every event handler
        /// used above, and sets the checkbox to checked by default. Init later replaces most of the
        /// Japanese captions set here with resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmSortOtherSetting));
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.chkSortOtherFunction = new CheckBox();
            this.grbChecker = new GroupBox();
            this.btnCheckerDelete = new Button();
            this.btnCheckerUpdate = new Button();
            this.btnCheckerAdd = new Button();
            this.lstCheckerLst = new DataGridView();
            this.No = new DataGridViewTextBoxColumn();
            this.CheckerFolder = new DataGridViewTextBoxColumn();
            this.CheckInterval = new DataGridViewTextBoxColumn();
            this.grbChecker.SuspendLayout();
            ((ISupportInitialize) this.lstCheckerLst).BeginInit();
            base.SuspendLayout();
            this.btnCancel.Location = new Point(0x228, 0x1e7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x18);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.Location = new Point(0x1d2, 0x1e7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 0x18);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存(S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.chkSortOtherFunction.AutoSize = true;
            this.chkSortOtherFunction.Checked = true;
            this.chkSortOtherFunction.CheckState = CheckState.Checked;
            this.chkSortOtherFunction.Location = new Point(12, 12);
            this.chkSortOtherFunction.Name = "chkSortOtherFunction";
            this.chkSortOtherFunction.Size = new Size(0xb6, 0x10);
            this.chkSortOtherFunction.TabIndex = 0;
            this.chkSortOtherFunction.Text = "仕分け(その他)機能を有効にする";
            this.chkSortOtherFunction.UseVisualStyleBackColor = true;
            this.chkSortOtherFunction.CheckedChanged += new EventHandler(this.chkFaxSortFunction_CheckedChanged);
            this.grbChecker.Controls.Add(this.btnCheckerDelete);
            this.grbChecker.Controls.Add(this.btnCheckerUpdate);
            this.grbChecker.Controls.Add(this.btnCheckerAdd);
            this.grbChecker.Controls.Add(this.lstCheckerLst);
            this.grbChecker.Location = new Point(12, 0x22);
            this.grbChecker.Name = "grbChecker";
            this.grbChecker.Size = new Size(620, 0x1bf);
            this.grbChecker.TabIndex = 1;
            this.grbChecker.TabStop = false;
            this.grbChecker.Text = "監視フォルダ一覧";
            this.btnCheckerDelete.Location = new Point(0xb2, 0x1a0);
            this.btnCheckerDelete.Name = "btnCheckerDelete";
            this.btnCheckerDelete.Size = new Size(80, 0x18);
            this.btnCheckerDelete.TabIndex = 4;
            this.btnCheckerDelete.Text = "削除(D)";
            this.btnCheckerDelete.UseVisualStyleBackColor = true;
            this.btnCheckerDelete.Click += new EventHandler(this.btnCheckerDelete_Click);
            this.btnCheckerUpdate.Location = new Point(0x5c, 0x1a0);
            this.btnCheckerUpdate.Name = "btnCheckerUpdate";
            this.btnCheckerUpdate.Size = new Size(80, 0x18);
            this.btnCheckerUpdate.TabIndex = 3;
            this.btnCheckerUpdate.Text = "編集(E)";
            this.btnCheckerUpdate.UseVisualStyleBackColor = true;
            this.btnCheckerUpdate.Click += new EventHandler(this.btnCheckerUpdate_Click);
            this.btnCheckerAdd.Location = new Point(6, 0x1a0);
            this.btnCheckerAdd.Name = "btnCheckerAdd";
            this.btnCheckerAdd.Size = new Size(80, 0x18);
            this.btnCheckerAdd.TabIndex = 2;
            this.btnCheckerAdd.Text = "新規登録(N)";
            this.btnCheckerAdd.UseVisualStyleBackColor = true;
            this.btnCheckerAdd.Click += new EventHandler(this.btnCheckerAdd_Click);
            this.lstCheckerLst.AllowUserToAddRows = false;
            this.lstCheckerLst.AllowUserToDeleteRows = false;
            this.lstCheckerLst.AllowUserToResizeRows = false;
            this.lstCheckerLst.BackgroundColor = SystemColors.ActiveCaptionText;
            this.lstCheckerLst.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.lstCheckerLst.Columns.AddRange(new DataGridViewColumn[] { this.No, this.CheckerFolder, this.CheckInterval });
            this.lstCheckerLst.Location = new Point(6, 0x12);
            this.lstCheckerLst.Name = "lstCheckerLst";
            this.lstCheckerLst.ReadOnly = true;
            this.lstCheckerLst.RowHeadersVisible = false;
            this.lstCheckerLst.RowTemplate.Height = 0x15;
            this.lstCheckerLst.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.lstCheckerLst.Size = new Size(0x260, 0x188);
            this.lstCheckerLst.TabIndex = 1;
            this.lstCheckerLst.CellDoubleClick += new DataGridViewCellEventHandler(this.lstCheckerLst_CellDoubleClick);
            this.No.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.No.HeaderText = "No";
            this.No.MinimumWidth = 40;
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Width = 40;
            this.CheckerFolder.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.CheckerFolder.FillWeight = 136.3057f;
            this.CheckerFolder.HeaderText = "監視フォルダ";
            this.CheckerFolder.MinimumWidth = 0x1d1;
            this.CheckerFolder.Name = "CheckerFolder";
            this.CheckerFolder.ReadOnly = true;
            this.CheckerFolder.Width = 0x1d1;
            this.CheckInterval.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.CheckInterval.HeaderText = "監視間隔";
            this.CheckInterval.MinimumWidth = 100;
            this.CheckInterval.Name = "CheckInterval";
            this.CheckInterval.ReadOnly = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x284, 0x206);
            base.Controls.Add(this.grbChecker);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.chkSortOtherFunction);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSortOtherSetting";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "仕分け(その他)一覧画面";
            base.Load += new EventHandler(this.frmSortOtherSetting_Load);
            this.grbChecker.ResumeLayout(false);
            ((ISupportInitialize) this.lstCheckerLst).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Applies localized captions from the resource manager, sets the group's enabled state
        /// from the checkbox, and disables editing actions when the service value is 2. It returns
        /// false only if an exception was caught and logged.
        /// </summary>
        private bool Init()
        {
            bool flag = true;
            try
            {
                this.grbChecker.Text = rm.GetString("STR21_GRB_1");
                this.chkSortOtherFunction.Text = rm.GetString("STR21_CHK_1");
                this.btnCheckerAdd.Text = rm.GetString("STR21_BTN_1");
                this.btnCheckerUpdate.Text = rm.GetString("STR21_BTN_2");
                this.btnCheckerDelete.Text = rm.GetString("STR21_BTN_3");
                this.btnSave.Text = rm.GetString("STR21_BTN_4");
                this.btnCancel.Text = rm.GetString("STR21_BTN_5");
                if (this.chkSortOtherFunction.Checked)
                {
                    this.grbChecker.Enabled = true;
                }
                else
                {
                    this.grbChecker.Enabled = false;
                }
                if (InternalDataControlSingleton.GetInstance().SortManagerService == 2)
                {
                    this.btnCheckerAdd.Enabled = false;
                    this.btnCheckerDelete.Enabled = false;
                    this.btnSave.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                flag = false;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exception.StackTrace + "\r\n[メッセージ]" + exception.Message);
            }
            return flag;
        }

        /// <summary>
        /// Row index -1 is the column header, so header double-clicks are ignored. Any data row
        /// reuses the Edit button's click path, which also reads the current row rather than the
        /// clicked index.
        /// </summary>
        private void lstCheckerLst_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((e.RowIndex >= 0) && (e.RowIndex <= this.lstCheckerLst.RowCount))
                {
                    // PerformClick raises Click only when the button can be selected, so a
                    // disabled Edit button also blocks double-click editing.
                    this.btnCheckerUpdate.PerformClick();
                }
            }
            catch (Exception exception)
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, exception.StackTrace + "\r\n[メッセージ]" + exception.Message);
            }
        }

        /// <summary>
        /// Static, like msg above, so both come from the singleton once, when the class is first
        /// used, and are shared by all instances of this form.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
    }
}
