/*
 * Shows a modal settings dialog for one scan-purpose button (UseButton): its name, its sort target
 * and linked notice, the scan file type, resolution and color, and its file and folder rename
 * rules. Each constructor runs InitializeComponent and then InitDataSetting, which fills the combo
 * boxes and the parallel lists that map combo indexes back to SortInfo and ReNameList records. The
 * editing constructor then runs InitSetting to select the values already stored in the UseButton.
 * Which rename controls are enabled depends on the shared rename setting and on ScanSortDisplay,
 * both re-read from SortDataAccess at each step. On save, DataCheck validates the inputs,
 * btnSave_Click writes them back into m_UseButton, and the caller reads the result with
 * GetUseButton after a DialogResult of OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Common;
using SortManagerSetting.Control;

namespace SortManagerSetting.Panel
{
  public class frmMFPUseButton : Form
  {
    /// <summary>
    /// Shared resource manager for every UI string; each caption, combo item and grid row label is
    /// fetched from it by key.
    /// </summary>
    private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
    /// <summary>
    /// Message catalog used by DataCheck; each message is looked up by screen id "16", a message
    /// number and the ERR type name.
    /// </summary>
    private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
    /// <summary>
    /// Holds the same literal that cmbSortName_SelectedIndexChanged compares against directly to
    /// detect a sort target with no linked notice.
    /// </summary>
    private const string m_constStrID = "NOTICE_NON";
    /// <summary>
    /// The button being edited: a new instance in the add constructor, the caller's object in the
    /// edit constructor, and the object that btnSave_Click fills and GetUseButton returns.
    /// </summary>
    private UseButton m_UseButton;
    /// <summary>
    /// File rename rules (target 0, type 0), kept in the same order as the cmbReNameFile items so
    /// that an index into one addresses the other.
    /// </summary>
    private List<ReNameList> m_RnameDataFile;
    /// <summary>
    /// Folder rename rules (target 1, type 0), kept parallel to the cmbReNameFolder items.
    /// </summary>
    private List<ReNameList> m_RnameDataFolder;
    /// <summary>
    /// SortInfo records in the same order as the cmbSortName items; btnSave_Click reads ID and
    /// NoticeID through cmbSortName.SelectedIndex.
    /// </summary>
    private List<SortInfo> m_lstSortID;
    private PanelControlDataAccess m_PanelControlData;
    private NoticeDataAccess m_NoticeDataAcc;
    private SortDataAccess m_SortDataAccess;
    /// <summary>
    /// Backing list for the five level combo boxes. Entry 0 is a placeholder with only ReName set,
    /// and the folder rename rules follow it, so combo index 0 means no rule and index k maps to
    /// entry k.
    /// </summary>
    private List<ReNameList> m_lstReNameFold;
    /// <summary>
    /// These combo boxes are created in code. InitDataSetting adds them as child controls of
    /// lstUseButton, and frmMFPUseButton_Load lays each one over column 1 of grid rows 0 to 4.
    /// </summary>
    private ComboBox m_cmbTemp_1;
    private ComboBox m_cmbTemp_2;
    private ComboBox m_cmbTemp_3;
    private ComboBox m_cmbTemp_4;
    private ComboBox m_cmbTemp_5;
    private IContainer components;
    private Label lblScanBtnName;
    private ComboBox cmbReNameFolder;
    private Label lblReNameSort;
    private TextBox txtScanBtnName;
    private Label lblSortName;
    private Button btnSave;
    private Button btnCancel;
    private ComboBox cmbReNameFile;
    private Label lblReNameFile;
    private GroupBox grbSort;
    private ComboBox cmbFourthTree;
    private ComboBox cmbThirdTree;
    private ComboBox cmbSecondTree;
    private ComboBox cmbFirstTree;
    private Label lblFourthTree;
    private Label lblThirdTree;
    private Label lblSecondTree;
    private Label lblFirstTree;
    private GroupBox grbReNameSetting;
    private CheckBox chkMakeFolder;
    private GroupBox grbFolder;
    private ComboBox cmbSortName;
    private Label lblReNameFolder;
    private Label lblTitleNotice;
    private GroupBox grbRead;
    private Label lblFile;
    private ComboBox cmbFileType;
    private Label lblRes;
    private ComboBox cmbResolution;
    private ComboBox cmbColor;
    private Label lblColor;
    private GroupBox grbUseBtnSetting;
    private Label lblNoticName;
    private CheckBox chkMakeFile;
    private DataGridView lstUseButton;
    private DataGridViewTextBoxColumn UseButtonName;
    private DataGridViewTextBoxColumn FileType;
    private Label lblFileExplanation;

    /// <summary>
    /// Add mode: m_UseButton starts empty, the lists are filled, and the three scan combos are set
    /// to their first entry, which relies on InitDataSetting having already added their items.
    /// </summary>
    public frmMFPUseButton(PanelControlDataAccess objPanelControlData)
    {
      this.m_UseButton = new UseButton();
      this.m_PanelControlData = objPanelControlData;
      this.m_lstSortID = new List<SortInfo>();
      this.m_lstReNameFold = new List<ReNameList>();
      this.m_RnameDataFile = new List<ReNameList>();
      this.m_RnameDataFolder = new List<ReNameList>();
      this.m_NoticeDataAcc = InternalDataControlSingleton.GetInstance().NoticeDataAccess;
      this.m_SortDataAccess = InternalDataControlSingleton.GetInstance().SortDataAccess;
      // The level combos must exist before InitDataSetting runs, because it configures them and
      // attaches them to the grid.
      this.m_cmbTemp_1 = new ComboBox();
      this.m_cmbTemp_2 = new ComboBox();
      this.m_cmbTemp_3 = new ComboBox();
      this.m_cmbTemp_4 = new ComboBox();
      this.m_cmbTemp_5 = new ComboBox();
      // InitializeComponent has to run first so that the designer controls exist when
      // InitDataSetting fills them.
      this.InitializeComponent();
      int num = this.InitDataSetting() ? 1 : 0;
      this.cmbFileType.SelectedIndex = 0;
      this.cmbResolution.SelectedIndex = 0;
      this.cmbColor.SelectedIndex = 0;
    }

    /// <summary>
    /// Edit mode: does the same loading as the add constructor, then InitSetting selects the values
    /// stored in useButtonData.
    /// </summary>
    public frmMFPUseButton(
      PanelControlDataAccess objPanelControlData,
      UseButton useButtonData)
    {
      this.m_UseButton = useButtonData;
      this.m_PanelControlData = objPanelControlData;
      this.m_lstSortID = new List<SortInfo>();
      this.m_lstReNameFold = new List<ReNameList>();
      this.m_RnameDataFile = new List<ReNameList>();
      this.m_RnameDataFolder = new List<ReNameList>();
      this.m_NoticeDataAcc = InternalDataControlSingleton.GetInstance().NoticeDataAccess;
      this.m_SortDataAccess = InternalDataControlSingleton.GetInstance().SortDataAccess;
      this.m_cmbTemp_1 = new ComboBox();
      this.m_cmbTemp_2 = new ComboBox();
      this.m_cmbTemp_3 = new ComboBox();
      this.m_cmbTemp_4 = new ComboBox();
      this.m_cmbTemp_5 = new ComboBox();
      this.InitializeComponent();
      int num = this.InitDataSetting() ? 1 : 0;
      // InitSetting must follow InitDataSetting, because it searches m_lstSortID, m_RnameDataFile,
      // m_RnameDataFolder and m_lstReNameFold, which stay empty until then.
      int num1 = this.InitSetting() ? 1 : 0;
    }

    /// <summary>
    /// Pushes the stored values of m_UseButton into the controls by mapping stored IDs to combo
    /// indexes. If any step throws, it logs the error and returns false; the steps after the
    /// failing one are skipped and keep the state InitDataSetting left.
    /// </summary>
    private bool InitSetting()
    {
      bool flag = true;
      int num1 = -1;
      int num2 = -1;
      try
      {
        this.txtScanBtnName.Text = this.m_UseButton.ScanBtnName;
        // Linear search for the stored sort ID. With no match, cmbSortName keeps no selection,
        // which DataCheck later rejects while the combo is enabled.
        for (int index = 0; index < this.m_lstSortID.Count; ++index)
        {
          if (this.m_lstSortID[index].ID == this.m_UseButton.SortInfoID)
          {
            this.cmbSortName.SelectedIndex = index;
            break;
          }
        }
        if (this.cmbSortName.Items.Count > 0 && this.cmbSortName.SelectedIndex < 0)
          this.cmbSortName.SelectedIndex = -1;
        // Stored codes are offset from combo indexes: FileType and Color are 1-based and
        // Resolution starts at 2, so Resolution 2 selects index 0 and Resolution 5 selects index
        // 3. btnSave_Click applies the reverse offsets. A code outside the list makes the
        // assignment throw.
        this.cmbFileType.SelectedIndex = this.m_UseButton.FileType - 1;
        this.cmbResolution.SelectedIndex = this.m_UseButton.Resolution - 2;
        this.cmbColor.SelectedIndex = this.m_UseButton.Color - 1;
        // Changing Checked also fires chkMakeFile_CheckedChanged; setting Enabled here covers the
        // case where the value does not change and no event fires.
        if (this.m_UseButton.IsReNameFile)
        {
          this.chkMakeFile.Checked = true;
          this.cmbReNameFile.Enabled = true;
        }
        else
        {
          this.chkMakeFile.Checked = false;
          this.cmbReNameFile.Enabled = false;
        }
        // num1 stays -1 when the stored file rule ID is not in the list, which leaves
        // cmbReNameFile with no selection.
        for (int index = 0; index < this.m_RnameDataFile.Count; ++index)
        {
          if (this.m_UseButton.ReNameIDFile == this.m_RnameDataFile[index].Id)
          {
            num1 = index;
            break;
          }
        }
        this.cmbReNameFile.SelectedIndex = num1;
        if (this.cmbReNameFile.Items.Count > 0 && this.cmbReNameFile.SelectedIndex < 0)
          this.cmbReNameFile.SelectedIndex = -1;
        // When this changes Checked to true, chkMakeFolder_CheckedChanged enables the group that
        // matches ScanSortDisplay; the switch below sets the same state even when no event fires.
        if (this.m_UseButton.IsReNameFolder)
          this.chkMakeFolder.Checked = true;
        else
          this.chkMakeFolder.Checked = false;
        ScanSortSetting scanSortSetting = this.m_SortDataAccess.GetScanSortSetting();
        // Display value 0 gates grbFolder and display value 2 gates the level grid group; any
        // other value leaves both as InitDataSetting disabled them.
        switch (scanSortSetting.ScanSortDisplay)
        {
          case 0:
            if (this.chkMakeFolder.Checked)
            {
              this.grbFolder.Enabled = true;
              break;
            }
            this.grbFolder.Enabled = false;
            break;
          case 2:
            if (this.chkMakeFolder.Checked)
            {
              this.grbUseBtnSetting.Enabled = true;
              break;
            }
            this.grbUseBtnSetting.Enabled = false;
            break;
        }
        // Same ID-to-index search as for the file rule, this time over the folder rules.
        for (int index = 0; index < this.m_RnameDataFolder.Count; ++index)
        {
          if (this.m_UseButton.ReNameIDFolder == this.m_RnameDataFolder[index].Id)
          {
            num2 = index;
            break;
          }
        }
        this.cmbReNameFolder.SelectedIndex = num2;
        if (this.cmbReNameFolder.Items.Count > 0 && this.cmbReNameFolder.SelectedIndex < 0)
          this.cmbReNameFolder.SelectedIndex = -1;
        // The shared rename switch overrides everything above: when it is off, the whole rename
        // group is disabled, including its child groups.
        if (this.m_SortDataAccess.GetReNameSetting().IsReNameFunction)
          this.grbReNameSetting.Enabled = true;
        else
          this.grbReNameSetting.Enabled = false;
        // MaxMakeFoler is the count of level IDs saved by btnSave_Click, so case N restores the
        // first N entries of RenameIDFolderList into level combos 1 to N. The combos are set in
        // order because each assignment fires the cascade handler that enables the next combo. An
        // ID not found in m_lstReNameFold leaves that combo on placeholder index 0, and counts
        // outside 1 to 5 restore nothing.
        switch (this.m_UseButton.MaxMakeFoler)
        {
          case 1:
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[0])
              {
                this.m_cmbTemp_1.SelectedIndex = index;
                break;
              }
            }
            break;
          case 2:
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[0])
              {
                this.m_cmbTemp_1.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[1])
              {
                this.m_cmbTemp_2.SelectedIndex = index;
                break;
              }
            }
            break;
          case 3:
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[0])
              {
                this.m_cmbTemp_1.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[1])
              {
                this.m_cmbTemp_2.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[2])
              {
                this.m_cmbTemp_3.SelectedIndex = index;
                break;
              }
            }
            break;
          case 4:
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[0])
              {
                this.m_cmbTemp_1.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[1])
              {
                this.m_cmbTemp_2.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[2])
              {
                this.m_cmbTemp_3.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[3])
              {
                this.m_cmbTemp_4.SelectedIndex = index;
                break;
              }
            }
            break;
          case 5:
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[0])
              {
                this.m_cmbTemp_1.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[1])
              {
                this.m_cmbTemp_2.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[2])
              {
                this.m_cmbTemp_3.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[3])
              {
                this.m_cmbTemp_4.SelectedIndex = index;
                break;
              }
            }
            for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
            {
              if (this.m_lstReNameFold[index].Id == this.m_UseButton.RenameIDFolderList[4])
              {
                this.m_cmbTemp_5.SelectedIndex = index;
                break;
              }
            }
            break;
        }
      }
      catch (Exception ex)
      {
        flag = false;
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
      return flag;
    }

    /// <summary>
    /// Loads the reference data once (sort targets, fixed scan options, rename rules and the five
    /// level rows) and sets the default enabled state. If any call throws, it logs the error and
    /// returns false, and the controls may be only partly filled.
    /// </summary>
    private bool InitDataSetting()
    {
      bool flag = true;
      try
      {
        // cmbSortName items and m_lstSortID entries are appended together so that their indexes
        // stay aligned.
        foreach (SortInfo sortInfoList in this.m_SortDataAccess.SelectSortInfoList())
        {
          this.cmbSortName.Items.Add(sortInfoList.SortName);
          this.m_lstSortID.Add(sortInfoList);
        }
        // Adds four fixed choices each for file type, resolution and color, in the order that the
        // index offsets in InitSetting and btnSave_Click assume.
        this.cmbFileType.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_1"));
        this.cmbFileType.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_2"));
        this.cmbFileType.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_3"));
        this.cmbFileType.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_4"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_5"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_6"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_7"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_8"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_9"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_10"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_11"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_12"));
        List<ReNameList> reNameList = this.m_SortDataAccess.SelectRenameList();
        // Rules are split by ReNameTarget: target 0 goes to the file list and target 1 to the
        // folder list. Rules with a ReNameType other than 0, or with any other target, are left
        // out of both.
        for (int index = 0; reNameList.Count > index; ++index)
        {
          if (reNameList[index].ReNameTarget == 0 && reNameList[index].ReNameType == 0)
          {
            this.cmbReNameFile.Items.Add((object) reNameList[index].ReName);
            this.m_RnameDataFile.Add(reNameList[index]);
          }
          else if (reNameList[index].ReNameTarget == 1 && reNameList[index].ReNameType == 0)
          {
            this.cmbReNameFolder.Items.Add((object) reNameList[index].ReName);
            this.m_RnameDataFolder.Add(reNameList[index]);
          }
        }
        // Default state before any stored values apply: file and folder renaming unchecked and
        // both folder groups disabled. InitSetting may change these afterwards.
        this.chkMakeFile.Checked = false;
        this.cmbReNameFile.Enabled = false;
        this.chkMakeFolder.Checked = false;
        this.grbFolder.Enabled = false;
        this.grbUseBtnSetting.Enabled = false;
        if (!this.m_SortDataAccess.GetReNameSetting().IsReNameFunction)
          this.grbReNameSetting.Enabled = false;
        else
          this.grbReNameSetting.Enabled = true;
        // The sort target combo is only usable when the display value is 2. With value 0 it is
        // disabled, DataCheck skips its check, and btnSave_Click keeps the stored SortInfoID.
        switch (this.m_SortDataAccess.GetScanSortSetting().ScanSortDisplay)
        {
          case 0:
            this.cmbSortName.Enabled = false;
            this.lblNoticName.Enabled = false;
            break;
          case 2:
            this.cmbSortName.Enabled = true;
            this.lblNoticName.Enabled = true;
            break;
        }
        // The level combos stay hidden until frmMFPUseButton_Load positions them over the grid
        // cells. DropDownList blocks free text, so SelectedIndex always refers to a list entry.
        this.m_cmbTemp_1.Visible = false;
        this.m_cmbTemp_2.Visible = false;
        this.m_cmbTemp_3.Visible = false;
        this.m_cmbTemp_4.Visible = false;
        this.m_cmbTemp_5.Visible = false;
        this.m_cmbTemp_1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_cmbTemp_2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_cmbTemp_3.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_cmbTemp_4.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_cmbTemp_5.DropDownStyle = ComboBoxStyle.DropDownList;
        // These handlers chain levels 1 to 4 so that each one controls the next; level 5 gets none
        // because no combo follows it. They are attached before the items are selected below, so
        // selecting index 0 on level 1 already runs the cascade and disables levels 2 to 5.
        this.m_cmbTemp_1.SelectedIndexChanged += new EventHandler(this.cmb_Temp1_SelectedIndexChanged);
        this.m_cmbTemp_2.SelectedIndexChanged += new EventHandler(this.cmb_Temp2_SelectedIndexChanged);
        this.m_cmbTemp_3.SelectedIndexChanged += new EventHandler(this.cmb_Temp3_SelectedIndexChanged);
        this.m_cmbTemp_4.SelectedIndexChanged += new EventHandler(this.cmb_Temp4_SelectedIndexChanged);
        this.lstUseButton.Controls.Add((System.Windows.Forms.Control) this.m_cmbTemp_1);
        this.lstUseButton.Controls.Add((System.Windows.Forms.Control) this.m_cmbTemp_2);
        this.lstUseButton.Controls.Add((System.Windows.Forms.Control) this.m_cmbTemp_3);
        this.lstUseButton.Controls.Add((System.Windows.Forms.Control) this.m_cmbTemp_4);
        this.lstUseButton.Controls.Add((System.Windows.Forms.Control) this.m_cmbTemp_5);
        // Adds exactly five rows, one per level combo. frmMFPUseButton_Load reads the cell
        // rectangles of rows 0 to 4, so the row count and the combo count must match.
        this.lstUseButton.Rows.Add((object) frmMFPUseButton.rm.GetString("STR16_TXT_1"));
        this.lstUseButton.Rows.Add((object) frmMFPUseButton.rm.GetString("STR16_TXT_2"));
        this.lstUseButton.Rows.Add((object) frmMFPUseButton.rm.GetString("STR16_TXT_3"));
        this.lstUseButton.Rows.Add((object) frmMFPUseButton.rm.GetString("STR16_TXT_4"));
        this.lstUseButton.Rows.Add((object) frmMFPUseButton.rm.GetString("STR16_TXT_5"));
        // Sorting is disabled so that the row order cannot drift away from the fixed combo
        // positions.
        this.lstUseButton.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
        this.lstUseButton.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
        // The placeholder at index 0 carries only a display name; saving skips any combo left on
        // it.
        ReNameList reNameList1 = new ReNameList();
        reNameList1.ReName = frmMFPUseButton.rm.GetString("STR16_NTC_2");
        this.m_lstReNameFold.Add(reNameList1);
        // Only folder rules (target 1, type 0) are offered as levels, and they come after the
        // placeholder.
        for (int index = 0; index < reNameList.Count; ++index)
        {
          if (reNameList[index].ReNameTarget == 1 && reNameList[index].ReNameType == 0)
            this.m_lstReNameFold.Add(reNameList[index]);
        }
        for (int index = 0; index < this.m_lstReNameFold.Count; ++index)
        {
          this.m_cmbTemp_1.Items.Add((object) this.m_lstReNameFold[index].ReName);
          this.m_cmbTemp_2.Items.Add((object) this.m_lstReNameFold[index].ReName);
          this.m_cmbTemp_3.Items.Add((object) this.m_lstReNameFold[index].ReName);
          this.m_cmbTemp_4.Items.Add((object) this.m_lstReNameFold[index].ReName);
          this.m_cmbTemp_5.Items.Add((object) this.m_lstReNameFold[index].ReName);
        }
        // Every level starts on the first entry, the placeholder, which means no level is set.
        if (this.m_lstReNameFold.Count > 0)
        {
          this.m_cmbTemp_1.SelectedIndex = 0;
          this.m_cmbTemp_2.SelectedIndex = 0;
          this.m_cmbTemp_3.SelectedIndex = 0;
          this.m_cmbTemp_4.SelectedIndex = 0;
          this.m_cmbTemp_5.SelectedIndex = 0;
        }
        else
        {
          this.m_cmbTemp_1.SelectedIndex = -1;
          this.m_cmbTemp_2.SelectedIndex = -1;
          this.m_cmbTemp_3.SelectedIndex = -1;
          this.m_cmbTemp_4.SelectedIndex = -1;
          this.m_cmbTemp_5.SelectedIndex = -1;
        }
      }
      catch (Exception ex)
      {
        flag = false;
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
      return flag;
    }

    /// <summary>
    /// Validates the form in a fixed order and stops at the first failure: the failing control is
    /// colored red and focused, a screen 16 error message is shown, and false is returned. Colors
    /// from a previous attempt are cleared first so that only the current error is highlighted.
    /// </summary>
    private bool DataCheck()
    {
      this.txtScanBtnName.BackColor = Color.Empty;
      this.cmbSortName.BackColor = Color.Empty;
      this.cmbReNameFile.BackColor = Color.Empty;
      this.cmbReNameFolder.BackColor = Color.Empty;
      this.m_cmbTemp_1.BackColor = Color.Empty;
      this.m_cmbTemp_2.BackColor = Color.Empty;
      this.m_cmbTemp_3.BackColor = Color.Empty;
      this.m_cmbTemp_4.BackColor = Color.Empty;
      this.m_cmbTemp_5.BackColor = Color.Empty;
      // An empty name is rejected with message 1 before any uniqueness check.
      if (this.txtScanBtnName.Text == "")
      {
        this.txtScanBtnName.BackColor = Color.Red;
        this.txtScanBtnName.Focus();
        MessageControl.OutPutMessage(frmMFPUseButton.msg.GetMessage("16", 1, EnumMsgTypeID.ERR.ToString()));
        return false;
      }
      // The name is passed to m_PanelControlData.CheckUseButton only when it is new or differs
      // from the stored name, so keeping the existing name while editing does not collide with
      // itself. A false result gives message 5.
      if (this.m_UseButton.ScanBtnName == "" || this.m_UseButton.ScanBtnName != this.txtScanBtnName.Text)
      {
        if (!this.m_PanelControlData.CheckUseButton(this.txtScanBtnName.Text))
        {
          this.txtScanBtnName.BackColor = Color.Red;
          this.txtScanBtnName.Focus();
          MessageControl.OutPutMessage(frmMFPUseButton.msg.GetMessage("16", 5, EnumMsgTypeID.ERR.ToString()));
          return false;
        }
      }
      // A sort target is required only while cmbSortName is enabled, which depends on the display
      // setting.
      if (this.cmbSortName.Enabled && this.cmbSortName.SelectedIndex < 0)
      {
        this.cmbSortName.BackColor = Color.Red;
        this.cmbSortName.Focus();
        MessageControl.OutPutMessage(frmMFPUseButton.msg.GetMessage("16", 2, EnumMsgTypeID.ERR.ToString()));
        return false;
      }
      ReNameSetting reNameSetting = this.m_SortDataAccess.GetReNameSetting();
      // Rename checks apply only when the shared rename switch is on; otherwise the rename choices
      // are not validated and btnSave_Click does not save them.
      if (reNameSetting.IsReNameFunction)
      {
        if (this.chkMakeFile.Checked && this.cmbReNameFile.SelectedIndex < 0)
        {
          this.cmbReNameFile.BackColor = Color.Red;
          this.cmbReNameFile.Focus();
          MessageControl.OutPutMessage(frmMFPUseButton.msg.GetMessage("16", 3, EnumMsgTypeID.ERR.ToString()));
          return false;
        }
        if (this.chkMakeFolder.Checked)
        {
          switch (this.m_SortDataAccess.GetScanSortSetting().ScanSortDisplay)
          {
            case 0:
              // With display value 0, a single folder rule must be chosen.
              if (this.cmbReNameFolder.SelectedIndex < 0)
              {
                this.cmbReNameFolder.BackColor = Color.Red;
                this.cmbReNameFolder.Focus();
                MessageControl.OutPutMessage(frmMFPUseButton.msg.GetMessage("16", 4, EnumMsgTypeID.ERR.ToString()));
                return false;
              }
              break;
            case 2:
              // With display value 2, at least one level must hold a real rule, meaning an index
              // above 0. If all five are on the placeholder, the check fails with message 4,
              // highlighted on level 1.
              if (this.m_cmbTemp_1.SelectedIndex <= 0 && this.m_cmbTemp_2.SelectedIndex <= 0 && (this.m_cmbTemp_3.SelectedIndex <= 0 && this.m_cmbTemp_4.SelectedIndex <= 0) && this.m_cmbTemp_5.SelectedIndex <= 0)
              {
                this.m_cmbTemp_1.BackColor = Color.Red;
                this.m_cmbTemp_1.Focus();
                MessageControl.OutPutMessage(frmMFPUseButton.msg.GetMessage("16", 4, EnumMsgTypeID.ERR.ToString()));
                return false;
              }
              break;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Closes without touching m_UseButton; the designer sets this button's DialogResult to Cancel.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Saves the form into m_UseButton only after DataCheck passes, then returns OK. If any
    /// assignment throws, the error is logged and the dialog stays open, possibly with m_UseButton
    /// partly updated.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      bool flag = true;
      try
      {
        flag = this.DataCheck();
        if (flag)
        {
          this.m_UseButton.ScanBtnName = this.txtScanBtnName.Text;
          // When the combo is disabled, the stored SortInfoID and NoticeInfoID are kept.
          if (this.cmbSortName.Enabled)
          {
            this.m_UseButton.SortInfoID = this.m_lstSortID[this.cmbSortName.SelectedIndex].ID;
            this.m_UseButton.NoticeInfoID = this.m_lstSortID[this.cmbSortName.SelectedIndex].NoticeID;
          }
          // Reverses the offsets used in InitSetting: index 0 saves FileType 1, Resolution 2 and
          // Color 1.
          this.m_UseButton.FileType = this.cmbFileType.SelectedIndex + 1;
          this.m_UseButton.Resolution = this.cmbResolution.SelectedIndex + 2;
          this.m_UseButton.Color = this.cmbColor.SelectedIndex + 1;
          // With the rename switch off, every rename field keeps its previous value.
          if (this.m_SortDataAccess.GetReNameSetting().IsReNameFunction)
          {
            if (this.chkMakeFile.Checked)
            {
              this.m_UseButton.IsReNameFile = true;
              // The rule ID is found by matching the selected text against ReName, so with
              // duplicate names the first rule in list order wins. With no selection, the ID is
              // saved as an empty string.
              if (this.cmbReNameFile.SelectedItem == null)
              {
                this.m_UseButton.ReNameIDFile = "";
              }
              else
              {
                for (int index = 0; index < this.m_RnameDataFile.Count; ++index)
                {
                  if (this.cmbReNameFile.SelectedItem.ToString() == this.m_RnameDataFile[index].ReName)
                  {
                    this.m_UseButton.ReNameIDFile = this.m_RnameDataFile[index].Id;
                    break;
                  }
                }
              }
            }
            else
              this.m_UseButton.IsReNameFile = false;
            ScanSortSetting scanSortSetting = this.m_SortDataAccess.GetScanSortSetting();
            if (this.chkMakeFolder.Checked)
            {
              this.m_UseButton.IsReNameFolder = true;
              // Only the storage for the active display mode is written; the rule data stored for
              // the other mode is left as it was.
              if (scanSortSetting.ScanSortDisplay == 0)
              {
                if (this.cmbReNameFolder.SelectedItem == null)
                {
                  this.m_UseButton.ReNameIDFolder = "";
                }
                else
                {
                  for (int index = 0; index < this.m_RnameDataFolder.Count; ++index)
                  {
                    if (this.cmbReNameFolder.SelectedItem.ToString() == this.m_RnameDataFolder[index].ReName)
                    {
                      this.m_UseButton.ReNameIDFolder = this.m_RnameDataFolder[index].Id;
                      break;
                    }
                  }
                }
              }
              else if (scanSortSetting.ScanSortDisplay == 2)
              {
                // The levels are rebuilt from scratch: each combo above the placeholder appends
                // its rule ID in level order and increments MaxMakeFoler. For example, level 1 on
                // entry 3 and level 2 on entry 1 saves two IDs, entry 3's then entry 1's, with
                // MaxMakeFoler 2, which InitSetting later restores into levels 1 and 2.
                this.m_UseButton.RenameIDFolderList.Clear();
                this.m_UseButton.MaxMakeFoler = 0;
                if (this.m_cmbTemp_1.SelectedIndex > 0)
                {
                  this.m_UseButton.RenameIDFolderList.Add(this.m_lstReNameFold[this.m_cmbTemp_1.SelectedIndex].Id);
                  ++this.m_UseButton.MaxMakeFoler;
                }
                if (this.m_cmbTemp_2.SelectedIndex > 0)
                {
                  this.m_UseButton.RenameIDFolderList.Add(this.m_lstReNameFold[this.m_cmbTemp_2.SelectedIndex].Id);
                  ++this.m_UseButton.MaxMakeFoler;
                }
                if (this.m_cmbTemp_3.SelectedIndex > 0)
                {
                  this.m_UseButton.RenameIDFolderList.Add(this.m_lstReNameFold[this.m_cmbTemp_3.SelectedIndex].Id);
                  ++this.m_UseButton.MaxMakeFoler;
                }
                if (this.m_cmbTemp_4.SelectedIndex > 0)
                {
                  this.m_UseButton.RenameIDFolderList.Add(this.m_lstReNameFold[this.m_cmbTemp_4.SelectedIndex].Id);
                  ++this.m_UseButton.MaxMakeFoler;
                }
                if (this.m_cmbTemp_5.SelectedIndex > 0)
                {
                  this.m_UseButton.RenameIDFolderList.Add(this.m_lstReNameFold[this.m_cmbTemp_5.SelectedIndex].Id);
                  ++this.m_UseButton.MaxMakeFoler;
                }
              }
            }
            else
              this.m_UseButton.IsReNameFolder = false;
          }
          // Setting DialogResult tells a ShowDialog caller that it can read GetUseButton.
          this.DialogResult = DialogResult.OK;
          this.Close();
        }
      }
      catch (Exception ex)
      {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// While the box is checked, enables the folder group for display value 0 or the level grid
    /// group for display value 2; when the box is cleared, disables both. The display setting is
    /// read again on each change.
    /// </summary>
    private void chkMakeFolder_CheckedChanged(object sender, EventArgs e)
    {
      ScanSortSetting scanSortSetting = this.m_SortDataAccess.GetScanSortSetting();
      if (this.chkMakeFolder.Checked)
      {
        this.chkMakeFolder.Checked = true;
        if (scanSortSetting.ScanSortDisplay == 0)
          this.grbFolder.Enabled = true;
        else
          this.grbFolder.Enabled = false;
        if (scanSortSetting.ScanSortDisplay == 2)
          this.grbUseBtnSetting.Enabled = true;
        else
          this.grbUseBtnSetting.Enabled = false;
      }
      else
      {
        this.chkMakeFolder.Checked = false;
        this.grbFolder.Enabled = false;
        this.grbUseBtnSetting.Enabled = false;
      }
    }

    /// <summary>
    /// Returns the object this form edited; its contents reflect the user's input only after an OK
    /// result.
    /// </summary>
    public UseButton GetUseButton()
    {
      return this.m_UseButton;
    }

    /// <summary>
    /// Wired to cmbFileType but empty, so changing the file type does not change the resolution or
    /// color lists.
    /// </summary>
    private void cmbFileType_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Appends the four resolution entries and the four color entries, the same set InitDataSetting
    /// adds, without clearing the lists first.
    /// </summary>
    private void DataSetPDF()
    {
      try
      {
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_5"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_6"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_7"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_8"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_9"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_10"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_11"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_12"));
      }
      catch (Exception ex)
      {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// Appends two resolution entries and three color entries, leaving out STR16_CMB_10.
    /// </summary>
    private void DataSetCompactPDF()
    {
      try
      {
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_5"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_6"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_9"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_11"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_12"));
      }
      catch (Exception ex)
      {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// Appends all four resolution entries and the same three color entries as DataSetCompactPDF.
    /// </summary>
    private void DataSetJpeg()
    {
      try
      {
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_5"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_6"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_7"));
        this.cmbResolution.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_8"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_9"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_11"));
        this.cmbColor.Items.Add((object) frmMFPUseButton.rm.GetString("STR16_CMB_12"));
      }
      catch (Exception ex)
      {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// Runs after the constructor, when the grid has its five rows and its columns laid out. Each
    /// level combo is moved over the column 1 cell of its row, so the read-only grid shows one
    /// dropdown per level. The captions are then loaded from resources.
    /// </summary>
    private void frmMFPUseButton_Load(object sender, EventArgs e)
    {
      Rectangle cellDisplayRectangle = this.lstUseButton.GetCellDisplayRectangle(1, 0, false);
      this.m_cmbTemp_1.Left = cellDisplayRectangle.Left;
      this.m_cmbTemp_1.Top = cellDisplayRectangle.Top;
      this.m_cmbTemp_1.Width = cellDisplayRectangle.Width;
      this.m_cmbTemp_1.Height = cellDisplayRectangle.Height;
      this.m_cmbTemp_1.Visible = true;
      Rectangle rectangle1 = this.lstUseButton.GetCellDisplayRectangle(1, 1, false);
      this.m_cmbTemp_2.Left = rectangle1.Left;
      this.m_cmbTemp_2.Top = rectangle1.Top;
      this.m_cmbTemp_2.Width = rectangle1.Width;
      this.m_cmbTemp_2.Height = rectangle1.Height;
      this.m_cmbTemp_2.Visible = true;
      Rectangle rectangle2 = this.lstUseButton.GetCellDisplayRectangle(1, 2, false);
      this.m_cmbTemp_3.Left = rectangle2.Left;
      this.m_cmbTemp_3.Top = rectangle2.Top;
      this.m_cmbTemp_3.Width = rectangle2.Width;
      this.m_cmbTemp_3.Height = rectangle2.Height;
      this.m_cmbTemp_3.Visible = true;
      Rectangle rectangle3 = this.lstUseButton.GetCellDisplayRectangle(1, 3, false);
      this.m_cmbTemp_4.Left = rectangle3.Left;
      this.m_cmbTemp_4.Top = rectangle3.Top;
      this.m_cmbTemp_4.Width = rectangle3.Width;
      this.m_cmbTemp_4.Height = rectangle3.Height;
      this.m_cmbTemp_4.Visible = true;
      Rectangle rectangle4 = this.lstUseButton.GetCellDisplayRectangle(1, 4, false);
      this.m_cmbTemp_5.Left = rectangle4.Left;
      this.m_cmbTemp_5.Top = rectangle4.Top;
      this.m_cmbTemp_5.Width = rectangle4.Width;
      this.m_cmbTemp_5.Height = rectangle4.Height;
      this.m_cmbTemp_5.Visible = true;
      try
      {
        this.Text = frmMFPUseButton.rm.GetString("STR16_FRM_1");
        this.grbRead.Text = frmMFPUseButton.rm.GetString("STR16_GRB_1");
        this.grbReNameSetting.Text = frmMFPUseButton.rm.GetString("STR16_GRB_2");
        this.grbFolder.Text = frmMFPUseButton.rm.GetString("STR16_GRB_3");
        this.grbSort.Text = frmMFPUseButton.rm.GetString("STR16_GRB_4");
        this.lblScanBtnName.Text = frmMFPUseButton.rm.GetString("STR16_LBL_1");
        this.lblSortName.Text = frmMFPUseButton.rm.GetString("STR16_LBL_2");
        this.lblTitleNotice.Text = frmMFPUseButton.rm.GetString("STR16_LBL_3");
        this.lblFile.Text = frmMFPUseButton.rm.GetString("STR16_LBL_4");
        this.lblRes.Text = frmMFPUseButton.rm.GetString("STR16_LBL_5");
        this.lblColor.Text = frmMFPUseButton.rm.GetString("STR16_LBL_6");
        this.lblReNameFile.Text = frmMFPUseButton.rm.GetString("STR16_LBL_7");
        this.lblReNameFolder.Text = frmMFPUseButton.rm.GetString("STR16_LBL_8");
        this.lstUseButton.Columns[0].HeaderText = frmMFPUseButton.rm.GetString("STR16_LSC_1");
        this.lstUseButton.Columns[1].HeaderText = frmMFPUseButton.rm.GetString("STR16_LSC_2");
        this.chkMakeFile.Text = frmMFPUseButton.rm.GetString("STR16_CHK_1");
        this.chkMakeFolder.Text = frmMFPUseButton.rm.GetString("STR16_CHK_2");
        this.btnSave.Text = frmMFPUseButton.rm.GetString("STR16_BTN_1");
        this.btnCancel.Text = frmMFPUseButton.rm.GetString("STR16_BTN_2");
        this.lblFileExplanation.Text = frmMFPUseButton.rm.GetString("STR16_LBL_9");
        // With SortManagerService equal to 2, the form opens with saving disabled; any other value
        // returns here and leaves the button enabled.
        if (InternalDataControlSingleton.GetInstance().SortManagerService != 2)
          return;
        this.btnSave.Enabled = false;
      }
      catch (Exception ex)
      {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// Shows the notice name linked to the chosen sort target by matching its NoticeID against the
    /// notice folder list. When nothing matches and the ID is the literal NOTICE_NON, a resource
    /// text is shown instead; otherwise the label keeps its previous text.
    /// </summary>
    private void cmbSortName_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool flag = false;
      string noticeId = this.m_lstSortID[this.cmbSortName.SelectedIndex].NoticeID;
      foreach (NoticeFolderSetting noticeFolderList in this.m_NoticeDataAcc.GetNoticeFolderList())
      {
        if (noticeId == noticeFolderList.NoticeInfoID)
        {
          this.lblNoticName.Text = noticeFolderList.NoticeInfoName;
          flag = true;
          break;
        }
      }
      if (flag || !(noticeId == "NOTICE_NON"))
        return;
      this.lblNoticName.Text = frmMFPUseButton.rm.GetString("STR16_NTC_1");
    }

    /// <summary>
    /// Keeps the file rule combo usable only while file renaming is checked.
    /// </summary>
    private void chkMakeFile_CheckedChanged(object sender, EventArgs e)
    {
      if (this.chkMakeFile.Checked)
        this.cmbReNameFile.Enabled = true;
      else
        this.cmbReNameFile.Enabled = false;
    }

    /// <summary>
    /// Cascade rule for the level combos: a level on the placeholder forces every later level to
    /// the placeholder and disables it, and a level with a real rule enables only the next level.
    /// Here level 1 controls levels 2 to 5.
    /// </summary>
    private void cmb_Temp1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.m_cmbTemp_1.SelectedIndex == 0)
      {
        this.m_cmbTemp_2.SelectedIndex = 0;
        this.m_cmbTemp_2.Enabled = false;
        this.m_cmbTemp_3.SelectedIndex = 0;
        this.m_cmbTemp_3.Enabled = false;
        this.m_cmbTemp_4.SelectedIndex = 0;
        this.m_cmbTemp_4.Enabled = false;
        this.m_cmbTemp_5.SelectedIndex = 0;
        this.m_cmbTemp_5.Enabled = false;
      }
      else
      {
        // Only level 2 is opened; levels 3 to 5 are disabled without changing their selections.
        this.m_cmbTemp_2.Enabled = true;
        this.m_cmbTemp_3.Enabled = false;
        this.m_cmbTemp_4.Enabled = false;
        this.m_cmbTemp_5.Enabled = false;
      }
    }

    /// <summary>
    /// Same rule one level down: level 2 controls levels 3 to 5.
    /// </summary>
    private void cmb_Temp2_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.m_cmbTemp_2.SelectedIndex == 0)
      {
        this.m_cmbTemp_3.SelectedIndex = 0;
        this.m_cmbTemp_3.Enabled = false;
        this.m_cmbTemp_4.SelectedIndex = 0;
        this.m_cmbTemp_4.Enabled = false;
        this.m_cmbTemp_5.SelectedIndex = 0;
        this.m_cmbTemp_5.Enabled = false;
      }
      else
      {
        this.m_cmbTemp_3.Enabled = true;
        this.m_cmbTemp_4.Enabled = false;
        this.m_cmbTemp_5.Enabled = false;
      }
    }

    /// <summary>
    /// Level 3 controls levels 4 and 5.
    /// </summary>
    private void cmb_Temp3_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.m_cmbTemp_3.SelectedIndex == 0)
      {
        this.m_cmbTemp_4.SelectedIndex = 0;
        this.m_cmbTemp_4.Enabled = false;
        this.m_cmbTemp_5.SelectedIndex = 0;
        this.m_cmbTemp_5.Enabled = false;
      }
      else
      {
        this.m_cmbTemp_4.Enabled = true;
        this.m_cmbTemp_5.Enabled = false;
      }
    }

    /// <summary>
    /// Level 4 controls level 5, the last level.
    /// </summary>
    private void cmb_Temp4_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.m_cmbTemp_4.SelectedIndex == 0)
      {
        this.m_cmbTemp_5.SelectedIndex = 0;
        this.m_cmbTemp_5.Enabled = false;
      }
      else
        this.m_cmbTemp_5.Enabled = true;
    }

    /// <summary>
    /// Standard form dispose: releases the designer-owned components when disposing, then disposes
    /// the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout with default captions, which frmMFPUseButton_Load replaces with resource
    /// strings. txtScanBtnName limits names to 28 characters, grbFolder starts disabled, btnCancel
    /// returns DialogResult Cancel, and grbSort and lblReNameSort are created but hidden.
    /// </summary>
    private void InitializeComponent()
    {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMFPUseButton));
            this.grbReNameSetting = new System.Windows.Forms.GroupBox();
            this.chkMakeFile = new System.Windows.Forms.CheckBox();
            this.lblReNameFile = new System.Windows.Forms.Label();
            this.cmbReNameFile = new System.Windows.Forms.ComboBox();
            this.grbUseBtnSetting = new System.Windows.Forms.GroupBox();
            this.lstUseButton = new System.Windows.Forms.DataGridView();
            this.UseButtonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbFolder = new System.Windows.Forms.GroupBox();
            this.lblReNameFolder = new System.Windows.Forms.Label();
            this.cmbReNameFolder = new System.Windows.Forms.ComboBox();
            this.chkMakeFolder = new System.Windows.Forms.CheckBox();
            this.lblReNameSort = new System.Windows.Forms.Label();
            this.grbSort = new System.Windows.Forms.GroupBox();
            this.cmbFourthTree = new System.Windows.Forms.ComboBox();
            this.cmbThirdTree = new System.Windows.Forms.ComboBox();
            this.cmbSecondTree = new System.Windows.Forms.ComboBox();
            this.cmbFirstTree = new System.Windows.Forms.ComboBox();
            this.lblFourthTree = new System.Windows.Forms.Label();
            this.lblThirdTree = new System.Windows.Forms.Label();
            this.lblSecondTree = new System.Windows.Forms.Label();
            this.lblFirstTree = new System.Windows.Forms.Label();
            this.txtScanBtnName = new System.Windows.Forms.TextBox();
            this.lblSortName = new System.Windows.Forms.Label();
            this.lblScanBtnName = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbSortName = new System.Windows.Forms.ComboBox();
            this.lblTitleNotice = new System.Windows.Forms.Label();
            this.grbRead = new System.Windows.Forms.GroupBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.cmbFileType = new System.Windows.Forms.ComboBox();
            this.lblRes = new System.Windows.Forms.Label();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblNoticName = new System.Windows.Forms.Label();
            this.lblFileExplanation = new System.Windows.Forms.Label();
            this.grbReNameSetting.SuspendLayout();
            this.grbUseBtnSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstUseButton)).BeginInit();
            this.grbFolder.SuspendLayout();
            this.grbSort.SuspendLayout();
            this.grbRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbReNameSetting
            // 
            this.grbReNameSetting.Controls.Add(this.chkMakeFile);
            this.grbReNameSetting.Controls.Add(this.lblReNameFile);
            this.grbReNameSetting.Controls.Add(this.cmbReNameFile);
            this.grbReNameSetting.Controls.Add(this.grbUseBtnSetting);
            this.grbReNameSetting.Controls.Add(this.grbFolder);
            this.grbReNameSetting.Controls.Add(this.chkMakeFolder);
            this.grbReNameSetting.Location = new System.Drawing.Point(12, 220);
            this.grbReNameSetting.Name = "grbReNameSetting";
            this.grbReNameSetting.Size = new System.Drawing.Size(463, 317);
            this.grbReNameSetting.TabIndex = 4;
            this.grbReNameSetting.TabStop = false;
            this.grbReNameSetting.Text = "リネーム設定";
            // 
            // chkMakeFile
            // 
            this.chkMakeFile.AutoSize = true;
            this.chkMakeFile.Location = new System.Drawing.Point(6, 21);
            this.chkMakeFile.Name = "chkMakeFile";
            this.chkMakeFile.Size = new System.Drawing.Size(133, 16);
            this.chkMakeFile.TabIndex = 1;
            this.chkMakeFile.Text = "ファイルのリネームを行う";
            this.chkMakeFile.UseVisualStyleBackColor = true;
            this.chkMakeFile.CheckedChanged += new System.EventHandler(this.chkMakeFile_CheckedChanged);
            // 
            // lblReNameFile
            // 
            this.lblReNameFile.AutoSize = true;
            this.lblReNameFile.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReNameFile.Location = new System.Drawing.Point(16, 41);
            this.lblReNameFile.Name = "lblReNameFile";
            this.lblReNameFile.Size = new System.Drawing.Size(102, 12);
            this.lblReNameFile.TabIndex = 13;
            this.lblReNameFile.Text = "リネームルール名称：";
            // 
            // cmbReNameFile
            // 
            this.cmbReNameFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReNameFile.FormattingEnabled = true;
            this.cmbReNameFile.Location = new System.Drawing.Point(125, 38);
            this.cmbReNameFile.Name = "cmbReNameFile";
            this.cmbReNameFile.Size = new System.Drawing.Size(291, 20);
            this.cmbReNameFile.TabIndex = 2;
            // 
            // grbUseBtnSetting
            // 
            this.grbUseBtnSetting.Controls.Add(this.lstUseButton);
            this.grbUseBtnSetting.Location = new System.Drawing.Point(10, 153);
            this.grbUseBtnSetting.Name = "grbUseBtnSetting";
            this.grbUseBtnSetting.Size = new System.Drawing.Size(445, 158);
            this.grbUseBtnSetting.TabIndex = 5;
            this.grbUseBtnSetting.TabStop = false;
            this.grbUseBtnSetting.Text = "階層設定（使用用途画面のみ表示の場合）";
            // 
            // lstUseButton
            // 
            this.lstUseButton.AllowUserToAddRows = false;
            this.lstUseButton.AllowUserToResizeColumns = false;
            this.lstUseButton.AllowUserToResizeRows = false;
            this.lstUseButton.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lstUseButton.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.lstUseButton.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lstUseButton.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UseButtonName,
            this.FileType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.lstUseButton.DefaultCellStyle = dataGridViewCellStyle2;
            this.lstUseButton.Location = new System.Drawing.Point(6, 21);
            this.lstUseButton.MultiSelect = false;
            this.lstUseButton.Name = "lstUseButton";
            this.lstUseButton.ReadOnly = true;
            this.lstUseButton.RowHeadersVisible = false;
            this.lstUseButton.RowTemplate.Height = 21;
            this.lstUseButton.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lstUseButton.Size = new System.Drawing.Size(431, 127);
            this.lstUseButton.TabIndex = 6;
            // 
            // UseButtonName
            // 
            this.UseButtonName.HeaderText = "階層";
            this.UseButtonName.Name = "UseButtonName";
            this.UseButtonName.ReadOnly = true;
            // 
            // FileType
            // 
            this.FileType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FileType.HeaderText = "リネームルール名称";
            this.FileType.Name = "FileType";
            this.FileType.ReadOnly = true;
            this.FileType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // grbFolder
            // 
            this.grbFolder.Controls.Add(this.lblReNameFolder);
            this.grbFolder.Controls.Add(this.cmbReNameFolder);
            this.grbFolder.Enabled = false;
            this.grbFolder.Location = new System.Drawing.Point(10, 97);
            this.grbFolder.Name = "grbFolder";
            this.grbFolder.Size = new System.Drawing.Size(445, 42);
            this.grbFolder.TabIndex = 4;
            this.grbFolder.TabStop = false;
            this.grbFolder.Text = "フォルダ設定（ディレクトリ選択画面表示の場合）";
            // 
            // lblReNameFolder
            // 
            this.lblReNameFolder.AutoSize = true;
            this.lblReNameFolder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReNameFolder.Location = new System.Drawing.Point(6, 20);
            this.lblReNameFolder.Name = "lblReNameFolder";
            this.lblReNameFolder.Size = new System.Drawing.Size(102, 12);
            this.lblReNameFolder.TabIndex = 14;
            this.lblReNameFolder.Text = "リネームルール名称：";
            // 
            // cmbReNameFolder
            // 
            this.cmbReNameFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReNameFolder.FormattingEnabled = true;
            this.cmbReNameFolder.Location = new System.Drawing.Point(116, 16);
            this.cmbReNameFolder.Name = "cmbReNameFolder";
            this.cmbReNameFolder.Size = new System.Drawing.Size(287, 20);
            this.cmbReNameFolder.TabIndex = 1;
            // 
            // chkMakeFolder
            // 
            this.chkMakeFolder.AutoSize = true;
            this.chkMakeFolder.Location = new System.Drawing.Point(6, 75);
            this.chkMakeFolder.Name = "chkMakeFolder";
            this.chkMakeFolder.Size = new System.Drawing.Size(225, 16);
            this.chkMakeFolder.TabIndex = 3;
            this.chkMakeFolder.Text = "仕分け先フォルダ直下にフォルダを作成する";
            this.chkMakeFolder.UseVisualStyleBackColor = true;
            this.chkMakeFolder.CheckedChanged += new System.EventHandler(this.chkMakeFolder_CheckedChanged);
            // 
            // lblReNameSort
            // 
            this.lblReNameSort.AutoSize = true;
            this.lblReNameSort.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReNameSort.Location = new System.Drawing.Point(610, 643);
            this.lblReNameSort.Name = "lblReNameSort";
            this.lblReNameSort.Size = new System.Drawing.Size(113, 12);
            this.lblReNameSort.TabIndex = 5;
            this.lblReNameSort.Text = "作成するフォルダ階層：";
            this.lblReNameSort.Visible = false;
            // 
            // grbSort
            // 
            this.grbSort.Controls.Add(this.cmbFourthTree);
            this.grbSort.Controls.Add(this.cmbThirdTree);
            this.grbSort.Controls.Add(this.cmbSecondTree);
            this.grbSort.Controls.Add(this.cmbFirstTree);
            this.grbSort.Controls.Add(this.lblFourthTree);
            this.grbSort.Controls.Add(this.lblThirdTree);
            this.grbSort.Controls.Add(this.lblSecondTree);
            this.grbSort.Location = new System.Drawing.Point(658, 691);
            this.grbSort.Name = "grbSort";
            this.grbSort.Size = new System.Drawing.Size(159, 50);
            this.grbSort.TabIndex = 6;
            this.grbSort.TabStop = false;
            this.grbSort.Text = "仕分け階層設定";
            this.grbSort.Visible = false;
            // 
            // cmbFourthTree
            // 
            this.cmbFourthTree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFourthTree.FormattingEnabled = true;
            this.cmbFourthTree.Location = new System.Drawing.Point(267, 92);
            this.cmbFourthTree.Name = "cmbFourthTree";
            this.cmbFourthTree.Size = new System.Drawing.Size(168, 20);
            this.cmbFourthTree.TabIndex = 3;
            // 
            // cmbThirdTree
            // 
            this.cmbThirdTree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThirdTree.FormattingEnabled = true;
            this.cmbThirdTree.Location = new System.Drawing.Point(20, 92);
            this.cmbThirdTree.Name = "cmbThirdTree";
            this.cmbThirdTree.Size = new System.Drawing.Size(168, 20);
            this.cmbThirdTree.TabIndex = 2;
            // 
            // cmbSecondTree
            // 
            this.cmbSecondTree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondTree.FormattingEnabled = true;
            this.cmbSecondTree.Location = new System.Drawing.Point(267, 44);
            this.cmbSecondTree.Name = "cmbSecondTree";
            this.cmbSecondTree.Size = new System.Drawing.Size(168, 20);
            this.cmbSecondTree.TabIndex = 1;
            // 
            // cmbFirstTree
            // 
            this.cmbFirstTree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFirstTree.FormattingEnabled = true;
            this.cmbFirstTree.Location = new System.Drawing.Point(20, 44);
            this.cmbFirstTree.Name = "cmbFirstTree";
            this.cmbFirstTree.Size = new System.Drawing.Size(168, 20);
            this.cmbFirstTree.TabIndex = 0;
            // 
            // lblFourthTree
            // 
            this.lblFourthTree.AutoSize = true;
            this.lblFourthTree.Location = new System.Drawing.Point(265, 77);
            this.lblFourthTree.Name = "lblFourthTree";
            this.lblFourthTree.Size = new System.Drawing.Size(47, 12);
            this.lblFourthTree.TabIndex = 10;
            this.lblFourthTree.Text = "第4階層";
            // 
            // lblThirdTree
            // 
            this.lblThirdTree.AutoSize = true;
            this.lblThirdTree.Location = new System.Drawing.Point(18, 77);
            this.lblThirdTree.Name = "lblThirdTree";
            this.lblThirdTree.Size = new System.Drawing.Size(47, 12);
            this.lblThirdTree.TabIndex = 9;
            this.lblThirdTree.Text = "第3階層";
            // 
            // lblSecondTree
            // 
            this.lblSecondTree.AutoSize = true;
            this.lblSecondTree.Location = new System.Drawing.Point(265, 29);
            this.lblSecondTree.Name = "lblSecondTree";
            this.lblSecondTree.Size = new System.Drawing.Size(47, 12);
            this.lblSecondTree.TabIndex = 8;
            this.lblSecondTree.Text = "第2階層";
            // 
            // lblFirstTree
            // 
            this.lblFirstTree.AutoSize = true;
            this.lblFirstTree.Location = new System.Drawing.Point(643, 744);
            this.lblFirstTree.Name = "lblFirstTree";
            this.lblFirstTree.Size = new System.Drawing.Size(47, 12);
            this.lblFirstTree.TabIndex = 7;
            this.lblFirstTree.Text = "第1階層";
            // 
            // txtScanBtnName
            // 
            this.txtScanBtnName.Location = new System.Drawing.Point(136, 12);
            this.txtScanBtnName.MaxLength = 28;
            this.txtScanBtnName.Name = "txtScanBtnName";
            this.txtScanBtnName.Size = new System.Drawing.Size(291, 19);
            this.txtScanBtnName.TabIndex = 0;
            // 
            // lblSortName
            // 
            this.lblSortName.AutoSize = true;
            this.lblSortName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSortName.Location = new System.Drawing.Point(12, 40);
            this.lblSortName.Name = "lblSortName";
            this.lblSortName.Size = new System.Drawing.Size(81, 12);
            this.lblSortName.TabIndex = 1;
            this.lblSortName.Text = "仕分け先名称：";
            // 
            // lblScanBtnName
            // 
            this.lblScanBtnName.AutoSize = true;
            this.lblScanBtnName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblScanBtnName.Location = new System.Drawing.Point(10, 15);
            this.lblScanBtnName.Name = "lblScanBtnName";
            this.lblScanBtnName.Size = new System.Drawing.Size(110, 12);
            this.lblScanBtnName.TabIndex = 0;
            this.lblScanBtnName.Text = "使用用途ボタン名称：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(325, 543);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "登録(R)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(411, 543);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbSortName
            // 
            this.cmbSortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortName.FormattingEnabled = true;
            this.cmbSortName.Location = new System.Drawing.Point(136, 37);
            this.cmbSortName.Name = "cmbSortName";
            this.cmbSortName.Size = new System.Drawing.Size(291, 20);
            this.cmbSortName.TabIndex = 1;
            this.cmbSortName.SelectedIndexChanged += new System.EventHandler(this.cmbSortName_SelectedIndexChanged);
            // 
            // lblTitleNotice
            // 
            this.lblTitleNotice.AutoSize = true;
            this.lblTitleNotice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitleNotice.Location = new System.Drawing.Point(12, 66);
            this.lblTitleNotice.Name = "lblTitleNotice";
            this.lblTitleNotice.Size = new System.Drawing.Size(71, 12);
            this.lblTitleNotice.TabIndex = 19;
            this.lblTitleNotice.Text = "通知先名称：";
            // 
            // grbRead
            // 
            this.grbRead.Controls.Add(this.lblFileExplanation);
            this.grbRead.Controls.Add(this.lblFile);
            this.grbRead.Controls.Add(this.cmbFileType);
            this.grbRead.Controls.Add(this.lblRes);
            this.grbRead.Controls.Add(this.cmbResolution);
            this.grbRead.Controls.Add(this.cmbColor);
            this.grbRead.Controls.Add(this.lblColor);
            this.grbRead.Location = new System.Drawing.Point(14, 86);
            this.grbRead.Name = "grbRead";
            this.grbRead.Size = new System.Drawing.Size(461, 128);
            this.grbRead.TabIndex = 3;
            this.grbRead.TabStop = false;
            this.grbRead.Text = "読込設定";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFile.Location = new System.Drawing.Point(6, 25);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(69, 12);
            this.lblFile.TabIndex = 7;
            this.lblFile.Text = "ファイル形式：";
            // 
            // cmbFileType
            // 
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Location = new System.Drawing.Point(122, 22);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(291, 20);
            this.cmbFileType.TabIndex = 1;
            this.cmbFileType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
            // 
            // lblRes
            // 
            this.lblRes.AutoSize = true;
            this.lblRes.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRes.Location = new System.Drawing.Point(6, 74);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(47, 12);
            this.lblRes.TabIndex = 9;
            this.lblRes.Text = "解像度：";
            // 
            // cmbResolution
            // 
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.Location = new System.Drawing.Point(122, 71);
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.Size = new System.Drawing.Size(291, 20);
            this.cmbResolution.TabIndex = 2;
            // 
            // cmbColor
            // 
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.Location = new System.Drawing.Point(122, 97);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(291, 20);
            this.cmbColor.TabIndex = 3;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblColor.Location = new System.Drawing.Point(6, 100);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(62, 12);
            this.lblColor.TabIndex = 11;
            this.lblColor.Text = "カラー設定：";
            // 
            // lblNoticName
            // 
            this.lblNoticName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoticName.Location = new System.Drawing.Point(130, 66);
            this.lblNoticName.Name = "lblNoticName";
            this.lblNoticName.Size = new System.Drawing.Size(293, 12);
            this.lblNoticName.TabIndex = 2;
            // 
            // lblFileExplanation
            // 
            this.lblFileExplanation.AutoSize = true;
            this.lblFileExplanation.ForeColor = System.Drawing.Color.Blue;
            this.lblFileExplanation.Location = new System.Drawing.Point(6, 50);
            this.lblFileExplanation.Name = "lblFileExplanation";
            this.lblFileExplanation.Size = new System.Drawing.Size(373, 12);
            this.lblFileExplanation.TabIndex = 12;
            this.lblFileExplanation.Text = "●モノクロ機では、JPEG、CompactPDFは設定できませんのでご注意ください.。";
            // 
            // frmMFPUseButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 576);
            this.Controls.Add(this.lblNoticName);
            this.Controls.Add(this.cmbSortName);
            this.Controls.Add(this.grbReNameSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbRead);
            this.Controls.Add(this.lblReNameSort);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbSort);
            this.Controls.Add(this.lblScanBtnName);
            this.Controls.Add(this.lblFirstTree);
            this.Controls.Add(this.txtScanBtnName);
            this.Controls.Add(this.lblTitleNotice);
            this.Controls.Add(this.lblSortName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMFPUseButton";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "使用用途設定画面";
            this.Load += new System.EventHandler(this.frmMFPUseButton_Load);
            this.grbReNameSetting.ResumeLayout(false);
            this.grbReNameSetting.PerformLayout();
            this.grbUseBtnSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstUseButton)).EndInit();
            this.grbFolder.ResumeLayout(false);
            this.grbFolder.PerformLayout();
            this.grbSort.ResumeLayout(false);
            this.grbSort.PerformLayout();
            this.grbRead.ResumeLayout(false);
            this.grbRead.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
  }
}
