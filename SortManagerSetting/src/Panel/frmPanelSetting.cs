/*
 * Runs the settings window for the multifunction devices (MFPs) that use the panel-linked
 * application. The window lists each configured device in a grid and lets the user add, edit and
 * delete devices, choose and order the use buttons each device shows, and switch use-button
 * learning on or off. It can also register, remove or query the application on a device. Init
 * deep-copies the shared panel data into m_PanelControlTmpData, and every later edit reads and
 * writes only that copy. Nothing reaches the shared instance or the settings files until DataSave
 * writes the file and installs a fresh copy as the shared data. Selecting a grid row runs
 * lstMFPRegistration_SelectionChanged, which rebuilds both use-button lists; each list edit then
 * writes through to the working copy for the device named in the current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Resources;
using SortManagerSetting.Common;
using SortManagerSetting.Control;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.AP;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataControls.DataAccess;

namespace SortManagerSetting.Panel {
  /// <summary>
  /// パネル連携用設定画面
  /// </summary>
  public class frmPanelSetting : Form {

    #region デザイナ生成コード
    /// <summary>必要なデザイナ変数</summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Holds the use-button lists, the arrow buttons and the learning checkbox. Init and the device
    /// add and delete handlers enable it only while the grid has at least one row.
    /// </summary>
    private GroupBox grbMFPUseButton;
    private Label lblUseButtonList;
    private GroupBox grbRegistration;
    /// <summary>
    /// Read-only grid that selects one whole row at a time. Every handler takes the text in the
    /// column named "MFPName" of the current row and passes it to each lookup into the working
    /// copy.
    /// </summary>
    private DataGridView lstMFPRegistration;
    private Button btnMFPDelete;
    private Button btnMFPUpdate;
    private Button btnMFPAdd;
    private Label lblMFPList;
    private Button btnCancel;
    private Button btnSave;
    private Button btnAPDelete;
    private Button btnAPAdd;
    private Button btnDown;
    private Button btnUp;
    private Button btnOutput;
    private Button btnInput;
    /// <summary>
    /// Use buttons assigned to the selected device, in display order. It keeps the default single
    /// selection, so the move and reorder handlers work on one item at a time.
    /// </summary>
    private ListBox lsbUseBtnSet;
    /// <summary>
    /// Use buttons that are available but not yet assigned. It allows extended multi-selection,
    /// which btnInput_Click handles by collecting every selected index.
    /// </summary>
    private ListBox lsbUseBtnList;
    private Label lblSetUseList;
    /// <summary>
    /// Application name, limited to 14 characters by the designer. DataSave stores its text under
    /// m_ApID.
    /// </summary>
    private TextBox txtAPName;
    private Label lblAPName;
    private Label lblMesssage;
    /// <summary>
    /// Each change in its checked state is written straight to the working copy by
    /// chkStudy_CheckedChanged, including when SelectionChanged sets it to a different value in
    /// code.
    /// </summary>
    private CheckBox chkStudy;
    private Button btnRefresh;
    private Label lblUseButtonExplan;
    private Button btnOutputAll;
    private Button btnInputAll;
    private DataGridViewTextBoxColumn MFPName;
    private DataGridViewTextBoxColumn IpAddress;
    /// <summary>
    /// Despite its name, this column shows the registration-method text that Init and ReDisplay
    /// derive from MFPInfo.Type.
    /// </summary>
    private DataGridViewTextBoxColumn IsDefault;
    private DataGridViewTextBoxColumn Status;
    /// <summary>
    /// Shows MFPInfo.RegistrationAddress. StrInit localizes only the headers of the first four
    /// columns, so this column keeps its designer header.
    /// </summary>
    private DataGridViewTextBoxColumn RegistType;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing) {
      // components is disposed only on an explicit Dispose call, not from the finalizer path, and
      // only when the designer created a container.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッド
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPanelSetting));
      this.grbMFPUseButton = new GroupBox();
      this.btnOutputAll = new Button();
      this.btnInputAll = new Button();
      this.lblUseButtonExplan = new Label();
      this.chkStudy = new CheckBox();
      this.lblMesssage = new Label();
      this.lblSetUseList = new Label();
      this.btnDown = new Button();
      this.btnUp = new Button();
      this.btnOutput = new Button();
      this.btnInput = new Button();
      this.lsbUseBtnSet = new ListBox();
      this.lsbUseBtnList = new ListBox();
      this.lblUseButtonList = new Label();
      this.grbRegistration = new GroupBox();
      this.btnAPDelete = new Button();
      this.btnAPAdd = new Button();
      this.lblAPName = new Label();
      this.txtAPName = new TextBox();
      this.btnRefresh = new Button();
      this.lstMFPRegistration = new DataGridView();
      this.MFPName = new DataGridViewTextBoxColumn();
      this.IpAddress = new DataGridViewTextBoxColumn();
      this.IsDefault = new DataGridViewTextBoxColumn();
      this.Status = new DataGridViewTextBoxColumn();
      this.RegistType = new DataGridViewTextBoxColumn();
      this.btnMFPDelete = new Button();
      this.btnMFPUpdate = new Button();
      this.btnMFPAdd = new Button();
      this.lblMFPList = new Label();
      this.btnCancel = new Button();
      this.btnSave = new Button();
      this.grbMFPUseButton.SuspendLayout();
      this.grbRegistration.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstMFPRegistration)).BeginInit();
      this.SuspendLayout();
      // 
      // grbMFPUseButton
      // 
      this.grbMFPUseButton.Controls.Add(this.btnOutputAll);
      this.grbMFPUseButton.Controls.Add(this.btnInputAll);
      this.grbMFPUseButton.Controls.Add(this.lblUseButtonExplan);
      this.grbMFPUseButton.Controls.Add(this.chkStudy);
      this.grbMFPUseButton.Controls.Add(this.lblMesssage);
      this.grbMFPUseButton.Controls.Add(this.lblSetUseList);
      this.grbMFPUseButton.Controls.Add(this.btnDown);
      this.grbMFPUseButton.Controls.Add(this.btnUp);
      this.grbMFPUseButton.Controls.Add(this.btnOutput);
      this.grbMFPUseButton.Controls.Add(this.btnInput);
      this.grbMFPUseButton.Controls.Add(this.lsbUseBtnSet);
      this.grbMFPUseButton.Controls.Add(this.lsbUseBtnList);
      this.grbMFPUseButton.Controls.Add(this.lblUseButtonList);
      this.grbMFPUseButton.Location = new Point(8, 41);
      this.grbMFPUseButton.Name = "grbMFPUseButton";
      this.grbMFPUseButton.Size = new Size(598, 291);
      this.grbMFPUseButton.TabIndex = 2;
      this.grbMFPUseButton.TabStop = false;
      this.grbMFPUseButton.Text = "複合機へ設定する使用用途";
      // 
      // btnOutputAll
      // 
      this.btnOutputAll.Location = new Point(249, 152);
      this.btnOutputAll.Name = "btnOutputAll";
      this.btnOutputAll.Size = new Size(75, 26);
      this.btnOutputAll.TabIndex = 5;
      this.btnOutputAll.Text = "全て削除";
      this.btnOutputAll.UseVisualStyleBackColor = true;
      this.btnOutputAll.Click += new EventHandler(this.btnOutputAll_Click);
      // 
      // btnInputAll
      // 
      this.btnInputAll.Location = new Point(249, 56);
      this.btnInputAll.Name = "btnInputAll";
      this.btnInputAll.Size = new Size(75, 26);
      this.btnInputAll.TabIndex = 2;
      this.btnInputAll.Text = "全て追加";
      this.btnInputAll.UseVisualStyleBackColor = true;
      this.btnInputAll.Click += new EventHandler(this.btnInputAll_Click);
      // 
      // lblUseButtonExplan
      // 
      this.lblUseButtonExplan.ForeColor = Color.Blue;
      this.lblUseButtonExplan.Location = new Point(17, 245);
      this.lblUseButtonExplan.Name = "lblUseButtonExplan";
      this.lblUseButtonExplan.Size = new Size(519, 43);
      this.lblUseButtonExplan.TabIndex = 28;
      this.lblUseButtonExplan.Text = "●使用用途学習機能とは...\r\n   複合機のパネルに表示される『使用用途ボタン』を、利用頻度の多い順に表示する機能です。\r\n   この機能を有効にすると「複合機に表示する使用用途の一覧」に表示されている順番は無視されます。";
      // 
      // chkStudy
      // 
      this.chkStudy.AutoSize = true;
      this.chkStudy.Location = new Point(19, 226);
      this.chkStudy.Name = "chkStudy";
      this.chkStudy.Size = new Size(208, 16);
      this.chkStudy.TabIndex = 9;
      this.chkStudy.Text = "使用用途ボタン学習機能を有効にする";
      this.chkStudy.UseVisualStyleBackColor = true;
      this.chkStudy.CheckedChanged += new EventHandler(this.chkStudy_CheckedChanged);
      // 
      // lblMesssage
      // 
      this.lblMesssage.ForeColor = Color.Blue;
      this.lblMesssage.Location = new Point(327, 202);
      this.lblMesssage.Name = "lblMesssage";
      this.lblMesssage.Size = new Size(247, 43);
      this.lblMesssage.TabIndex = 26;
      this.lblMesssage.Text = "●複合機のパネルには上記リストの順番で『使用用途ボタン』として表示されます。順番の変更は▲▼ボタンで変更できます。\r\n";
      // 
      // lblSetUseList
      // 
      this.lblSetUseList.AutoSize = true;
      this.lblSetUseList.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
      this.lblSetUseList.Location = new Point(327, 24);
      this.lblSetUseList.Name = "lblSetUseList";
      this.lblSetUseList.Size = new Size(181, 12);
      this.lblSetUseList.TabIndex = 25;
      this.lblSetUseList.Text = "複合機に表示する使用用途の一覧：";
      // 
      // btnDown
      // 
      this.btnDown.Location = new Point(566, 120);
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new Size(26, 75);
      this.btnDown.TabIndex = 8;
      this.btnDown.Text = "▼";
      this.btnDown.UseVisualStyleBackColor = true;
      this.btnDown.Click += new EventHandler(this.btnDown_Click);
      // 
      // btnUp
      // 
      this.btnUp.Location = new Point(566, 39);
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new Size(26, 75);
      this.btnUp.TabIndex = 7;
      this.btnUp.Text = "▲";
      this.btnUp.UseVisualStyleBackColor = true;
      this.btnUp.Click += new EventHandler(this.btnUp_Click);
      // 
      // btnOutput
      // 
      this.btnOutput.Location = new Point(249, 120);
      this.btnOutput.Name = "btnOutput";
      this.btnOutput.Size = new Size(75, 26);
      this.btnOutput.TabIndex = 4;
      this.btnOutput.Text = "<<<";
      this.btnOutput.UseVisualStyleBackColor = true;
      this.btnOutput.Click += new EventHandler(this.btnOutput_Click);
      // 
      // btnInput
      // 
      this.btnInput.Location = new Point(249, 88);
      this.btnInput.Name = "btnInput";
      this.btnInput.Size = new Size(75, 26);
      this.btnInput.TabIndex = 3;
      this.btnInput.Text = ">>>";
      this.btnInput.UseVisualStyleBackColor = true;
      this.btnInput.Click += new EventHandler(this.btnInput_Click);
      // 
      // lsbUseBtnSet
      // 
      this.lsbUseBtnSet.FormattingEnabled = true;
      this.lsbUseBtnSet.ItemHeight = 12;
      this.lsbUseBtnSet.Location = new Point(329, 39);
      this.lsbUseBtnSet.Name = "lsbUseBtnSet";
      this.lsbUseBtnSet.Size = new Size(230, 160);
      this.lsbUseBtnSet.TabIndex = 6;
      // 
      // lsbUseBtnList
      // 
      this.lsbUseBtnList.FormattingEnabled = true;
      this.lsbUseBtnList.ItemHeight = 12;
      this.lsbUseBtnList.Location = new Point(14, 39);
      this.lsbUseBtnList.Name = "lsbUseBtnList";
      this.lsbUseBtnList.SelectionMode = SelectionMode.MultiExtended;
      this.lsbUseBtnList.Size = new Size(230, 160);
      this.lsbUseBtnList.TabIndex = 1;
      // 
      // lblUseButtonList
      // 
      this.lblUseButtonList.AutoSize = true;
      this.lblUseButtonList.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
      this.lblUseButtonList.Location = new Point(12, 24);
      this.lblUseButtonList.Name = "lblUseButtonList";
      this.lblUseButtonList.Size = new Size(141, 12);
      this.lblUseButtonList.TabIndex = 6;
      this.lblUseButtonList.Text = "利用可能な使用用途一覧：";
      // 
      // grbRegistration
      // 
      this.grbRegistration.Controls.Add(this.btnAPDelete);
      this.grbRegistration.Controls.Add(this.grbMFPUseButton);
      this.grbRegistration.Controls.Add(this.btnAPAdd);
      this.grbRegistration.Controls.Add(this.lblAPName);
      this.grbRegistration.Controls.Add(this.txtAPName);
      this.grbRegistration.Location = new Point(14, 230);
      this.grbRegistration.Name = "grbRegistration";
      this.grbRegistration.Size = new Size(618, 368);
      this.grbRegistration.TabIndex = 5;
      this.grbRegistration.TabStop = false;
      this.grbRegistration.Text = "複合機へのアプリケーション登録設定";
      // 
      // btnAPDelete
      // 
      this.btnAPDelete.Location = new Point(141, 338);
      this.btnAPDelete.Name = "btnAPDelete";
      this.btnAPDelete.Size = new Size(127, 24);
      this.btnAPDelete.TabIndex = 4;
      this.btnAPDelete.Text = "アプリケーション削除(B)";
      this.btnAPDelete.UseVisualStyleBackColor = true;
      this.btnAPDelete.Click += new EventHandler(this.btnAPDelete_Click);
      // 
      // btnAPAdd
      // 
      this.btnAPAdd.Location = new Point(8, 338);
      this.btnAPAdd.Name = "btnAPAdd";
      this.btnAPAdd.Size = new Size(127, 24);
      this.btnAPAdd.TabIndex = 3;
      this.btnAPAdd.Text = "アプリケーション登録(A)";
      this.btnAPAdd.UseVisualStyleBackColor = true;
      this.btnAPAdd.Click += new EventHandler(this.btnAPAdd_Click);
      // 
      // lblAPName
      // 
      this.lblAPName.AutoSize = true;
      this.lblAPName.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
      this.lblAPName.Location = new Point(6, 19);
      this.lblAPName.Name = "lblAPName";
      this.lblAPName.Size = new Size(92, 12);
      this.lblAPName.TabIndex = 7;
      this.lblAPName.Text = "アプリケーション名：";
      // 
      // txtAPName
      // 
      this.txtAPName.Location = new Point(104, 16);
      this.txtAPName.MaxLength = 14;
      this.txtAPName.Name = "txtAPName";
      this.txtAPName.Size = new Size(275, 19);
      this.txtAPName.TabIndex = 1;
      // 
      // btnRefresh
      // 
      this.btnRefresh.Location = new Point(278, 200);
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Size = new Size(115, 24);
      this.btnRefresh.TabIndex = 4;
      this.btnRefresh.Text = "現在の状態取得(U)";
      this.btnRefresh.UseVisualStyleBackColor = true;
      this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
      // 
      // lstMFPRegistration
      // 
      this.lstMFPRegistration.AllowUserToAddRows = false;
      this.lstMFPRegistration.AllowUserToResizeRows = false;
      this.lstMFPRegistration.BackgroundColor = SystemColors.ActiveCaptionText;
      this.lstMFPRegistration.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.lstMFPRegistration.Columns.AddRange(new DataGridViewColumn[] {
            this.MFPName,
            this.IpAddress,
            this.IsDefault,
            this.Status,
            this.RegistType});
      this.lstMFPRegistration.Location = new Point(12, 24);
      this.lstMFPRegistration.MultiSelect = false;
      this.lstMFPRegistration.Name = "lstMFPRegistration";
      this.lstMFPRegistration.ReadOnly = true;
      this.lstMFPRegistration.RowHeadersVisible = false;
      this.lstMFPRegistration.RowTemplate.Height = 21;
      this.lstMFPRegistration.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.lstMFPRegistration.Size = new Size(620, 174);
      this.lstMFPRegistration.TabIndex = 0;
      this.lstMFPRegistration.CellDoubleClick += new DataGridViewCellEventHandler(this.lstMFPRegistration_CellDoubleClick);
      this.lstMFPRegistration.SelectionChanged += new EventHandler(this.lstMFPRegistration_SelectionChanged);
      // 
      // MFPName
      // 
      this.MFPName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.MFPName.HeaderText = "複合機名称";
      this.MFPName.MinimumWidth = 180;
      this.MFPName.Name = "MFPName";
      this.MFPName.ReadOnly = true;
      this.MFPName.Width = 180;
      // 
      // IpAddress
      // 
      this.IpAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.IpAddress.HeaderText = "装置アドレス";
      this.IpAddress.MinimumWidth = 100;
      this.IpAddress.Name = "IpAddress";
      this.IpAddress.ReadOnly = true;
      // 
      // IsDefault
      // 
      this.IsDefault.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.IsDefault.HeaderText = "アプリケーション登録方法";
      this.IsDefault.MinimumWidth = 160;
      this.IsDefault.Name = "IsDefault";
      this.IsDefault.ReadOnly = true;
      this.IsDefault.Width = 160;
      // 
      // Status
      // 
      this.Status.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.Status.HeaderText = "アプリケーション登録状態";
      this.Status.MinimumWidth = 150;
      this.Status.Name = "Status";
      this.Status.ReadOnly = true;
      this.Status.Width = 150;
      // 
      // RegistType
      // 
      this.RegistType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      this.RegistType.HeaderText = "登録元IPアドレス/ホスト名";
      this.RegistType.MinimumWidth = 140;
      this.RegistType.Name = "RegistType";
      this.RegistType.ReadOnly = true;
      // 
      // btnMFPDelete
      // 
      this.btnMFPDelete.Location = new Point(186, 200);
      this.btnMFPDelete.Name = "btnMFPDelete";
      this.btnMFPDelete.Size = new Size(80, 24);
      this.btnMFPDelete.TabIndex = 3;
      this.btnMFPDelete.Text = "削除(D)";
      this.btnMFPDelete.UseVisualStyleBackColor = true;
      this.btnMFPDelete.Click += new EventHandler(this.btnMFPDelete_Click);
      // 
      // btnMFPUpdate
      // 
      this.btnMFPUpdate.Location = new Point(100, 200);
      this.btnMFPUpdate.Name = "btnMFPUpdate";
      this.btnMFPUpdate.Size = new Size(80, 24);
      this.btnMFPUpdate.TabIndex = 2;
      this.btnMFPUpdate.Text = "編集(E)";
      this.btnMFPUpdate.UseVisualStyleBackColor = true;
      this.btnMFPUpdate.Click += new EventHandler(this.btnMFPUpdate_Click);
      // 
      // btnMFPAdd
      // 
      this.btnMFPAdd.Location = new Point(14, 200);
      this.btnMFPAdd.Name = "btnMFPAdd";
      this.btnMFPAdd.Size = new Size(80, 24);
      this.btnMFPAdd.TabIndex = 1;
      this.btnMFPAdd.Text = "新規登録(N)";
      this.btnMFPAdd.UseVisualStyleBackColor = true;
      this.btnMFPAdd.Click += new EventHandler(this.btnMFPAdd_Click);
      // 
      // lblMFPList
      // 
      this.lblMFPList.AutoSize = true;
      this.lblMFPList.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
      this.lblMFPList.Location = new Point(10, 9);
      this.lblMFPList.Name = "lblMFPList";
      this.lblMFPList.Size = new Size(119, 12);
      this.lblMFPList.TabIndex = 5;
      this.lblMFPList.Text = "複合機設定情報一覧：";
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new Point(559, 606);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(80, 24);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "キャンセル(C)";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      // 
      // btnSave
      // 
      this.btnSave.Location = new Point(476, 606);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new Size(80, 24);
      this.btnSave.TabIndex = 6;
      this.btnSave.Text = "保存(S)";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new EventHandler(this.btnSave_Click);
      // 
      // frmPanelSetting
      // 
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(644, 640);
      this.Controls.Add(this.btnRefresh);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.btnMFPDelete);
      this.Controls.Add(this.grbRegistration);
      this.Controls.Add(this.lblMFPList);
      this.Controls.Add(this.lstMFPRegistration);
      this.Controls.Add(this.btnMFPUpdate);
      this.Controls.Add(this.btnMFPAdd);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmPanelSetting";
      this.SizeGripStyle = SizeGripStyle.Show;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "パネル連携設定画面";
      this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
      this.Load += new EventHandler(this.frmPanelSetting_Load);
      this.grbMFPUseButton.ResumeLayout(false);
      this.grbMFPUseButton.PerformLayout();
      this.grbRegistration.ResumeLayout(false);
      this.grbRegistration.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lstMFPRegistration)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// 定数宣言
    /// </summary>
    #region 定数宣言
    /// <summary>名人周辺機器設定XMLファイルパス</summary>
    private string m_SettingFilePanel = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.ProgramData + "/PanelSetting.xml";
    /// <summary>名人アプリ設定XMLファイルパス</summary>
    private string m_SettingFileAP = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.ProgramData + "/APSetting.xml";
    /// <summary>パネル連携用アプリID</summary>
    private string m_ApID = "SORT001000";
    /// <summary>リソースファイル用定義</summary>
    private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
    /// <summary>メッセージマスタ取得用</summary>
    private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
    #endregion

    /// <summary>
    /// 変数宣言
    /// </summary>
    #region 変数宣言
    /// <summary>周辺機器設定データアクセス</summary>
    private PanelControlDataAccess m_PanelControlData;
    /// <summary>パネルtmp設定</summary>
    private PanelControlDataAccess m_PanelControlTmpData;
    /// <summary>探索設定情報保管用</summary>
    private SearchSetting m_SearchSetting;
    /// <summary>MFP論理情報保管用</summary>
    private MFPInfo m_MFPInfo;
    /// <summary>MFP設定情報保管用</summary>
    private int MFP_MAX_COUT;
    #endregion

    /// <summary>
    /// 初期化処理
    /// </summary> 
    #region 初期化処理
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public frmPanelSetting() {
      // Only builds the controls. Strings and data are loaded in the Load handler, so until then
      // the form shows its designer text.
      InitializeComponent();
    }

    /// <summary>
    /// フォームロード時処理
    /// </summary>
    private void frmPanelSetting_Load(object sender, EventArgs e) {
      // StrInit runs first so captions and headers are localized before Init fills the grid. Each
      // step catches and logs its own failure, so a resource error does not stop the data load.
      StrInit();
      Init();
    }

    /// <summary>
    /// 文字列初期化
    /// </summary>
    private void StrInit() {
      // An exception at any assignment stops the remaining ones. Controls after that point keep
      // their designer text, and the error is only logged.
      try {
        //リソースファイルから表示文字列を読み込む
        this.Text = rm.GetString("STR18_FRM_1");

        lblMFPList.Text = rm.GetString("STR18_LBL_1");

        // Only columns 0 to 3 are set here; column 4 keeps the header given in the designer.
        lstMFPRegistration.Columns[0].HeaderText = rm.GetString("STR18_LSC_1");
        lstMFPRegistration.Columns[1].HeaderText = rm.GetString("STR18_LSC_2");
        lstMFPRegistration.Columns[2].HeaderText = rm.GetString("STR18_LSC_3");
        lstMFPRegistration.Columns[3].HeaderText = rm.GetString("STR18_LSC_4");

        btnMFPAdd.Text = rm.GetString("STR18_BTN_1");
        btnMFPUpdate.Text = rm.GetString("STR18_BTN_2");
        btnMFPDelete.Text = rm.GetString("STR18_BTN_3");
        btnRefresh.Text = rm.GetString("STR18_BTN_4");

        grbRegistration.Text = rm.GetString("STR18_GRB_1");
        lblAPName.Text = rm.GetString("STR18_LBL_2");
        btnAPAdd.Text = rm.GetString("STR18_BTN_9");
        btnAPDelete.Text = rm.GetString("STR18_BTN_10");

        grbMFPUseButton.Text = rm.GetString("STR18_GRB_2");
        lblUseButtonList.Text = rm.GetString("STR18_LBL_3");
        lblSetUseList.Text = rm.GetString("STR18_LBL_4");
        lblMesssage.Text = rm.GetString("STR18_LBL_5");
        lblUseButtonExplan.Text = rm.GetString("STR18_LBL_6");
        chkStudy.Text = rm.GetString("STR18_CHK_1");

        btnInput.Text = rm.GetString("STR18_BTN_5");
        btnOutput.Text = rm.GetString("STR18_BTN_6");
        btnUp.Text = rm.GetString("STR18_BTN_7");
        btnDown.Text = rm.GetString("STR18_BTN_8");
        btnInputAll.Text = rm.GetString("STR18_BTN_13");
        btnOutputAll.Text = rm.GetString("STR18_BTN_14");

        btnSave.Text = rm.GetString("STR18_BTN_11");
        btnCancel.Text = rm.GetString("STR18_BTN_12");

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// MFP/コピアの設定情報一覧を作成する
    /// </summary>
    private void Init() {

      int i;
      string mfpType = "";
      string registState = "";
      // The service state is read once and used twice: to decide whether to reload the panel
      // settings and, further down, which controls to disable.
      EnumSortService svcState = InternalDataControlSingleton.GetInstance().SortManagerService;

      try {

        //サービスが起動していない場合はパネル設定を読み直す
        if (svcState != EnumSortService.Started) {
          // When the service is not in the Started state, the shared panel settings are reloaded
          // through the singleton before the form copies them.
          InternalDataControlSingleton.GetInstance().PanelSettingReload();
        }

        // The shared instance is never edited directly. A new data-access object receives a deep
        // copy of its PanelSetting, and every later handler reads and writes only that copy until
        // DataSave. If the shared instance is null, the copy keeps whatever PanelSetting a new
        // PanelControlDataAccess starts with.
        this.m_PanelControlData = InternalDataControlSingleton.GetInstance().PanelControlDataAccess;
        this.m_PanelControlTmpData = new PanelControlDataAccess();

        if (this.m_PanelControlData != null) {
          this.m_PanelControlTmpData.PanelSetting
            = (PanelSetting)InternalDataControlSingleton.GetInstance().DeepCopy(this.m_PanelControlData.PanelSetting);
        }

        //登録可能最大MFP台数の取得
        this.MFP_MAX_COUT = InternalDataControlSingleton.GetInstance().ApplicationSetting.SetupCommonSetting.MaxMFPItems;

        //MFP/コピアの設定情報をすべて取得する
        List<MFPInfo> list = m_PanelControlTmpData.SelectMFPList();

        // Each device becomes one grid row, in list order: name, address, type text,
        // registration-state text and registration address.
        for (i = 0; list.Count > i; ++i) {
          // Type 0 gets STR18_LSD_1. Any other value, not only 1, gets STR18_LSD_2.
          if (list[i].Type == 0) {
            mfpType = rm.GetString("STR18_LSD_1");
          } else {
            mfpType = rm.GetString("STR18_LSD_2");
          }

          //インストール状態の表示
          switch (list[i].RegistrationState) {
            // States 0 to 3 map to STR18_LSD_3 through STR18_LSD_6. registState is declared
            // outside the loop, so a value outside 0 to 3 shows the previous row's text, or an
            // empty string on the first row.
            case 0:
              registState = rm.GetString("STR18_LSD_3");
              break;
            case 1:
              registState = rm.GetString("STR18_LSD_4");
              break;
            case 2:
              registState = rm.GetString("STR18_LSD_5");
              break;
            case 3:
              registState = rm.GetString("STR18_LSD_6");
              break;
          }

          lstMFPRegistration.Rows.Add(list[i].MFPName, list[i].IPAddress, mfpType, registState, list[i].RegistrationAddress);
        }

        //MFP/コピアが未設定なら、ボタンを無効化する
        if (lstMFPRegistration.Rows.Count > 0) {
          // Edit, delete and the use-button group can only act on an existing row, so they are
          // enabled only when the grid has at least one row.
          btnMFPUpdate.Enabled = true;
          btnMFPDelete.Enabled = true;
          grbMFPUseButton.Enabled = true;
        } else {
          btnMFPUpdate.Enabled = false;
          btnMFPDelete.Enabled = false;
          grbMFPUseButton.Enabled = false;
        }

        //サービス起動時はMFP登録、更新、削除、状態取得、編集、保存を無効化
        if (svcState == EnumSortService.Started) {
          // While the service runs, adding, deleting, refreshing, application register and delete,
          // use-button edits, learning and saving are all disabled. Edit stays enabled when rows
          // exist, so the device dialog can still be opened. With Save disabled, its changes stay
          // in the working copy.
          btnMFPAdd.Enabled = false;
          btnMFPDelete.Enabled = false;
          btnRefresh.Enabled = false;

          txtAPName.Enabled = false;
          btnAPAdd.Enabled = false;
          btnAPDelete.Enabled = false;

          btnInput.Enabled = false;
          btnOutput.Enabled = false;
          btnUp.Enabled = false;
          btnDown.Enabled = false;
          chkStudy.Enabled = false;

          btnInputAll.Enabled = false;
          btnOutputAll.Enabled = false;

          btnSave.Enabled = false;
        }

        //アプリ名の取得
        APDataAccess da = InternalDataControlSingleton.GetInstance().APDataAccess;

        // Fetches the application record for m_ApID; its name fills txtAPName.
        APInfo ai = da.GetAPInfo(m_ApID);

        //アプリ名が未設定なら、PCのホスト名を取得する
        if (ai.APName == "") {
          // An empty stored name falls back to this PC's host name. The next DataSave then stores
          // that host name as the application name.
          ai.APName = Dns.GetHostName();
        }

        this.txtAPName.Text = ai.APName;

      } catch (Exception ex) {
        // As in every handler here, the stack trace and message go to the error log and the form
        // carries on.
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }
    #endregion

    /// <summary>
    /// イベント処理
    /// </summary>
    #region イベント処理
    /// <summary>
    /// 画面表示設定処理
    /// </summary>
    private void ReDisplay() {
      int i;
      string mfpType = "";
      string registState = "";

      try {

        // Clears and refills the grid from the working copy. It changes neither the button states
        // nor the use-button lists, so callers reselect a row and call SelectionChanged themselves
        // afterwards.
        lstMFPRegistration.Rows.Clear();

        //MFP/コピアの設定情報をすべて取得する
        List<MFPInfo> list = m_PanelControlTmpData.SelectMFPList();

        for (i = 0; list.Count > i; ++i) {
          if (list[i].Type == 0) {
            mfpType = rm.GetString("STR18_LSD_1");
          } else {
            mfpType = rm.GetString("STR18_LSD_2");
          }

          //インストール状態の表示
          switch (list[i].RegistrationState) {
            // Uses the same mapping as Init: 0 to 3 pick STR18_LSD_3 through STR18_LSD_6, and any
            // other value keeps the previous row's text.
            case 0:
              registState = rm.GetString("STR18_LSD_3");
              break;
            case 1:
              registState = rm.GetString("STR18_LSD_4");
              break;
            case 2:
              registState = rm.GetString("STR18_LSD_5");
              break;
            case 3:
              registState = rm.GetString("STR18_LSD_6");
              break;
          }

          // The values are added in column order: MFPName, IpAddress, IsDefault, Status,
          // RegistType.
          lstMFPRegistration.Rows.Add(list[i].MFPName, list[i].IPAddress, mfpType, registState, list[i].RegistrationAddress);
        }
      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// MFPの登録処理
    /// </summary>
    private void btnMFPAdd_Click(object sender, EventArgs e) {

      bool ret = true;
      int highLight;
      APMessage apMessage;

      try {
        //現在選択しているのMFPを取得
        if (lstMFPRegistration.CurrentRow != null) {
          // The row index is remembered, not the device. After ReDisplay the same position is
          // reselected, so the highlighted row is whichever device lands at that index, which need
          // not be the new one.
          highLight = lstMFPRegistration.CurrentRow.Index;
        } else {
          highLight = -1;
        }

        //MFP設定は最大台数（定義）まで
        if (this.lstMFPRegistration.Rows.Count >= MFP_MAX_COUT) {
          // Limit check on the grid's row count. With MFP_MAX_COUT = 5 and five rows, message 22
          // is shown with {0} replaced by 5, and no dialog opens.
          apMessage = msg.GetMessage("18", 22, Convert.ToString(EnumMsgTypeID.ERR));
          apMessage.Message = string.Format(apMessage.Message, MFP_MAX_COUT);
          MessageControl.OutPutMessage(apMessage);
          return;
        }

        //新規登録画面
        frmMFPRegistration mfpRegDlg = new frmMFPRegistration(this.m_PanelControlTmpData);

        //OKで画面が閉じられたなら、入力値をRAMに保存する
        if (mfpRegDlg.ShowDialog() == DialogResult.OK) {
          //画面入力値保存
          m_SearchSetting = mfpRegDlg.GetSearchSetting();
          //探索設定情報保存
          ret = this.m_PanelControlTmpData.UpdateSearchSetting(m_SearchSetting.IsVersion1, m_SearchSetting.Community, m_SearchSetting.UserName, m_SearchSetting.ContextName, m_SearchSetting.PingList);

          //画面入力値保存
          m_MFPInfo = mfpRegDlg.GetMFPInfo();
          //MFP論理情報保存
          ret = this.m_PanelControlTmpData.InsertMFPInfo(m_MFPInfo.MACAddress, m_MFPInfo.MFPName, m_MFPInfo.IPAddress, m_MFPInfo.Type,
            m_MFPInfo.DeviceID, m_MFPInfo.Node, m_MFPInfo.RegistrationState, m_MFPInfo.AdminPass, m_MFPInfo.ColorType, this.m_ApID);

          // The dialog's search settings are written before the new device is inserted, both into
          // the working copy only. The grid is then rebuilt from that copy.
          ReDisplay();

          //カーソルの位置調整
          if (highLight > -1) {
            // Runs only if a row was selected before. With a previously empty grid, highLight is
            // -1 and no row is reselected here.
            this.lstMFPRegistration.Rows[highLight].Selected = true;
            // Setting CurrentCell to a cell of the selected row makes it the current row, which
            // the other handlers read. SelectionChanged is then invoked directly so both
            // use-button lists match that row.
            this.lstMFPRegistration.CurrentCell = this.lstMFPRegistration.SelectedCells[0];

            //反映
            this.lstMFPRegistration_SelectionChanged(null, null);
          }
        }

        //操作ボタンの制御
        if (lstMFPRegistration.Rows.Count > 0) {
          // Recomputed because adding the first device changes the row count from zero to one.
          btnMFPUpdate.Enabled = true;
          btnMFPDelete.Enabled = true;
          grbMFPUseButton.Enabled = true;
        } else {
          btnMFPUpdate.Enabled = false;
          btnMFPDelete.Enabled = false;
          grbMFPUseButton.Enabled = false;
        }

        // The modal dialog is disposed after its values have been read, whether it was confirmed
        // or cancelled.
        mfpRegDlg.Dispose();

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// MFPの編集処理
    /// </summary>
    private void btnMFPUpdate_Click(object sender, EventArgs e) {

      bool ret = true;
      string mfpName;
      MFPInfo mfpInfo;
      int highLight;

      try {

        // With no current row there is nothing to edit.
        if (lstMFPRegistration.CurrentRow == null) {
          return;
        }

        //選択しているのMFPを取得
        highLight = lstMFPRegistration.CurrentRow.Index;
        // The grid name is the lookup key here. It is also passed as the last argument to
        // UpdateMFPInfo, so the update receives the name the device had before the dialog opened.
        mfpName = this.lstMFPRegistration.Rows[lstMFPRegistration.CurrentRow.Index].Cells["MFPName"].Value.ToString();

        mfpInfo = this.m_PanelControlTmpData.SelectMFPInfo(mfpName);

        //該当MFPが見つからない場合は処理しない
        if (mfpInfo.MFPName == "") {
          // An empty MFPName in the returned record is treated as "not found", and the dialog is
          // not opened.
          return;
        }

        // This constructor overload also receives the existing record, so the dialog opens filled
        // for editing.
        frmMFPRegistration mfpRegDlg = new frmMFPRegistration(this.m_PanelControlTmpData, mfpInfo);

        //OKで画面が閉じられたなら、入力値をRAMに保存する
        if (mfpRegDlg.ShowDialog() == DialogResult.OK) {
          //画面入力値保存
          m_SearchSetting = mfpRegDlg.GetSearchSetting();
          //探索設定情報保存
          ret = this.m_PanelControlTmpData.UpdateSearchSetting(m_SearchSetting.IsVersion1, m_SearchSetting.Community, m_SearchSetting.UserName, m_SearchSetting.ContextName, m_SearchSetting.PingList);

          //画面入力値保存
          m_MFPInfo = mfpRegDlg.GetMFPInfo();
          //MFP論理情報保存
          ret = this.m_PanelControlTmpData.UpdateMFPInfo(m_MFPInfo.MACAddress, m_MFPInfo.MFPName, m_MFPInfo.IPAddress, m_MFPInfo.Type,
            m_MFPInfo.DeviceID, m_MFPInfo.Node, m_MFPInfo.RegistrationState, m_MFPInfo.IsStudyFunction, m_MFPInfo.AdminPass, mfpName);

          // Unlike the add path, the same row index is reselected without a check. Editing does
          // not change the row count, so the index stays within range.
          ReDisplay();

          //カーソルの位置調整
          this.lstMFPRegistration.Rows[highLight].Selected = true;
          this.lstMFPRegistration.CurrentCell = this.lstMFPRegistration.SelectedCells[0];

          //反映
          this.lstMFPRegistration_SelectionChanged(null, null);

        }

        // Disposed whether the dialog was confirmed or cancelled.
        mfpRegDlg.Dispose();

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// MFPの削除時の処理 
    /// </summary>
    private void btnMFPDelete_Click(object sender, EventArgs e) {
      string sMFPName;
      MFPInfo mfpInfo;

      try {
        if (lstMFPRegistration.CurrentRow == null) {
          return;
        }

        // The device name is taken from the current row's MFPName cell.
        sMFPName = this.lstMFPRegistration.Rows[lstMFPRegistration.CurrentRow.Index].Cells["MFPName"].Value.ToString();

        //MFPのインストール状部を確認する。登録済みの場合は、「アプリケーション削除」を促す。
        mfpInfo = this.m_PanelControlTmpData.SelectMFPInfo(sMFPName);

        // A device whose application is currently registered cannot be removed. Warning 12 asks
        // the user to delete the application first, and nothing changes.
        if (mfpInfo.RegistrationState == (int)EnumRegistState.REGISTRATION_STATE_OK) {
          MessageControl.OutPutMessage(msg.GetMessage("18", 12, Convert.ToString(EnumMsgTypeID.WRN)));
          return;
        }

        // The record leaves the working copy, and its row is removed directly from the grid rather
        // than through ReDisplay, so the other rows keep their places.
        this.m_PanelControlTmpData.DeleteMFPInfo(sMFPName);
        this.lstMFPRegistration.Rows.Remove(lstMFPRegistration.CurrentRow);

        //操作ボタンの制御
        if (lstMFPRegistration.Rows.Count > 0) {
          // Recomputed because deleting the last device leaves nothing for edit, delete or the
          // use-button group to act on.
          btnMFPUpdate.Enabled = true;
          btnMFPDelete.Enabled = true;
          grbMFPUseButton.Enabled = true;
        } else {
          btnMFPUpdate.Enabled = false;
          btnMFPDelete.Enabled = false;
          grbMFPUseButton.Enabled = false;
        }

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// 保存ボタンクリック処理
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e) {
      bool ret = true;
      string[] chkRetMFP;

      // Validation runs against the working copy before anything is written. The result is read as
      // [0] = device name and [1] = use-button name, and a null or empty [0] is taken as success.
      chkRetMFP = m_PanelControlTmpData.CheckMFPColorType_UseButton();

      if (string.IsNullOrEmpty(chkRetMFP[0])) {
        //データを保存し、終了する
        ret = this.DataSave();
        if (!ret) {
          MessageControl.OutPutMessage(msg.GetMessage("18", 13, Convert.ToString(EnumMsgTypeID.ERR)));
          return;
        }
        Close();
      } else {
        // Error 23 is formatted with the device name as {0} and the use-button name as {1}.
        APMessage tmp = msg.GetMessage("18", 23, Convert.ToString(EnumMsgTypeID.ERR));
        tmp.Message = string.Format(tmp.Message, chkRetMFP[0], chkRetMFP[1]);
        MessageControl.OutPutMessage(tmp);
        // Finds the reported device's row by name, rebuilds the grid, reselects that index and
        // refreshes the use-button lists, so the user lands on the device to fix. If no row
        // matches, the grid is left as it is.
        for (int ii = 0; ii < lstMFPRegistration.Rows.Count; ii++) {
          if (lstMFPRegistration.Rows[ii].Cells["MFPName"].Value.ToString() == chkRetMFP[0]) {
            ReDisplay();
            //ハイライト
            this.lstMFPRegistration.Rows[ii].Selected = true;
            this.lstMFPRegistration.CurrentCell = this.lstMFPRegistration.SelectedCells[0];

            //反映
            this.lstMFPRegistration_SelectionChanged(null, null);
            break;
          }
        }
        // GetItemText of a string returns that string, so this tries to select the reported button
        // in the assigned list of the now current device.
        lsbUseBtnSet.SelectedItem = lsbUseBtnSet.GetItemText(chkRetMFP[1]);
      }
    }

    /// <summary>
    /// データの保存処理
    /// </summary>
    bool DataSave() {
      // Returns true only if the panel file was written and no exception occurred.
      bool ret = true;

      try {

        //データの更新 
        InternalDataControl data = InternalDataControlSingleton.GetInstance();

        // The panel settings file is written first. If that fails, false is returned before the
        // shared instance or the application name is touched.
        ret = m_PanelControlTmpData.PanelDataSave(m_SettingFilePanel);

        if (!ret) {
          return ret;
        }

        // Once the file is written, a separate copy of the working data becomes the shared
        // instance, so later edits on this screen stay out of shared state.
        PanelControlDataAccess saved = new PanelControlDataAccess();
        // Saves made mid-session by register, delete and refresh therefore leave the shared data
        // matching the file, and OnFormClosed later reads this instance.
        saved.PanelSetting = (PanelSetting)data.DeepCopy(this.m_PanelControlTmpData.PanelSetting);
        data.PanelControlDataAccess = saved;

        //アプリ名を保存する
        data.APDataAccess.UpdateAPInfo(m_ApID, txtAPName.Text);
        if (!ret) {
          return ret;
        }
        // APSetting.xml is written from the shared APDataAccess after its entry for m_ApID was
        // updated from txtAPName as it stands at save time.
        data.APDataAccess.APDataSave(this.m_SettingFileAP);

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
        // Any exception, from a file write or from the deep copy, makes the save report false. If
        // the panel file was already written, it stays written.
        ret = false;
      }

      return ret;
    }

    /// <summary>
    /// キャンセルボタンクリック処理
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e) {
      //データを保存せず、終了する
      Close();
    }

    /// <summary>
    /// 選択行変更イベント処理
    /// </summary>
    private void lstMFPRegistration_SelectionChanged(object sender, EventArgs e) {
      int index = 0;
      int i;
      int j;
      string mfpName = "";

      // Rebuilds both use-button lists for the current device. The grid calls it, and handlers
      // call it directly with null arguments after reselecting a row. Setting chkStudy at the end
      // raises chkStudy_CheckedChanged when the value changes, which writes the same value back
      // for this device.
      try {

        //使用用途リストの項目を全て消す
        this.lsbUseBtnSet.Items.Clear();

        // The assigned list is emptied before this check. With no current row it stays empty,
        // while the available list keeps its previous contents.
        if (lstMFPRegistration.CurrentRow == null) {
          return;
        }

        //ハイライトしているMFPを取得
        index = lstMFPRegistration.CurrentRow.Index;
        // The device name from the current row selects which device's buttons are listed below.
        mfpName = this.lstMFPRegistration.Rows[index].Cells["MFPName"].Value.ToString();

        //選ばれているMFPの設定を取得
        List<string> list = this.m_PanelControlTmpData.SelectMFPButton(mfpName, m_ApID);

        //リストの項目を全て消す
        this.lsbUseBtnList.Items.Clear();

        //使用用途ボタンをすべて取得する
        List<UseButton> useList = this.m_PanelControlTmpData.SelectUseButton();

        MFPInfo info = m_PanelControlTmpData.SelectMFPInfo(mfpName);

        //存在する使用用途ボタンをリストに表示（選択している項目以外）
        for (i = 0; useList.Count > i; ++i) {
          // For a monochrome device, buttons of the two fax file types FILE_TYPE_FACSIMILE_COLOR
          // and FILE_TYPE_SCANTOME_FACSIMILE are left out of the available list. Other devices are
          // offered every button.
          if (info.ColorType == (int)EnumMFPColorType.MONOC) {
            //モノクロ機の場合は、ファクス関連の一部の使用用途ボタンは表示しない
            if (useList[i].FileType != (int)EnumFileType.FILE_TYPE_FACSIMILE_COLOR &&
                useList[i].FileType != (int)EnumFileType.FILE_TYPE_SCANTOME_FACSIMILE) {
              this.lsbUseBtnList.Items.Add(useList[i].ScanBtnName);
            }
          } else {
            this.lsbUseBtnList.Items.Add(useList[i].ScanBtnName);
          }
        }

        //選ばれているMFPで、使用している使用用途ボタンを先頭から順番に表示
        for (i = 0; list.Count > i; ++i) {
          // Assigned buttons are shown in the order SelectMFPButton returns them. Each one removes
          // its first same-named entry from the available list, so a shown name appears in only
          // one list. An assigned name with no match on the left, such as a filtered fax type, is
          // still shown on the right.
          this.lsbUseBtnSet.Items.Add(list[i]);

          //存在する使用用途ボタンをリストに表示（選択している項目以外）
          for (j = 0; this.lsbUseBtnList.Items.Count > j; ++j) {
            // Compares display text, since the available list holds ScanBtnName strings.
            if (this.lsbUseBtnList.Items[j].ToString() == list[i]) {
              this.lsbUseBtnList.Items.RemoveAt(j);
              break;
            }
          }
        }
        //使用用途学習機能
        this.chkStudy.Checked = this.m_PanelControlTmpData.CheckStudyFunction(mfpName);

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// 右に移動するボタンのクリックイベント
    /// </summary>
    private void btnInput_Click(object sender, EventArgs e) {
      bool ret = true;
      int highLight = 0;
      int i;
      string mfpName = "";

      try {

        //複数選択時、選択したインデックスをキャッシュに保存
        List<int> highLightList = new List<int>();
        // SelectedIndices is copied first because the adds and removals below change the list's
        // selection.
        for (i = 0; i < this.lsbUseBtnList.SelectedIndices.Count; ++i) {
          highLightList.Add(this.lsbUseBtnList.SelectedIndices[i]);
        }

        //非選択時は処理しない
        if (highLightList.Count == 0) {
          // With nothing selected on the left, nothing moves.
          return;
        }

        //ハイライトしているMFPを取得
        highLight = lstMFPRegistration.CurrentRow.Index;
        // If no grid row is current, the exception is caught and logged and no button moves.
        mfpName = this.lstMFPRegistration.Rows[highLight].Cells["MFPName"].Value.ToString();

        //複数行選択時は複数挿入する
        for (i = 0; i < highLightList.Count; ++i) {
          // Every selected button is written to the working copy first. Each is then appended to
          // the end of the assigned list in ascending index order.
          ret = this.m_PanelControlTmpData.InsertMFPUseButton(mfpName, this.lsbUseBtnList.Items[highLightList[i]].ToString(), this.m_ApID);
        }

        //選択したMFPに、使用用途を設定する
        for (i = 0; i < highLightList.Count; ++i) {
          this.lsbUseBtnSet.Items.Add(this.lsbUseBtnList.Items[highLightList[i]]);
        }

        // With one selection, the index is stepped up before the item is removed, so its neighbour
        // above stays selected. At index 2 it becomes 1 and item 2 goes. At index 0 it becomes -1,
        // item 0 goes, and the first remaining item is then selected.
        if (highLightList.Count > 1) {
          //左のリストボックスから自身を削除する
          for (i = highLightList.Count; i > 0; --i) {
            // Removal runs from the highest index down so the earlier indices stay valid. With [1,
            // 3] selected, item 3 is removed before item 1.
            this.lsbUseBtnList.Items.RemoveAt(highLightList[i - 1]);
          }

          // After a multi-item move the selection resets to the first item, if any remain.
          this.lsbUseBtnList.ClearSelected();

          //選択中のインデックスがなければ、0を選択して、先頭を表示させる
          if (this.lsbUseBtnList.Items.Count > 0) {
            //下限値を設定
            this.lsbUseBtnList.SelectedIndex = 0;
          }
        } else {
          //下限値を設定
          this.lsbUseBtnList.SelectedIndex = this.lsbUseBtnList.SelectedIndex - 1;

          //左のリストボックスから自身を削除する
          this.lsbUseBtnList.Items.RemoveAt(this.lsbUseBtnList.SelectedIndex + 1);

          //選択中のインデックスがなければ、0を選択して、先頭を表示させる
          if (this.lsbUseBtnList.Items.Count > 0 && this.lsbUseBtnList.SelectedIndex < 0) {
            //下限値を設定
            this.lsbUseBtnList.SelectedIndex = 0;
          }
        }
      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// 左に移動するボタンのクリックイベント
    /// </summary>
    private void btnOutput_Click(object sender, EventArgs e) {
      bool ret = true;
      int highLight = 0;
      string mfpName = "";

      try {

        //非選択時は処理しない
        if (this.lsbUseBtnSet.SelectedIndex < 0) {
          // Nothing happens without a selection. Otherwise the button is removed from the working
          // copy and appended to the end of the available list, not its old position. The
          // selection moves to the item above the removed one, or to the first item.
          return;
        }

        //ハイライトしているMFPを取得
        highLight = lstMFPRegistration.CurrentRow.Index;
        mfpName = this.lstMFPRegistration.Rows[highLight].Cells["MFPName"].Value.ToString();

        // The registration state is checked only when this move would leave the device with no
        // assigned buttons. A registered device keeps at least one button, and the user is told to
        // delete the application first.
        if (this.lsbUseBtnSet.Items.Count == 1) {
          //当該処理で使用ボタンが0になる場合は、MFPにインストールしているか確認する。した場合は、「アプリケーション削除」を促す。
          MFPInfo mfpInfo = this.m_PanelControlTmpData.SelectMFPInfo(mfpName);

          if (mfpInfo.RegistrationState == (int)EnumRegistState.REGISTRATION_STATE_OK) {
            MessageBox.Show("仕分け名人アプリケーションが登録されています。先にMFPからアプリケーションを削除してください。");
            return;
          }
        }
        //選んだMFPで、使用用途ボタンの登録を解除する
        ret = this.m_PanelControlTmpData.DeleteMFPUseButton(mfpName, this.lsbUseBtnSet.SelectedItem.ToString(), this.m_ApID);

        //右のリストボックスから左のリストに値を移す
        this.lsbUseBtnList.Items.Add(this.lsbUseBtnSet.SelectedItem);

        //下限値を設定
        this.lsbUseBtnSet.SelectedIndex = this.lsbUseBtnSet.SelectedIndex - 1;

        //右のリストボックスから自身を削除する
        this.lsbUseBtnSet.Items.RemoveAt(this.lsbUseBtnSet.SelectedIndex + 1);

        //選択中のインデックスがなければ、0を選択して、先頭を表示させる
        if (this.lsbUseBtnSet.Items.Count > 0 && this.lsbUseBtnSet.SelectedIndex < 0) {
          //下限値を設定
          this.lsbUseBtnSet.SelectedIndex = 0;
        }
      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// 上に移動するボタンのクリックイベント
    /// </summary>
    private void btnUp_Click(object sender, EventArgs e) {
      int highLight = 0;
      string mfpName = "";
      string sTmp = "";

      try {
        // Index 0 (already at the top) and -1 (nothing selected) are ignored.
        if (this.lsbUseBtnSet.SelectedIndex < 1) {
          return;
        }

        //ハイライトしているMFPを取得
        highLight = lstMFPRegistration.CurrentRow.Index;
        // The device name comes from the current grid row, as in every list handler.
        mfpName = this.lstMFPRegistration.Rows[highLight].Cells["MFPName"].Value.ToString();

        //値を上に移す
        this.m_PanelControlTmpData.UpdateMFPUseButtonNoUp(mfpName, this.lsbUseBtnSet.SelectedItem.ToString(), this.m_ApID);

        // The working copy is reordered first; then the two list entries are swapped and the
        // selection follows the moved item. With index 2 selected, entries 2 and 1 swap and index
        // 1 becomes selected.
        sTmp = this.lsbUseBtnSet.SelectedItem.ToString();
        this.lsbUseBtnSet.Items[this.lsbUseBtnSet.SelectedIndex] = this.lsbUseBtnSet.Items[this.lsbUseBtnSet.SelectedIndex - 1];
        this.lsbUseBtnSet.Items[this.lsbUseBtnSet.SelectedIndex - 1] = sTmp;

        //選択位置を一つ上に移す
        this.lsbUseBtnSet.SelectedIndex -= 1;
      } catch (Exception ex) {
        // Unlike most handlers here, a failure also shows error 14 to the user.
        MessageControl.OutPutMessage(msg.GetMessage("18", 14, Convert.ToString(EnumMsgTypeID.ERR)));
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// 下に移動するボタンのクリックイベント
    /// </summary>
    private void btnDown_Click(object sender, EventArgs e) {
      int highLight = 0;
      string mfpName = "";
      string sTmp = "";

      try {
        // No selection and the last item are ignored; the last cannot move further down. With
        // three items, index 2 returns here.
        if (this.lsbUseBtnSet.SelectedIndex < 0 ||
            this.lsbUseBtnSet.SelectedIndex == this.lsbUseBtnSet.Items.Count - 1) {
          return;
        }

        //ハイライトしているMFPを取得
        highLight = lstMFPRegistration.CurrentRow.Index;
        mfpName = this.lstMFPRegistration.Rows[highLight].Cells["MFPName"].Value.ToString();

        //値を下に移す
        this.m_PanelControlTmpData.UpdateMFPUseButtonNoDown(mfpName, this.lsbUseBtnSet.SelectedItem.ToString(), this.m_ApID);
        // Mirrors btnUp_Click: the working copy moves the button down, entries i and i+1 swap, and
        // the selection moves to i+1.
        sTmp = this.lsbUseBtnSet.SelectedItem.ToString();
        this.lsbUseBtnSet.Items[this.lsbUseBtnSet.SelectedIndex] = this.lsbUseBtnSet.Items[this.lsbUseBtnSet.SelectedIndex + 1];
        this.lsbUseBtnSet.Items[this.lsbUseBtnSet.SelectedIndex + 1] = sTmp;

        //選択位置を一つ下に移す
        this.lsbUseBtnSet.SelectedIndex += 1;
      } catch (Exception ex) {
        MessageControl.OutPutMessage(msg.GetMessage("18", 14, Convert.ToString(EnumMsgTypeID.ERR)));
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// アプリケーションの登録処理
    /// </summary>
    private void btnAPAdd_Click(object sender, EventArgs e) {
      //APに情報を追加する
      bool ret = true;
      int RetMFP = 0;
      int item = 0;
      string mfpName = "";

      try {
        //MFPを選択していない場合は、MFP情報を選択してくださいメッセージを表示する
        if (lstMFPRegistration.CurrentRow == null) {
          // Warning 15 asks the user to select a device first.
          MessageControl.OutPutMessage(msg.GetMessage("18", 15, Convert.ToString(EnumMsgTypeID.WRN)));
          return;
        }

        // Registration needs at least one use button assigned to the device; otherwise warning 16
        // is shown.
        if (this.lsbUseBtnSet.Items.Count <= 0) {
          MessageControl.OutPutMessage(msg.GetMessage("18", 16, Convert.ToString(EnumMsgTypeID.WRN)));
          return;
        }

        //本体側アプリケーションの登録処理を開始するにあたり、選択している行を保持
        item = lstMFPRegistration.CurrentRow.Index;

        //登録を行うか確認メッセージを表示する。OKした場合は登録処理を開始する。
        if (MessageControl.OutPutMessage(msg.GetMessage("18", 1, Convert.ToString(EnumMsgTypeID.QES))) == DialogResult.Yes) {

          // Everything edited so far is saved before the device is contacted. If that save fails,
          // error 13 is shown and registration does not start.
          ret = this.DataSave();
          if (!ret) {
            MessageControl.OutPutMessage(msg.GetMessage("18", 13, Convert.ToString(EnumMsgTypeID.ERR)));
            return;
          }

          //プログレスダイアログ設定
          ProgressDialog pbd = new ProgressDialog();
          // The progress dialog is shown modeless, owned by this form, while APRegist runs
          // synchronously on this thread.
          pbd.Show(this);
          APMessage msgInf = msg.GetMessage("18", 2, "");
          pbd.Title = msgInf.Title;
          // The {0} placeholder in message 2 is filled with a line break.
          msgInf.Message = string.Format(msgInf.Message, "\r\n");
          pbd.Message = msgInf.Message;


          APRegistration apr = new APRegistration();
          mfpName = lstMFPRegistration.Rows[lstMFPRegistration.CurrentRow.Index].Cells["MFPName"].Value.ToString();
          // APRegist is given the working copy, so the state it records stays there until the
          // second DataSave below.
          RetMFP = apr.APRegist(mfpName, this.m_ApID, this.m_PanelControlTmpData);

          //プログレスダイアログを閉じる
          pbd.Close();
          //アクティブ化
          this.Activate();
          //最前面へ
          this.BringToFront();

          //登録結果を表示する
          switch (RetMFP) {
            // Result codes 1, 2 and 3 map to messages 6, 5 and 3. Every other value, including 0,
            // is reported as success with message 4.
            default:

              //正常に登録処理が終了しました
              MessageControl.OutPutMessage(msg.GetMessage("18", 4, Convert.ToString(EnumMsgTypeID.INF)));
              break;

            case 1:
              //MFPにアプリケーションを登録できませんでした。
              MessageControl.OutPutMessage(msg.GetMessage("18", 6, Convert.ToString(EnumMsgTypeID.ERR)));
              break;

            case 2:
              //接続に失敗しました。ネットワークをご確認ください
              MessageControl.OutPutMessage(msg.GetMessage("18", 5, Convert.ToString(EnumMsgTypeID.WRN)));
              break;

            case 3:
              //MFPへのアプリケーションの登録 に失敗しました。
              MessageControl.OutPutMessage(msg.GetMessage("18", 3, Convert.ToString(EnumMsgTypeID.ERR)));
              break;
          }

          //登録が成功していても失敗していても、登録状態を保存する
          //MFPインストール状態を登録処理中に更新できないので（できてもいいけど）、
          //登録処理が終わってから、MFP論理再情報に保存して、XMLに書き出す
          ret = this.DataSave();
          // A failure here only shows error 13; the grid is still rebuilt.
          if (!ret) {
            MessageControl.OutPutMessage(msg.GetMessage("18", 13, Convert.ToString(EnumMsgTypeID.ERR)));
          }

          // Rebuilds from the working copy, returns to the saved row index, then refreshes the
          // use-button lists for it.
          ReDisplay();

          //カーソルの位置調整
          this.lstMFPRegistration.Rows[item].Selected = true;
          this.lstMFPRegistration.CurrentCell = this.lstMFPRegistration.SelectedCells[0];

          //反映
          this.lstMFPRegistration_SelectionChanged(null, null);
        }

      } catch (Exception ex) {
        // Any exception during registration shows error 3 as well as logging it.
        MessageControl.OutPutMessage(msg.GetMessage("18", 3, Convert.ToString(EnumMsgTypeID.ERR)));

        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// アプリケーションの削除処理
    /// </summary>
    private void btnAPDelete_Click(object sender, EventArgs e) {
      //APから削除する
      bool ret = true;
      int RetMFP = 0;
      int item = 0;
      string mfpName = "";

      try {
        //MFPを選択していない場合は、MFP情報を選択してくださいメッセージを表示する
        if (lstMFPRegistration.CurrentRow == null) {
          // Warning 15 asks the user to select a device first.
          MessageControl.OutPutMessage(msg.GetMessage("18", 15, Convert.ToString(EnumMsgTypeID.WRN)));
          return;
        }

        //本体側アプリケーションの削除処理を開始するにあたり、選択している行を保持
        item = lstMFPRegistration.CurrentRow.Index;


        //削除を行うか確認メッセージを表示する。OKした場合は削除処理を開始する。
        if (MessageControl.OutPutMessage(msg.GetMessage("18", 7, Convert.ToString(EnumMsgTypeID.QES))) == DialogResult.Yes) {
          //プログレスダイアログ設定
          ProgressDialog pbd = new ProgressDialog();
          // Unlike registration, nothing is saved before the device is contacted.
          pbd.Show(this);
          APMessage msgInf = msg.GetMessage("18", 8, "");
          pbd.Title = msgInf.Title;
          msgInf.Message = string.Format(msgInf.Message, "\r\n");
          pbd.Message = msgInf.Message;


          APRegistration apr = new APRegistration();
          mfpName = lstMFPRegistration.Rows[lstMFPRegistration.CurrentRow.Index].Cells["MFPName"].Value.ToString();
          // Code 2 is failure (error 9), code 1 means the application is still present (warning
          // 11), and any other value is success (message 10).
          RetMFP = apr.APDelete(mfpName, this.m_ApID, this.m_PanelControlTmpData);

          //プログレスダイアログを閉じる
          pbd.Close();
          //アクティブ化
          this.Activate();
          //最前面へ
          this.BringToFront();

          //削除結果を表示する
          if (RetMFP == 2) {
            //削除に失敗した
            MessageControl.OutPutMessage(msg.GetMessage("18", 9, Convert.ToString(EnumMsgTypeID.ERR)));
          } else if (RetMFP == 1) {
            //アプリケーションが残っている
            MessageControl.OutPutMessage(msg.GetMessage("18", 11, Convert.ToString(EnumMsgTypeID.WRN)));
          } else {
            //正常処理だった
            MessageControl.OutPutMessage(msg.GetMessage("18", 10, Convert.ToString(EnumMsgTypeID.INF)));
          }

          //削除が成功していても失敗していても、登録状態を保存する
          //MFPインストール状態を登録処理中に更新できないので（できてもいいけど）、
          //登録処理が終わってから、MFP論理再情報に保存して、XMLに書き出す
          ret = this.DataSave();
          // A failure here only shows error 13; the grid is still rebuilt.
          if (!ret) {
            MessageControl.OutPutMessage(msg.GetMessage("18", 13, Convert.ToString(EnumMsgTypeID.ERR)));
          }

          // Rebuilds the grid, returns to the saved row index and refreshes the use-button lists.
          ReDisplay();

          //カーソルの位置調整
          this.lstMFPRegistration.Rows[item].Selected = true;
          this.lstMFPRegistration.CurrentCell = this.lstMFPRegistration.SelectedCells[0];

          //反映
          this.lstMFPRegistration_SelectionChanged(null, null);
        }

      } catch (Exception ex) {
        // Any exception shows deletion-failed message 9 as well as logging it.
        MessageControl.OutPutMessage(msg.GetMessage("18", 9, Convert.ToString(EnumMsgTypeID.ERR)));

        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    ///  「現在の状態取得」ボタンクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRefresh_Click(object sender, EventArgs e) {
      bool ret = true;
      string mfpName = "";

      try {
        //MFPを選択していない場合は、MFP情報を選択してくださいメッセージを表示する
        if (lstMFPRegistration.CurrentRow == null) {
          // A selected row is required only so it can be reselected afterwards; the query below
          // covers every device.
          MessageControl.OutPutMessage(msg.GetMessage("18", 15, Convert.ToString(EnumMsgTypeID.WRN)));
          return;
        }

        //状態取得処理を開始するにあたり、選択している行を保持
        int index = lstMFPRegistration.CurrentRow.Index;

        //状態取得を行うか確認メッセージを表示する。OKした場合は状態取得を開始する。
        if (MessageControl.OutPutMessage(msg.GetMessage("18", 17, Convert.ToString(EnumMsgTypeID.QES))) == DialogResult.Yes) {
          //プログレスダイアログ設定
          ProgressDialog pbd = new ProgressDialog();
          pbd.Show(this);
          // Message 18 is fetched twice, once for its title and once for its text; no placeholder
          // is filled.
          pbd.Title = msg.GetMessage("18", 18, "").Title;
          pbd.Message = msg.GetMessage("18", 18, "").Message;

          APRegistration apr = new APRegistration();

          // Every device in the working copy is queried in turn, not only the selected one.
          List<MFPInfo> list = this.m_PanelControlTmpData.SelectMFPList();

          foreach (MFPInfo item in list) {
            // Failures build a comma-separated name list: if devices A and C fail, mfpName ends as
            // "A,C".
            ret = apr.UpdateAPState(item.MFPName, this.m_ApID, this.m_PanelControlTmpData);
            if (!ret) {
              if (mfpName == "") {
                mfpName = item.MFPName;
              } else {
                mfpName = mfpName + "," + item.MFPName;
              }
            }
          }

          //プログレスダイアログを閉じる
          pbd.Close();
          //アクティブ化
          this.Activate();
          //最前面へ
          this.BringToFront();

          //状態取得結果を表示する
          if (mfpName != "") {

            //状態取得に失敗したMFPがあった
            APMessage tmp = msg.GetMessage("18", 19, Convert.ToString(EnumMsgTypeID.WRN));

            // The failed names are put directly in front of warning 19's text, with no separator
            // added.
            tmp.Message = mfpName + tmp.Message;

            MessageControl.OutPutMessage(tmp);

          } else {
            //正常処理だった
            MessageControl.OutPutMessage(msg.GetMessage("18", 20, Convert.ToString(EnumMsgTypeID.INF)));
          }

          //アクティブ化
          this.Activate();
          this.BringToFront();

          //取得が成功していても失敗していても、登録状態を保存する
          //MFPインストール状態を登録処理中に更新できないので（できてもいいけど）、
          //登録処理が終わってから、MFP論理再情報に保存して、XMLに書き出す
          ret = this.DataSave();
          if (!ret) {
            MessageControl.OutPutMessage(msg.GetMessage("18", 13, Convert.ToString(EnumMsgTypeID.ERR)));
          }

          // Rebuilds the grid from the working copy and reselects the row held at the start.
          this.ReDisplay();
          //カーソルの位置調整
          this.lstMFPRegistration.Rows[index].Selected = true;
          this.lstMFPRegistration.CurrentCell = this.lstMFPRegistration.SelectedCells[0];

          //反映
          this.lstMFPRegistration_SelectionChanged(null, null);
        }

      } catch (Exception ex) {
        //メッセージ　状態取得でエラー
        MessageControl.OutPutMessage(msg.GetMessage("18", 21, Convert.ToString(EnumMsgTypeID.ERR)));

        // Any exception shows error 21 as well as logging it.
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// 「使用用途学習機能」切り替わりイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkStudy_CheckedChanged(object sender, EventArgs e) {
      int index = 0;
      string mfpName = "";

      // Writes the checkbox state to the working copy for the current device. It also runs when
      // SelectionChanged changes the checkbox, writing back the value just read. With no current
      // row, the exception is logged and nothing is written.
      try {
        //ハイライトしているMFPを取得
        index = lstMFPRegistration.CurrentRow.Index;
        mfpName = this.lstMFPRegistration.Rows[index].Cells["MFPName"].Value.ToString();

        this.m_PanelControlTmpData.UpdateStudyFunction(this.chkStudy.Checked, mfpName);

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// 全て移動するボタンのクリックイベント
    /// </summary>
    private void btnOutputAll_Click(object sender, EventArgs e) {
      bool ret = true;
      int highLight = 0;
      string mfpName = "";

      try {

        //非選択時は処理しない
        if (this.lsbUseBtnSet.Items.Count == 0) {
          // An empty assigned list leaves nothing to move.
          return;
        }

        // The count is captured before the loop because each pass removes one item.
        int useBtnCount = this.lsbUseBtnSet.Items.Count;

        //ハイライトしているMFPを取得
        highLight = lstMFPRegistration.CurrentRow.Index;
        mfpName = this.lstMFPRegistration.Rows[highLight].Cells["MFPName"].Value.ToString();

        //当該処理で使用ボタンが0になる場合は、MFPにインストールしているか確認する。した場合は、「アプリケーション削除」を促す。
        MFPInfo mfpInfo = this.m_PanelControlTmpData.SelectMFPInfo(mfpName);

        // Removing every button always leaves none, so a registered device always blocks this,
        // whatever the count.
        if (mfpInfo.RegistrationState == (int)EnumRegistState.REGISTRATION_STATE_OK) {
          MessageBox.Show("仕分け名人アプリケーションが登録されています。先にMFPからアプリケーションを削除してください。");
          return;
        }

        //選んだMFPで、使用用途ボタンの登録を解除する
        for (int i = 0; i < useBtnCount; i++) {
          // Each pass selects and moves the current first item, so the buttons arrive at the end
          // of the available list in their assigned order.
          this.lsbUseBtnSet.SelectedIndex = 0;

          ret = this.m_PanelControlTmpData.DeleteMFPUseButton(mfpName, this.lsbUseBtnSet.SelectedItem.ToString(), this.m_ApID);

          //右のリストボックスから左のリストに値を移す
          this.lsbUseBtnList.Items.Add(this.lsbUseBtnSet.SelectedItem);

          this.lsbUseBtnSet.Items.RemoveAt(this.lsbUseBtnSet.SelectedIndex);
        }

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// 全て移動するボタンのクリックイベント
    /// </summary>
    private void btnInputAll_Click(object sender, EventArgs e) {
      bool ret = true;
      int highLight = 0;
      int useBtnCount;
      string mfpName = "";

      try {

        //非選択時は処理しない
        if (this.lsbUseBtnList.Items.Count == 0) {
          return;
        }

        // The count is captured before the loop because each pass removes the first item.
        useBtnCount = this.lsbUseBtnList.Items.Count;

        //ハイライトしているMFPを取得
        highLight = lstMFPRegistration.CurrentRow.Index;
        mfpName = this.lstMFPRegistration.Rows[highLight].Cells["MFPName"].Value.ToString();

        // Every available button is moved in order from first to last. Each is written to the
        // working copy and appended to the assigned list, and no selection is restored afterwards.
        for (int i = 0; i < useBtnCount; i++) {
          this.lsbUseBtnList.SelectedIndex = 0;

          ret = this.m_PanelControlTmpData.InsertMFPUseButton(mfpName, this.lsbUseBtnList.SelectedItem.ToString(), this.m_ApID);

          //左のリストボックスから右のリストに値を移す
          this.lsbUseBtnSet.Items.Add(this.lsbUseBtnList.SelectedItem.ToString());

          //左のリストボックスから自身を削除する
          this.lsbUseBtnList.Items.RemoveAt(0);
        }

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// ダブルクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lstMFPRegistration_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
      try {

        // Header double-clicks give RowIndex -1 and are ignored. A row double-click reuses the
        // edit handler through its button.
        if (e.RowIndex > lstMFPRegistration.RowCount || e.RowIndex < 0) {
          return;
        }

        this.btnMFPUpdate.PerformClick();

      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }

    /// <summary>
    /// フォームが閉じる時に発生する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnFormClosed(object sender, FormClosedEventArgs e) {

      InternalDataControl ipc;
      int svcState;

      try {

        //Windowsのシャットダウン時は、そのまま閉じるようにしてください。
        if (e.CloseReason == CloseReason.ApplicationExitCall || e.CloseReason == CloseReason.WindowsShutDown) {
          return;
        }

        ipc = InternalDataControlSingleton.GetInstance();
        // The service state is read again here rather than reusing the value Init read.
        svcState = ipc.GetServiceState();

        //サービスが停止している場合
        if (svcState == (int)EnumSortService.Stopped) {
          // This holds the data last written by DataSave. If nothing was saved, it is the data as
          // it was when the form opened.
          List<MFPInfo> list = ipc.PanelControlDataAccess.SelectMFPList();

          //1つでもアプリ登録済みのMFPがあったなら、確認メッセージを出す
          for (int i = 0; list.Count > i; ++i) {
            // Only the first registered device triggers message 2, and the loop then stops. Yes
            // sets DialogResult to OK; any other answer sets No. With no registered device,
            // DialogResult is left unchanged.
            if (list[i].RegistrationState == (int)EnumRegistState.REGISTRATION_STATE_OK) {
              if (MessageControl.OutPutMessage(msg.GetMessage("2", 2, Convert.ToString(EnumMsgTypeID.QES))) == DialogResult.Yes) {
                //「はい」を選択した場合は、正常にフォームを閉じる
                this.DialogResult = DialogResult.OK;
              } else {
                this.DialogResult = DialogResult.No;
              }
              break;
            }
          }
        }
      } catch (Exception ex) {
        InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
      }
    }
    #endregion
  }
}
