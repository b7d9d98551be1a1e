using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using SortManagerSetting.Common;

namespace SortManagerSetting.Panel
{
    #region CLASS frmMFPRegistration
    /// <summary>
    /// MFP登録画面クラス
    /// </summary>
    public class frmMFPRegistration : System.Windows.Forms.Form
    {
        #region Control
        /// <summary>
        /// Designer container for components that need disposal; Dispose releases it only when it
        /// is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMFPName;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtMFPName;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Button btnRegistration;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbSearchSetting;
        /// <summary>
        /// The two version radio buttons sit in the same group box, so checking one clears the
        /// other; rdbVersion3 has no handler of its own and relies on rdbVersion1_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbVersion3;
        private System.Windows.Forms.RadioButton rdbVersion1;
        private System.Windows.Forms.Label lblConTextName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblCommunity;
        private System.Windows.Forms.TextBox txtConTextName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtCommunity;
        private System.Windows.Forms.Label lblStartAddress;
        private System.Windows.Forms.Label lblAddress3;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.Label lblAddress1;
        /// <summary>
        /// Four octet boxes for the start of a ping range, left to right; their KeyPress handlers
        /// keep each one to digits with a value of at most 255 and chain focus onto the next box.
        /// </summary>
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.GroupBox grbSNMPSetting;
        private System.Windows.Forms.Label lblFinishAddress;
        private System.Windows.Forms.Label lblEndAddress3;
        private System.Windows.Forms.Label lblEndAddress2;
        private System.Windows.Forms.Label lblEndAddress1;
        /// <summary>
        /// Four octet boxes for the end of a ping range, mirroring txtAddress1 to txtAddress4;
        /// CheckEnterIPAddress compares the two addresses after padding every octet to three
        /// digits.
        /// </summary>
        private System.Windows.Forms.TextBox txtEndAddress4;
        private System.Windows.Forms.TextBox txtEndAddress3;
        private System.Windows.Forms.TextBox txtEndAddress2;
        private System.Windows.Forms.TextBox txtEndAddress1;
        private System.Windows.Forms.GroupBox grbPingRange;
        /// <summary>
        /// Holds the ping ranges as display text; this text is the form's only store of the ranges
        /// until SetSearchSetting or btnPingSave_Click parses it back into PingInfo objects.
        /// </summary>
        private System.Windows.Forms.ListBox lsbPingList;
        private System.Windows.Forms.Button btnPingDelete;
        private System.Windows.Forms.Button btnPingAdd;
        private System.Windows.Forms.Label lblPingList;
        /// <summary>
        /// Its selected index is stored directly as MFPInfo.Type, so index 1 here is the Type 1
        /// that DataCheck limits to three devices.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRegistrationWay;
        private System.Windows.Forms.Label lblRegistrationWay;
        /// <summary>
        /// Four octet boxes for the device address; DataCheck joins them with dots into
        /// MFPInfo.IPAddress, and MFPInfoSetting and btnSearch_Click split a dotted address back
        /// into them.
        /// </summary>
        private System.Windows.Forms.TextBox txtMFPAddress1;
        private System.Windows.Forms.TextBox txtMFPAddress2;
        private System.Windows.Forms.TextBox txtMFPAddress3;
        private System.Windows.Forms.TextBox txtMFPAddress4;
        private System.Windows.Forms.Label lblMFPAddress1;
        private System.Windows.Forms.Label lblMFPAddress2;
        private System.Windows.Forms.Label lblMFPAddress3;
        private System.Windows.Forms.Label lblAdminPass;
        /// <summary>
        /// Masked password box; InitDataSetting puts a fixed default into it, MFPInfoSetting
        /// replaces that with the stored password in edit mode, and DataCheck rejects it when
        /// StrCommon.HaveEMChar reports a match.
        /// </summary>
        private System.Windows.Forms.TextBox txtAdminPass;
        private System.Windows.Forms.Label lblMesssage;
        /// <summary>
        /// Enabled only while the list box holds range changes not yet written by
        /// btnPingSave_Click: adding or deleting turns it on, while initialization and a successful
        /// save turn it off.
        /// </summary>
        private System.Windows.Forms.Button btnPingSave;
        private System.Windows.Forms.Label lblColorSetting;
        /// <summary>
        /// Its selected index is stored directly as MFPInfo.ColorType and read back the same way in
        /// MFPInfoSetting.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbColorType;
        #endregion

        #region Member Variable
        /// <summary>
        /// MFP情報
        /// </summary>
        private MFPInfo m_MFPInfo;

        /// <summary>
        /// 検索設定
        /// </summary>
        private SearchSetting m_SearchSetting;

        /// <summary>
        /// パネル設定情報アクセス
        /// </summary>
        private PanelControlDataAccess m_PanelControlData;

        /// <summary>
        /// 編集モード
        /// </summary>
        private bool m_bEditMode;
        #endregion

        #region Public Method
        /// <summary>
        /// MFP情報取得
        /// </summary>
        /// <returns>MFP情報</returns>
        public MFPInfo GetMFPInfo()
        {
            // Returns the record held by the form; its fields carry the entered values only after
            // DataCheck has passed, which happens just before the dialog closes with OK.
            return this.m_MFPInfo;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// 新規画面の初期化
        /// </summary>
        /// <param name="objPanelControlData">パネル設定開始情報</param>
        public frmMFPRegistration ( PanelControlDataAccess objPanelControlData )
        {
            // A new registration starts from a fresh MFPInfo and leaves m_bEditMode false, so
            // DataCheck applies the Type 1 limit without any exemption.
            this.m_MFPInfo = new MFPInfo();
            // The search settings must be assigned before InitDataSetting runs, because it reads
            // m_SearchSetting to fill the SNMP fields and the range list.
            this.m_SearchSetting = objPanelControlData.PanelSetting.SearchSetting;
            this.m_PanelControlData = objPanelControlData;

            // Controls must exist before StrInit replaces their captions and InitDataSetting fills
            // them, so this call order has to stay as it is.
            InitializeComponent();
            StrInit();
            InitDataSetting();
        }

        /// <summary>
        /// 編集画面の初期化
        /// </summary>
        /// <param name="objPanelControlData">パネル設定開始情報(パネル設定情報アクセス)</param>
        /// <param name="objMFPINfo">MFP情報クラス</param>
        public frmMFPRegistration ( PanelControlDataAccess objPanelControlData, MFPInfo objMFPINfo )
        {
            // Edit mode matters only in DataCheck, where an entry that already has Type 1 is
            // exempt from the three-device limit.
            this.m_bEditMode = true;
            // DataCheck compares the entered name and address with this record's current values to
            // decide whether the duplicate lookups are needed, then writes the accepted values
            // into it.
            this.m_MFPInfo = objMFPINfo;
            this.m_SearchSetting = objPanelControlData.PanelSetting.SearchSetting;
            this.m_PanelControlData = objPanelControlData;

            InitializeComponent();
            StrInit();
            InitDataSetting();
            // MFPInfoSetting must follow InitDataSetting: the combo boxes get their items there,
            // so setting SelectedIndex earlier would fail, and the stored admin password has to
            // replace the default set there.
            MFPInfoSetting();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 使用中のリソースを解放
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合true</param>
        protected override void Dispose ( bool disposing )
        {
            // Releases designer components only on an explicit dispose, then lets the base Form
            // free its window and child controls.
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent ()
        {
            // The resource manager is used only to load the form icon at the end of this method.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMFPRegistration));
            this.lblAdminPass = new System.Windows.Forms.Label();
            this.txtAdminPass = new System.Windows.Forms.TextBox();
            this.txtMFPAddress1 = new System.Windows.Forms.TextBox();
            this.txtMFPAddress2 = new System.Windows.Forms.TextBox();
            this.txtMFPAddress3 = new System.Windows.Forms.TextBox();
            this.txtMFPAddress4 = new System.Windows.Forms.TextBox();
            this.lblMFPAddress1 = new System.Windows.Forms.Label();
            this.lblMFPAddress2 = new System.Windows.Forms.Label();
            this.lblMFPAddress3 = new System.Windows.Forms.Label();
            this.cmbRegistrationWay = new System.Windows.Forms.ComboBox();
            this.lblRegistrationWay = new System.Windows.Forms.Label();
            this.txtMFPName = new System.Windows.Forms.TextBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblMFPName = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnRegistration = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbSearchSetting = new System.Windows.Forms.GroupBox();
            this.grbPingRange = new System.Windows.Forms.GroupBox();
            this.btnPingSave = new System.Windows.Forms.Button();
            this.btnPingDelete = new System.Windows.Forms.Button();
            this.btnPingAdd = new System.Windows.Forms.Button();
            this.lblPingList = new System.Windows.Forms.Label();
            this.lsbPingList = new System.Windows.Forms.ListBox();
            this.lblStartAddress = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblFinishAddress = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblEndAddress3 = new System.Windows.Forms.Label();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.lblEndAddress2 = new System.Windows.Forms.Label();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.lblEndAddress1 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtEndAddress4 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtEndAddress3 = new System.Windows.Forms.TextBox();
            this.lblAddress3 = new System.Windows.Forms.Label();
            this.txtEndAddress2 = new System.Windows.Forms.TextBox();
            this.txtEndAddress1 = new System.Windows.Forms.TextBox();
            this.grbSNMPSetting = new System.Windows.Forms.GroupBox();
            this.rdbVersion1 = new System.Windows.Forms.RadioButton();
            this.rdbVersion3 = new System.Windows.Forms.RadioButton();
            this.lblCommunity = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblConTextName = new System.Windows.Forms.Label();
            this.txtCommunity = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtConTextName = new System.Windows.Forms.TextBox();
            this.lblMesssage = new System.Windows.Forms.Label();
            this.lblColorSetting = new System.Windows.Forms.Label();
            this.cmbColorType = new System.Windows.Forms.ComboBox();
            // Layout is suspended on the three group boxes and the form while controls are
            // positioned, then resumed at the end so that layout runs once.
            this.grbSearchSetting.SuspendLayout();
            this.grbPingRange.SuspendLayout();
            this.grbSNMPSetting.SuspendLayout();
            this.SuspendLayout();
            //
            // lblAdminPass
            //
            this.lblAdminPass.AutoSize = true;
            this.lblAdminPass.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAdminPass.Location = new System.Drawing.Point(353, 41);
            this.lblAdminPass.Name = "lblAdminPass";
            this.lblAdminPass.Size = new System.Drawing.Size(94, 12);
            this.lblAdminPass.TabIndex = 25;
            // Captions set in this method are only defaults; StrInit replaces them with resource
            // strings right after construction.
            this.lblAdminPass.Text = "管理者パスワード：";
            //
            // txtAdminPass
            //
            this.txtAdminPass.Location = new System.Drawing.Point(453, 38);
            // Eight characters is the longest admin password the box accepts; DataCheck checks its
            // characters but not its length.
            this.txtAdminPass.MaxLength = 8;
            this.txtAdminPass.Name = "txtAdminPass";
            this.txtAdminPass.PasswordChar = '*';
            this.txtAdminPass.Size = new System.Drawing.Size(179, 19);
            this.txtAdminPass.TabIndex = 6;
            //
            // txtMFPAddress1
            //
            this.txtMFPAddress1.Location = new System.Drawing.Point(89, 37);
            // Three characters per octet; together with the KeyPress filter this keeps typed
            // values within 0 to 255, while values such as 300 can still arrive by other input and
            // are caught by the Check methods.
            this.txtMFPAddress1.MaxLength = 3;
            this.txtMFPAddress1.Name = "txtMFPAddress1";
            this.txtMFPAddress1.Size = new System.Drawing.Size(37, 19);
            this.txtMFPAddress1.TabIndex = 2;
            // Each octet box has its own KeyPress handler; the handlers differ only in which
            // neighbouring boxes they move focus to.
            this.txtMFPAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMFPAddress1_KeyPress);
            //
            // txtMFPAddress2
            //
            this.txtMFPAddress2.Location = new System.Drawing.Point(140, 37);
            this.txtMFPAddress2.MaxLength = 3;
            this.txtMFPAddress2.Name = "txtMFPAddress2";
            this.txtMFPAddress2.Size = new System.Drawing.Size(37, 19);
            this.txtMFPAddress2.TabIndex = 3;
            this.txtMFPAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMFPAddress2_KeyPress);
            //
            // txtMFPAddress3
            //
            this.txtMFPAddress3.Location = new System.Drawing.Point(194, 37);
            this.txtMFPAddress3.MaxLength = 3;
            this.txtMFPAddress3.Name = "txtMFPAddress3";
            this.txtMFPAddress3.Size = new System.Drawing.Size(37, 19);
            this.txtMFPAddress3.TabIndex = 4;
            this.txtMFPAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMFPAddress3_KeyPress);
            //
            // txtMFPAddress4
            //
            this.txtMFPAddress4.Location = new System.Drawing.Point(247, 37);
            this.txtMFPAddress4.MaxLength = 3;
            this.txtMFPAddress4.Name = "txtMFPAddress4";
            this.txtMFPAddress4.Size = new System.Drawing.Size(37, 19);
            this.txtMFPAddress4.TabIndex = 5;
            this.txtMFPAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMFPAddress4_KeyPress);
            //
            // lblMFPAddress1
            //
            this.lblMFPAddress1.AutoSize = true;
            this.lblMFPAddress1.Location = new System.Drawing.Point(128, 40);
            this.lblMFPAddress1.Name = "lblMFPAddress1";
            this.lblMFPAddress1.Size = new System.Drawing.Size(9, 12);
            this.lblMFPAddress1.TabIndex = 21;
            // The underscore is a designer placeholder for the separator between octet boxes;
            // StrInit replaces it from resources.
            this.lblMFPAddress1.Text = "_";
            this.lblMFPAddress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblMFPAddress2
            //
            this.lblMFPAddress2.AutoSize = true;
            this.lblMFPAddress2.Location = new System.Drawing.Point(182, 40);
            this.lblMFPAddress2.Name = "lblMFPAddress2";
            this.lblMFPAddress2.Size = new System.Drawing.Size(9, 12);
            this.lblMFPAddress2.TabIndex = 22;
            this.lblMFPAddress2.Text = "_";
            this.lblMFPAddress2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblMFPAddress3
            //
            this.lblMFPAddress3.AutoSize = true;
            this.lblMFPAddress3.Location = new System.Drawing.Point(235, 40);
            this.lblMFPAddress3.Name = "lblMFPAddress3";
            this.lblMFPAddress3.Size = new System.Drawing.Size(9, 12);
            this.lblMFPAddress3.TabIndex = 23;
            this.lblMFPAddress3.Text = "_";
            this.lblMFPAddress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // cmbRegistrationWay
            //
            this.cmbRegistrationWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegistrationWay.FormattingEnabled = true;
            this.cmbRegistrationWay.Location = new System.Drawing.Point(453, 12);
            this.cmbRegistrationWay.Name = "cmbRegistrationWay";
            this.cmbRegistrationWay.Size = new System.Drawing.Size(179, 20);
            this.cmbRegistrationWay.TabIndex = 1;
            //
            // lblRegistrationWay
            //
            this.lblRegistrationWay.AutoSize = true;
            this.lblRegistrationWay.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRegistrationWay.Location = new System.Drawing.Point(388, 15);
            this.lblRegistrationWay.Name = "lblRegistrationWay";
            this.lblRegistrationWay.Size = new System.Drawing.Size(59, 12);
            this.lblRegistrationWay.TabIndex = 5;
            this.lblRegistrationWay.Text = "登録方法：";
            //
            // txtMFPName
            //
            this.txtMFPName.Location = new System.Drawing.Point(89, 12);
            // Name length is limited to 30 characters here; DataCheck also requires it to be
            // non-empty and, when changed, not already registered.
            this.txtMFPName.MaxLength = 30;
            this.txtMFPName.Name = "txtMFPName";
            this.txtMFPName.Size = new System.Drawing.Size(244, 19);
            this.txtMFPName.TabIndex = 0;
            //
            // lblIPAddress
            //
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIPAddress.Location = new System.Drawing.Point(12, 40);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(71, 12);
            this.lblIPAddress.TabIndex = 2;
            this.lblIPAddress.Text = "装置アドレス：";
            //
            // lblMFPName
            //
            this.lblMFPName.AutoSize = true;
            this.lblMFPName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMFPName.Location = new System.Drawing.Point(12, 15);
            this.lblMFPName.Name = "lblMFPName";
            this.lblMFPName.Size = new System.Drawing.Size(71, 12);
            this.lblMFPName.TabIndex = 1;
            this.lblMFPName.Text = "複合機名称：";
            //
            // btnSearch
            //
            this.btnSearch.Location = new System.Drawing.Point(14, 98);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 24);
            this.btnSearch.TabIndex = 8;
            // Disabled by InitDataSetting when no ranges exist, and by MFPInfoSetting for a record
            // whose RegistrationState is 1.
            this.btnSearch.Text = "装置検索(F)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            //
            // btnRegistration
            //
            this.btnRegistration.Location = new System.Drawing.Point(463, 516);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(80, 24);
            this.btnRegistration.TabIndex = 9;
            this.btnRegistration.Text = "登録(R)";
            this.btnRegistration.UseVisualStyleBackColor = true;
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(549, 515);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル(C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // grbSearchSetting
            //
            this.grbSearchSetting.Controls.Add(this.grbPingRange);
            this.grbSearchSetting.Controls.Add(this.grbSNMPSetting);
            this.grbSearchSetting.Location = new System.Drawing.Point(14, 161);
            this.grbSearchSetting.Name = "grbSearchSetting";
            this.grbSearchSetting.Size = new System.Drawing.Size(618, 349);
            this.grbSearchSetting.TabIndex = 8;
            this.grbSearchSetting.TabStop = false;
            this.grbSearchSetting.Text = "検索設定";
            //
            // grbPingRange
            //
            this.grbPingRange.Controls.Add(this.btnPingSave);
            this.grbPingRange.Controls.Add(this.btnPingDelete);
            this.grbPingRange.Controls.Add(this.btnPingAdd);
            this.grbPingRange.Controls.Add(this.lblPingList);
            this.grbPingRange.Controls.Add(this.lsbPingList);
            this.grbPingRange.Controls.Add(this.lblStartAddress);
            this.grbPingRange.Controls.Add(this.txtAddress1);
            this.grbPingRange.Controls.Add(this.lblFinishAddress);
            this.grbPingRange.Controls.Add(this.txtAddress2);
            this.grbPingRange.Controls.Add(this.lblEndAddress3);
            this.grbPingRange.Controls.Add(this.txtAddress3);
            this.grbPingRange.Controls.Add(this.lblEndAddress2);
            this.grbPingRange.Controls.Add(this.txtAddress4);
            this.grbPingRange.Controls.Add(this.lblEndAddress1);
            this.grbPingRange.Controls.Add(this.lblAddress1);
            this.grbPingRange.Controls.Add(this.txtEndAddress4);
            this.grbPingRange.Controls.Add(this.lblAddress2);
            this.grbPingRange.Controls.Add(this.txtEndAddress3);
            this.grbPingRange.Controls.Add(this.lblAddress3);
            this.grbPingRange.Controls.Add(this.txtEndAddress2);
            this.grbPingRange.Controls.Add(this.txtEndAddress1);
            this.grbPingRange.Location = new System.Drawing.Point(6, 143);
            this.grbPingRange.Name = "grbPingRange";
            this.grbPingRange.Size = new System.Drawing.Size(606, 198);
            this.grbPingRange.TabIndex = 2;
            this.grbPingRange.TabStop = false;
            this.grbPingRange.Text = "検索範囲";
            //
            // btnPingSave
            //
            this.btnPingSave.Location = new System.Drawing.Point(465, 91);
            this.btnPingSave.Name = "btnPingSave";
            this.btnPingSave.Size = new System.Drawing.Size(112, 24);
            this.btnPingSave.TabIndex = 28;
            this.btnPingSave.Text = "検索範囲保存(S)";
            this.btnPingSave.UseVisualStyleBackColor = true;
            this.btnPingSave.Click += new System.EventHandler(this.btnPingSave_Click);
            //
            // btnPingDelete
            //
            this.btnPingDelete.Location = new System.Drawing.Point(384, 91);
            this.btnPingDelete.Name = "btnPingDelete";
            this.btnPingDelete.Size = new System.Drawing.Size(75, 24);
            this.btnPingDelete.TabIndex = 11;
            this.btnPingDelete.Text = "削除(D)";
            this.btnPingDelete.UseVisualStyleBackColor = true;
            this.btnPingDelete.Click += new System.EventHandler(this.btnPingDelete_Click);
            //
            // btnPingAdd
            //
            this.btnPingAdd.Location = new System.Drawing.Point(303, 91);
            this.btnPingAdd.Name = "btnPingAdd";
            this.btnPingAdd.Size = new System.Drawing.Size(75, 24);
            this.btnPingAdd.TabIndex = 10;
            this.btnPingAdd.Text = "追加(A)";
            this.btnPingAdd.UseVisualStyleBackColor = true;
            this.btnPingAdd.Click += new System.EventHandler(this.btnPingAdd_Click);
            //
            // lblPingList
            //
            this.lblPingList.AutoSize = true;
            this.lblPingList.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPingList.Location = new System.Drawing.Point(2, 15);
            this.lblPingList.Name = "lblPingList";
            this.lblPingList.Size = new System.Drawing.Size(154, 12);
            this.lblPingList.TabIndex = 27;
            this.lblPingList.Text = "登録されている検索範囲一覧：";
            //
            // lsbPingList
            //
            this.lsbPingList.FormattingEnabled = true;
            this.lsbPingList.ItemHeight = 12;
            this.lsbPingList.Location = new System.Drawing.Point(4, 30);
            this.lsbPingList.Name = "lsbPingList";
            // Shows one range per line in the text form built by InitDataSetting and
            // btnPingAdd_Click.
            this.lsbPingList.Size = new System.Drawing.Size(291, 160);
            this.lsbPingList.TabIndex = 1;
            //
            // lblStartAddress
            //
            this.lblStartAddress.AutoSize = true;
            this.lblStartAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartAddress.Location = new System.Drawing.Point(301, 37);
            this.lblStartAddress.Name = "lblStartAddress";
            this.lblStartAddress.Size = new System.Drawing.Size(71, 12);
            this.lblStartAddress.TabIndex = 17;
            this.lblStartAddress.Text = "開始アドレス：";
            //
            // txtAddress1
            //
            this.txtAddress1.Location = new System.Drawing.Point(381, 30);
            this.txtAddress1.MaxLength = 3;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(37, 19);
            this.txtAddress1.TabIndex = 2;
            this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress1_KeyPress);
            //
            // lblFinishAddress
            //
            this.lblFinishAddress.AutoSize = true;
            this.lblFinishAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFinishAddress.Location = new System.Drawing.Point(301, 58);
            this.lblFinishAddress.Name = "lblFinishAddress";
            this.lblFinishAddress.Size = new System.Drawing.Size(71, 12);
            this.lblFinishAddress.TabIndex = 25;
            this.lblFinishAddress.Text = "終了アドレス：";
            //
            // txtAddress2
            //
            this.txtAddress2.Location = new System.Drawing.Point(432, 30);
            this.txtAddress2.MaxLength = 3;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(37, 19);
            this.txtAddress2.TabIndex = 3;
            this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress2_KeyPress);
            //
            // lblEndAddress3
            //
            this.lblEndAddress3.AutoSize = true;
            this.lblEndAddress3.Location = new System.Drawing.Point(527, 58);
            this.lblEndAddress3.Name = "lblEndAddress3";
            this.lblEndAddress3.Size = new System.Drawing.Size(9, 12);
            this.lblEndAddress3.TabIndex = 24;
            this.lblEndAddress3.Text = "_";
            this.lblEndAddress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // txtAddress3
            //
            this.txtAddress3.Location = new System.Drawing.Point(486, 30);
            this.txtAddress3.MaxLength = 3;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(37, 19);
            this.txtAddress3.TabIndex = 4;
            this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress3_KeyPress);
            //
            // lblEndAddress2
            //
            this.lblEndAddress2.AutoSize = true;
            this.lblEndAddress2.Location = new System.Drawing.Point(474, 58);
            this.lblEndAddress2.Name = "lblEndAddress2";
            this.lblEndAddress2.Size = new System.Drawing.Size(9, 12);
            this.lblEndAddress2.TabIndex = 23;
            this.lblEndAddress2.Text = "_";
            this.lblEndAddress2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // txtAddress4
            //
            this.txtAddress4.Location = new System.Drawing.Point(540, 30);
            this.txtAddress4.MaxLength = 3;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(37, 19);
            this.txtAddress4.TabIndex = 5;
            this.txtAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress4_KeyPress);
            //
            // lblEndAddress1
            //
            this.lblEndAddress1.AutoSize = true;
            this.lblEndAddress1.Location = new System.Drawing.Point(420, 58);
            this.lblEndAddress1.Name = "lblEndAddress1";
            this.lblEndAddress1.Size = new System.Drawing.Size(9, 12);
            this.lblEndAddress1.TabIndex = 22;
            this.lblEndAddress1.Text = "_";
            this.lblEndAddress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblAddress1
            //
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(420, 33);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(9, 12);
            this.lblAddress1.TabIndex = 14;
            this.lblAddress1.Text = "_";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // txtEndAddress4
            //
            this.txtEndAddress4.Location = new System.Drawing.Point(540, 55);
            this.txtEndAddress4.MaxLength = 3;
            this.txtEndAddress4.Name = "txtEndAddress4";
            this.txtEndAddress4.Size = new System.Drawing.Size(37, 19);
            this.txtEndAddress4.TabIndex = 9;
            this.txtEndAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndAddress4_KeyPress);
            //
            // lblAddress2
            //
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(474, 33);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(9, 12);
            this.lblAddress2.TabIndex = 15;
            this.lblAddress2.Text = "_";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // txtEndAddress3
            //
            this.txtEndAddress3.Location = new System.Drawing.Point(486, 55);
            this.txtEndAddress3.MaxLength = 3;
            this.txtEndAddress3.Name = "txtEndAddress3";
            this.txtEndAddress3.Size = new System.Drawing.Size(37, 19);
            this.txtEndAddress3.TabIndex = 8;
            this.txtEndAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndAddress3_KeyPress);
            //
            // lblAddress3
            //
            this.lblAddress3.AutoSize = true;
            this.lblAddress3.Location = new System.Drawing.Point(527, 33);
            this.lblAddress3.Name = "lblAddress3";
            this.lblAddress3.Size = new System.Drawing.Size(9, 12);
            this.lblAddress3.TabIndex = 16;
            this.lblAddress3.Text = "_";
            this.lblAddress3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // txtEndAddress2
            //
            this.txtEndAddress2.Location = new System.Drawing.Point(432, 55);
            this.txtEndAddress2.MaxLength = 3;
            this.txtEndAddress2.Name = "txtEndAddress2";
            this.txtEndAddress2.Size = new System.Drawing.Size(37, 19);
            this.txtEndAddress2.TabIndex = 7;
            this.txtEndAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndAddress2_KeyPress);
            //
            // txtEndAddress1
            //
            this.txtEndAddress1.Location = new System.Drawing.Point(381, 55);
            this.txtEndAddress1.MaxLength = 3;
            this.txtEndAddress1.Name = "txtEndAddress1";
            this.txtEndAddress1.Size = new System.Drawing.Size(37, 19);
            this.txtEndAddress1.TabIndex = 6;
            this.txtEndAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndAddress1_KeyPress);
            //
            // grbSNMPSetting
            //
            this.grbSNMPSetting.Controls.Add(this.rdbVersion1);
            this.grbSNMPSetting.Controls.Add(this.rdbVersion3);
            this.grbSNMPSetting.Controls.Add(this.lblCommunity);
            this.grbSNMPSetting.Controls.Add(this.lblUserName);
            this.grbSNMPSetting.Controls.Add(this.lblConTextName);
            this.grbSNMPSetting.Controls.Add(this.txtCommunity);
            this.grbSNMPSetting.Controls.Add(this.txtUserName);
            this.grbSNMPSetting.Controls.Add(this.txtConTextName);
            this.grbSNMPSetting.Location = new System.Drawing.Point(6, 18);
            this.grbSNMPSetting.Name = "grbSNMPSetting";
            this.grbSNMPSetting.Size = new System.Drawing.Size(606, 119);
            this.grbSNMPSetting.TabIndex = 1;
            this.grbSNMPSetting.TabStop = false;
            this.grbSNMPSetting.Text = "SNMP設定";
            //
            // rdbVersion1
            //
            this.rdbVersion1.AutoSize = true;
            // Version 1 is checked by default, but InitDataSetting sets the pair from
            // SearchSetting.IsVersion1 right after construction.
            this.rdbVersion1.Checked = true;
            this.rdbVersion1.Location = new System.Drawing.Point(14, 25);
            this.rdbVersion1.Name = "rdbVersion1";
            this.rdbVersion1.Size = new System.Drawing.Size(74, 16);
            this.rdbVersion1.TabIndex = 1;
            this.rdbVersion1.TabStop = true;
            this.rdbVersion1.Text = "バージョン1";
            this.rdbVersion1.UseVisualStyleBackColor = true;
            // Only rdbVersion1 is wired; because both radio buttons share a group, checking
            // rdbVersion3 also clears rdbVersion1 and raises this event.
            this.rdbVersion1.CheckedChanged += new System.EventHandler(this.rdbVersion1_CheckedChanged);
            //
            // rdbVersion3
            //
            this.rdbVersion3.AutoSize = true;
            this.rdbVersion3.Location = new System.Drawing.Point(14, 60);
            this.rdbVersion3.Name = "rdbVersion3";
            this.rdbVersion3.Size = new System.Drawing.Size(74, 16);
            this.rdbVersion3.TabIndex = 3;
            this.rdbVersion3.Text = "バージョン3";
            this.rdbVersion3.UseVisualStyleBackColor = true;
            //
            // lblCommunity
            //
            this.lblCommunity.AutoSize = true;
            this.lblCommunity.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCommunity.Location = new System.Drawing.Point(103, 25);
            this.lblCommunity.Name = "lblCommunity";
            this.lblCommunity.Size = new System.Drawing.Size(81, 12);
            this.lblCommunity.TabIndex = 3;
            this.lblCommunity.Text = "コミュニティー名：";
            //
            // lblUserName
            //
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUserName.Location = new System.Drawing.Point(103, 63);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(53, 12);
            this.lblUserName.TabIndex = 4;
            this.lblUserName.Text = "ユーザ名：";
            //
            // lblConTextName
            //
            this.lblConTextName.AutoSize = true;
            this.lblConTextName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblConTextName.Location = new System.Drawing.Point(103, 88);
            this.lblConTextName.Name = "lblConTextName";
            this.lblConTextName.Size = new System.Drawing.Size(76, 12);
            this.lblConTextName.TabIndex = 5;
            this.lblConTextName.Text = "コンテキスト名：";
            //
            // txtCommunity
            //
            this.txtCommunity.Location = new System.Drawing.Point(185, 22);
            // Community name is limited to 15 characters, user name to 16 and context name to 63
            // below; SetSearchSetting copies them into SearchSetting without further checks.
            this.txtCommunity.MaxLength = 15;
            this.txtCommunity.Name = "txtCommunity";
            this.txtCommunity.Size = new System.Drawing.Size(223, 19);
            this.txtCommunity.TabIndex = 2;
            //
            // txtUserName
            //
            this.txtUserName.Location = new System.Drawing.Point(185, 60);
            this.txtUserName.MaxLength = 16;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(223, 19);
            this.txtUserName.TabIndex = 4;
            //
            // txtConTextName
            //
            this.txtConTextName.Location = new System.Drawing.Point(185, 85);
            this.txtConTextName.MaxLength = 63;
            this.txtConTextName.Name = "txtConTextName";
            this.txtConTextName.Size = new System.Drawing.Size(415, 19);
            this.txtConTextName.TabIndex = 5;
            //
            // lblMesssage
            //
            this.lblMesssage.ForeColor = System.Drawing.Color.Blue;
            this.lblMesssage.Location = new System.Drawing.Point(100, 98);
            this.lblMesssage.Name = "lblMesssage";
            this.lblMesssage.Size = new System.Drawing.Size(421, 60);
            this.lblMesssage.TabIndex = 27;
            // Help text about the search button; StrInit replaces it with resource string
            // STR19_LBL_8.
            this.lblMesssage.Text = "●『装置検索』ボタンを押すと...\r\n  現在ネットワークに接続されている複合機をSNMPを使用して検索します。\r\n  検索完了後、『複合機検索結果画面』を表示します。\r\n  このボタンを使用する場合は、『検索設定』で検索に必要な情報を設定してください。\r\n";
            //
            // lblColorSetting
            //
            this.lblColorSetting.AutoSize = true;
            this.lblColorSetting.Location = new System.Drawing.Point(12, 65);
            this.lblColorSetting.Name = "lblColorSetting";
            this.lblColorSetting.Size = new System.Drawing.Size(62, 12);
            this.lblColorSetting.TabIndex = 28;
            this.lblColorSetting.Text = "カラー対応：";
            //
            // cmbColorType
            //
            this.cmbColorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColorType.FormattingEnabled = true;
            this.cmbColorType.Location = new System.Drawing.Point(89, 62);
            this.cmbColorType.Name = "cmbColorType";
            this.cmbColorType.Size = new System.Drawing.Size(195, 20);
            this.cmbColorType.TabIndex = 7;
            //
            // frmMFPRegistration
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 550);
            this.Controls.Add(this.cmbColorType);
            this.Controls.Add(this.lblColorSetting);
            this.Controls.Add(this.lblMesssage);
            this.Controls.Add(this.lblAdminPass);
            this.Controls.Add(this.grbSearchSetting);
            this.Controls.Add(this.txtAdminPass);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtMFPAddress1);
            this.Controls.Add(this.btnRegistration);
            this.Controls.Add(this.txtMFPAddress2);
            this.Controls.Add(this.txtMFPAddress3);
            this.Controls.Add(this.txtMFPName);
            this.Controls.Add(this.txtMFPAddress4);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblMFPAddress1);
            this.Controls.Add(this.lblMFPName);
            this.Controls.Add(this.lblMFPAddress2);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.lblMFPAddress3);
            this.Controls.Add(this.lblRegistrationWay);
            this.Controls.Add(this.cmbRegistrationWay);
            // A fixed border with maximize and minimize removed keeps the absolute control
            // positions above valid.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMFPRegistration";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "複合機登録画面";
            // Layout is resumed for the inner group boxes first and the form last, reversing the
            // suspend calls.
            this.grbSearchSetting.ResumeLayout(false);
            this.grbPingRange.ResumeLayout(false);
            this.grbPingRange.PerformLayout();
            this.grbSNMPSetting.ResumeLayout(false);
            this.grbSNMPSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Private Method
        /// <summary>
        /// フォームコントロールの文字列初期化
        /// </summary>
        private void StrInit()
        {
            // Every caption comes from the shared resource manager under keys with the STR19
            // prefix; if any lookup throws, the catch logs it and the captions after that point
            // keep their designer text.
            try
            {
                //フォーム名
                this.Text = rm.GetString("STR19_FRM_1");

                //MFP名称
                this.lblMFPName.Text = rm.GetString("STR19_LBL_1");

                //MFP登録方法
                this.lblRegistrationWay.Text = rm.GetString("STR19_LBL_2");

                //装置アドレス
                this.lblIPAddress.Text = rm.GetString("STR19_LBL_3");
                // These three keys replace the underscore separators between the device address
                // octet boxes.
                this.lblMFPAddress1.Text = rm.GetString("STR19_LBL_4");
                this.lblMFPAddress2.Text = rm.GetString("STR19_LBL_5");
                this.lblMFPAddress3.Text = rm.GetString("STR19_LBL_6");

                //管理者パスワード
                this.lblAdminPass.Text = rm.GetString("STR19_LBL_7");

                //MFP検索説明
                this.lblMesssage.Text = rm.GetString("STR19_LBL_8");

                //装置検索
                this.btnSearch.Text = rm.GetString("STR19_BTN_1");

                //検索設定
                this.grbSearchSetting.Text = rm.GetString("STR19_GRB_1");

                //SNMP設定
                this.grbSNMPSetting.Text = rm.GetString("STR19_GRB_2");
                // Radio captions come from resources here, while their Checked state is left to
                // InitDataSetting.
                this.rdbVersion1.Text = rm.GetString("STR19_RDB_1");
                this.lblCommunity.Text = rm.GetString("STR19_LBL_9");
                this.rdbVersion3.Text = rm.GetString("STR19_RDB_2");
                this.lblUserName.Text = rm.GetString("STR19_LBL_10");
                this.lblConTextName.Text = rm.GetString("STR19_LBL_11");

                //検索範囲
                this.grbPingRange.Text = rm.GetString("STR19_GRB_3");
                this.lblPingList.Text = rm.GetString("STR19_LBL_12");
                this.lblStartAddress.Text = rm.GetString("STR19_LBL_13");
                // These keys replace the separators between the start and end octet boxes of the
                // range group.
                this.lblAddress1.Text = rm.GetString("STR19_LBL_14");
                this.lblAddress2.Text = rm.GetString("STR19_LBL_15");
                this.lblAddress3.Text = rm.GetString("STR19_LBL_16");
                this.lblFinishAddress.Text = rm.GetString("STR19_LBL_17");
                this.lblEndAddress1.Text = rm.GetString("STR19_LBL_18");
                this.lblEndAddress2.Text = rm.GetString("STR19_LBL_19");
                this.lblEndAddress3.Text = rm.GetString("STR19_LBL_20");
                // Captions for adding, deleting and saving ranges.
                this.btnPingAdd.Text = rm.GetString("STR19_BTN_2");
                this.btnPingDelete.Text = rm.GetString("STR19_BTN_3");
                this.btnPingSave.Text = rm.GetString("STR19_BTN_6");

                //登録
                this.btnRegistration.Text = rm.GetString("STR19_BTN_4");

                //キャンセル
                this.btnCancel.Text = rm.GetString("STR19_BTN_5");

                //カラー有無
                this.lblColorSetting.Text = rm.GetString("STR19_LBL_21");
            }
            catch ( Exception str )
            {
                // The failure is logged with the stack trace followed by a labelled message line;
                // the dialog still opens with whatever captions were already set.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, str.StackTrace + "\r\n[メッセージ]" + str.Message);
            }
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        private void InitDataSetting()
        {
            // Fills combo items, defaults and the SNMP and range controls from m_SearchSetting,
            // then decides which buttons start enabled. Any exception is logged and the remaining
            // setup steps are skipped, so later controls keep their designer state.
            int i;
            string strTemp = "";
            try
            {
                //MFP登録方法
                cmbRegistrationWay.Items.Add(rm.GetString("STR19_CMB_1"));
                cmbRegistrationWay.Items.Add(rm.GetString("STR19_CMB_2"));
                // Index 0 is the default registration way for a new entry; indices 0 and 1 become
                // MFPInfo.Type 0 and 1 in DataCheck.
                cmbRegistrationWay.SelectedIndex = 0;

                //管理者パスワード
                txtAdminPass.Text = "12345678";

                //装置アドレス(半角に限定)
                this.txtMFPAddress1.ImeMode = ImeMode.Disable;
                this.txtMFPAddress2.ImeMode = ImeMode.Disable;
                this.txtMFPAddress3.ImeMode = ImeMode.Disable;
                this.txtMFPAddress4.ImeMode = ImeMode.Disable;
                this.txtAdminPass.ImeMode = ImeMode.Disable;

                //カラー有無
                cmbColorType.Items.Add(rm.GetString("STR19_CMB_3"));
                cmbColorType.Items.Add(rm.GetString("STR19_CMB_4"));
                // A new device starts with colour index 1; MFPInfoSetting overrides this in edit
                // mode.
                cmbColorType.SelectedIndex = 1;


                //バージョン
                if ( this.m_SearchSetting.IsVersion1 )
                {
                    // Version 1 uses only the community name, so user name and context name are
                    // disabled; the else branch does the reverse for version 3. Changing Checked
                    // here may raise rdbVersion1_CheckedChanged, which applies the same enabling.
                    this.rdbVersion1.Checked = true;

                    lblCommunity.Enabled = true;
                    txtCommunity.Enabled = true;

                    rdbVersion3.Checked = false;

                    lblUserName.Enabled = false;
                    txtUserName.Enabled = false;

                    lblConTextName.Enabled = false;
                    txtConTextName.Enabled = false;
                }
                else
                {
                    rdbVersion1.Checked = false;

                    lblCommunity.Enabled = false;
                    txtCommunity.Enabled = false;

                    this.rdbVersion3.Checked = true;

                    lblUserName.Enabled = true;
                    txtUserName.Enabled = true;

                    lblConTextName.Enabled = true;
                    txtConTextName.Enabled = true;
                }

                //コミュニティー名
                this.txtCommunity.Text = this.m_SearchSetting.Community;

                //ユーザ名
                this.txtUserName.Text = this.m_SearchSetting.UserName;

                //コンテキスト名
                this.txtConTextName.Text = this.m_SearchSetting.ContextName;
                for ( i = 0; i < this.m_SearchSetting.PingList.Count; i++ )
                {
                    strTemp = this.m_SearchSetting.PingList[i].StartIP + " ～ " + this.m_SearchSetting.PingList[i].EndIP;
                    this.lsbPingList.Items.Add(strTemp);
                }
                // With no ranges there is nothing for a device search to scan and nothing to
                // delete, so both buttons start disabled.
                if ( this.lsbPingList.Items.Count == 0 )
                {
                    btnSearch.Enabled = false;
                    btnPingDelete.Enabled = false;
                }
                else
                {
                    btnSearch.Enabled = true;
                    btnPingDelete.Enabled = true;
                }

                // Nothing has changed yet, so saving the range list starts disabled.
                this.btnPingSave.Enabled = false;

                // The range octet boxes get the same input method setting as the device address
                // boxes.
                this.txtAddress1.ImeMode = ImeMode.Disable;
                this.txtAddress2.ImeMode = ImeMode.Disable;
                this.txtAddress3.ImeMode = ImeMode.Disable;
                this.txtAddress4.ImeMode = ImeMode.Disable;
                this.txtEndAddress1.ImeMode = ImeMode.Disable;
                this.txtEndAddress2.ImeMode = ImeMode.Disable;
                this.txtEndAddress3.ImeMode = ImeMode.Disable;
                this.txtEndAddress4.ImeMode = ImeMode.Disable;

                // When the singleton's SortManagerService value is 2, the register button and the
                // whole range group are disabled, so the dialog can't be confirmed and the range
                // list can't change; cancel and the other fields stay usable.
                if ( InternalDataControlSingleton.GetInstance().SortManagerService == 2 )
                {
                    //登録ボタン
                    this.btnRegistration.Enabled = false;

                    //検索範囲グループボックス
                    this.grbPingRange.Enabled = false;
                }
            }
            catch ( Exception ini )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ini.StackTrace + "\r\n[メッセージ]" + ini.Message);
            }
        }

        /// <summary>
        /// MFP情報コントロール設定
        /// </summary>
        private void MFPInfoSetting ()
        {
            // Copies the edited record into the controls; only the edit constructor calls it,
            // after InitDataSetting has filled the combo boxes.
            try
            {
                //MFP名称
                this.txtMFPName.Text = this.m_MFPInfo.MFPName;

                //装置アドレス
                string strIP = this.m_MFPInfo.IPAddress;
                string[] strMFPIP = strIP.Split('.');
                this.txtMFPAddress1.Text = strMFPIP[0];
                this.txtMFPAddress2.Text = strMFPIP[1];
                this.txtMFPAddress3.Text = strMFPIP[2];
                this.txtMFPAddress4.Text = strMFPIP[3];

                //登録方法
                this.cmbRegistrationWay.SelectedIndex = this.m_MFPInfo.Type;

                //管理者パスワード
                this.txtAdminPass.Text = this.m_MFPInfo.AdminPass;

                //使用されている場合
                if ( this.m_MFPInfo.RegistrationState == 1 )
                {
                    // For a record whose RegistrationState is 1 the address boxes become read-only
                    // and device search is disabled, so the stored address can't be replaced from
                    // this dialog.
                    this.txtMFPAddress1.ReadOnly = true;
                    this.txtMFPAddress2.ReadOnly = true;
                    this.txtMFPAddress3.ReadOnly = true;
                    this.txtMFPAddress4.ReadOnly = true;
                    this.btnSearch.Enabled = false;
                }

                //カラー有無
                this.cmbColorType.SelectedIndex = this.m_MFPInfo.ColorType;
            }
            catch ( Exception mfp )
            {
                // A failure here leaves the later controls at the defaults from InitDataSetting.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, mfp.StackTrace + "\r\n[メッセージ]" + mfp.Message);
            }
        }

        /// <summary>
        /// キャンセル(C)ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnCancel_Click ( object sender, System.EventArgs e )
        {
            // Closes without setting DialogResult.OK, so a caller showing the dialog modally gets
            // Cancel; btnSearch_Click may already have written the SNMP fields and range list into
            // m_SearchSetting.
            this.Close();
        }

        /// <summary>
        /// 登録(R)ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnRegistration_Click ( object sender, System.EventArgs e )
        {
            bool bReturn = true;

            // DataCheck both validates and, on success, writes the fields into m_MFPInfo and
            // m_SearchSetting; on failure it has already shown a message and marked the field, so
            // the dialog just stays open.
            bReturn = DataCheck();
            if ( !bReturn )
            {
                return;
            }

            //正常終了
            this.DialogResult = DialogResult.OK;
            // The OK result set just before is what tells the caller to read GetMFPInfo and
            // GetSearchSetting.
            this.Close();
        }

        /// <summary>
        /// 装置検索(F)ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnSearch_Click ( object sender, System.EventArgs e )
        {
            try
            {
                // The current SNMP fields and range list are pushed into m_SearchSetting first,
                // because frmMFPList receives that object and searches with it rather than with
                // the controls.
                SetSearchSetting();

                // The result form is disposed when the block ends, and only an OK result is used.
                using ( frmMFPList frmList = new frmMFPList(this.m_SearchSetting) )
                {
                    if ( frmList.ShowDialog() == DialogResult.OK )
                    {
                        MFPInfo objMFPInfo = frmList.GetMFPInfo();
                        // An empty address means no device was picked and every field is left as
                        // it was; an empty name keeps whatever name the user had already typed.
                        if ( objMFPInfo.IPAddress != "" )
                        {
                            if ( objMFPInfo.MFPName != "" )
                            {
                                this.txtMFPName.Text = objMFPInfo.MFPName;
                            }

                            string[] strAddress = objMFPInfo.IPAddress.Split('.');
                            txtMFPAddress1.Text = strAddress[0];
                            txtMFPAddress2.Text = strAddress[1];
                            txtMFPAddress3.Text = strAddress[2];
                            txtMFPAddress4.Text = strAddress[3];
                        }
                    }
                }
            }
            catch ( Exception mfpl )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, mfpl.StackTrace + "\r\n[メッセージ]" + mfpl.Message);
            }
        }

        /// <summary>
        /// 追加(A)ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnPingAdd_Click ( object sender, System.EventArgs e )
        {
            bool bReturn = true;
            try
            {
                // All eight range boxes are reset to white so red marks from an earlier failed
                // attempt disappear before the checks mark the current problems.
                this.txtAddress1.BackColor = System.Drawing.Color.White;
                this.txtAddress2.BackColor = System.Drawing.Color.White;
                this.txtAddress3.BackColor = System.Drawing.Color.White;
                this.txtAddress4.BackColor = System.Drawing.Color.White;
                this.txtEndAddress1.BackColor = System.Drawing.Color.White;
                this.txtEndAddress2.BackColor = System.Drawing.Color.White;
                this.txtEndAddress3.BackColor = System.Drawing.Color.White;
                this.txtEndAddress4.BackColor = System.Drawing.Color.White;

                // Start boxes, then end boxes, then the order and overlap test; each check shows
                // its own message, and the first failure stops the chain, so end boxes aren't
                // marked while the start address is still invalid.
                bReturn = CheckSTIPAddress();
                if ( !bReturn )
                {
                    return;
                }

                bReturn = CheckEndIPAddress();
                if ( !bReturn )
                {
                    return;
                }

                bReturn = CheckEnterIPAddress();
                if ( !bReturn )
                {
                    return;
                }

                // Builds the entry in the same text form as InitDataSetting; octets go in as
                // typed, so a leading zero such as 010 stays in the text, while the padding in
                // CheckEnterIPAddress treats 010 and 10 alike.
                string strTemp = this.txtAddress1.Text + "." + this.txtAddress2.Text + "." + this.txtAddress3.Text + "." + this.txtAddress4.Text + " ～ " + this.txtEndAddress1.Text + "." + this.txtEndAddress2.Text + "." + this.txtEndAddress3.Text + "." + this.txtEndAddress4.Text;
                this.lsbPingList.Items.Add(strTemp);

                // Search is enabled now that at least one range exists, except for a record whose
                // RegistrationState is 1, which MFPInfoSetting locked.
                if ( this.m_MFPInfo.RegistrationState != 1 )
                {
                    btnSearch.Enabled = true;
                }
                else
                {
                    btnSearch.Enabled = false;
                }
                // Right after an add the list holds at least one entry, so deletion is enabled.
                if ( this.lsbPingList.Items.Count > 0 )
                {
                    btnPingDelete.Enabled = true;
                }
                else
                {
                    btnPingDelete.Enabled = false;
                }
                // The list now differs from what was last saved, so saving becomes possible.
                this.btnPingSave.Enabled = true;
            }
            catch ( Exception pinga )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, pinga.StackTrace + "\r\n[メッセージ]" + pinga.Message);
            }
        }

        /// <summary>
        /// 削除(D)ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnPingDelete_Click ( object sender, System.EventArgs e )
        {
            try
            {
                // With no entry selected the list isn't touched; only the button states below are
                // refreshed.
                if ( this.lsbPingList.SelectedIndex >= 0 )
                {
                    // Moves the selection up one before removing the originally selected entry, so
                    // the entry above stays selected. With entries 0, 1, 2 and index 2 selected,
                    // selection becomes 1 and index 2 is removed; with index 0 selected, selection
                    // becomes -1 and index 0 is removed.
                    this.lsbPingList.SelectedIndex = this.lsbPingList.SelectedIndex - 1;
                    this.lsbPingList.Items.RemoveAt(this.lsbPingList.SelectedIndex + 1);
                    // Covers the case where the first entry was removed: the selection sits at -1,
                    // so the new first entry is selected if any remain.
                    if ( this.lsbPingList.Items.Count > 0 && this.lsbPingList.SelectedIndex < 0 )
                    {
                        this.lsbPingList.SelectedIndex = 0;
                    }
                    if ( this.lsbPingList.Items.Count == 0 )
                    {
                        // With the list empty, a device search would have no range to scan.
                        btnSearch.Enabled = false;
                    }
                }
                if ( this.lsbPingList.Items.Count > 0 )
                {
                    btnPingDelete.Enabled = true;
                }
                else
                {
                    btnPingDelete.Enabled = false;
                }
                // Any delete attempt, even one with nothing selected, enables saving.
                this.btnPingSave.Enabled = true;
            }
            catch ( Exception pingd )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, pingd.StackTrace + "\r\n[メッセージ]" + pingd.Message);
            }
        }

        /// <summary>
        /// バージョン1(1)チェック状況イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void rdbVersion1_CheckedChanged ( object sender, System.EventArgs e )
        {
            try
            {
                // Enables only the fields that belong to the chosen version: community for version
                // 1, user name and context name for version 3. Setting Checked to the value it
                // already has raises no further event, so the handler doesn't call itself again.
                if ( this.rdbVersion1.Checked )
                {
                    this.rdbVersion1.Checked = true;

                    lblCommunity.Enabled = true;
                    txtCommunity.Enabled = true;

                    this.rdbVersion3.Checked = false;

                    lblUserName.Enabled = false;
                    txtUserName.Enabled = false;

                    lblConTextName.Enabled = false;
                    txtConTextName.Enabled = false;
                }
                else
                {
                    this.rdbVersion1.Checked = false;

                    lblCommunity.Enabled = false;
                    txtCommunity.Enabled = false;

                    this.rdbVersion3.Checked = true;

                    lblUserName.Enabled = true;
                    txtUserName.Enabled = true;

                    lblConTextName.Enabled = true;
                    txtConTextName.Enabled = true;
                }
            }
            catch ( Exception rdb )
            {
                // Logging is all that happens on failure; the enabled states may then be only
                // partly updated.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, rdb.StackTrace + "\r\n[メッセージ]" + rdb.Message);
            }
        }

        /// <summary>
        /// 検索範囲開始IPチェック
        /// </summary>
        /// <returns>true:正常 、false:異常</returns>
        private bool CheckSTIPAddress ()
        {
            // Validates the start octets in two passes, first for empty boxes and then for values
            // above 255, marking each offending box red and showing message 1 of group 19.
            // Non-numeric text makes Convert.ToInt16 throw, which the catch logs and reports as
            // failure without a message box.
            try
            {
                // All empty boxes are marked before returning, so the user sees every missing
                // octet at once.
                if ( txtAddress1.Text == "" || txtAddress2.Text == "" || txtAddress3.Text == "" || txtAddress4.Text == "" )
                {
                    if ( txtAddress1.Text == "" )
                    {
                        this.txtAddress1.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtAddress2.Text == "" )
                    {
                        this.txtAddress2.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtAddress3.Text == "" )
                    {
                        this.txtAddress3.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtAddress4.Text == "" )
                    {
                        this.txtAddress4.BackColor = System.Drawing.Color.Red;
                    }

                    MessageControl.OutPutMessage(msg.GetMessage("19", 1, EnumMsgTypeID.ERR.ToString()));
                    return false;
                }
                else
                {
                    // Int16 easily holds any three-character number; a value from 256 to 999, such
                    // as 300 that didn't come through the KeyPress filter, fails here.
                    if ( Convert.ToInt16(this.txtAddress1.Text) > 255 || Convert.ToInt16(this.txtAddress2.Text) > 255 || Convert.ToInt16(this.txtAddress3.Text) > 255 || Convert.ToInt16(this.txtAddress4.Text) > 255 )
                    {
                        if ( Convert.ToInt16(this.txtAddress1.Text) > 255 )
                        {
                            this.txtAddress1.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtAddress2.Text) > 255 )
                        {
                            this.txtAddress2.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtAddress3.Text) > 255 )
                        {
                            this.txtAddress3.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtAddress4.Text) > 255 )
                        {
                            this.txtAddress4.BackColor = System.Drawing.Color.Red;
                        }

                        MessageControl.OutPutMessage(msg.GetMessage("19", 1, EnumMsgTypeID.ERR.ToString()));
                        return false;
                    }
                }
                return true;
            }
            catch ( Exception chip )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, chip.StackTrace + "\r\n[メッセージ]" + chip.Message);
                return false;
            }
        }

        /// <summary>
        /// 装置IPチェック
        /// </summary>
        /// <returns>true:正常 、false:異常</returns>
        private bool CheckMFPIPAddress ()
        {
            // Runs the same two-pass check as CheckSTIPAddress on the device address boxes, but
            // reports message 2; DataCheck calls it after the name checks and before the address
            // lookup.
            try
            {
                if ( txtMFPAddress1.Text == "" || txtMFPAddress2.Text == "" || txtMFPAddress3.Text == "" || txtMFPAddress4.Text == "" )
                {
                    if ( txtMFPAddress1.Text == "" )
                    {
                        this.txtMFPAddress1.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtMFPAddress2.Text == "" )
                    {
                        this.txtMFPAddress2.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtMFPAddress3.Text == "" )
                    {
                        this.txtMFPAddress3.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtMFPAddress4.Text == "" )
                    {
                        this.txtMFPAddress4.BackColor = System.Drawing.Color.Red;
                    }

                    MessageControl.OutPutMessage(msg.GetMessage("19", 2, EnumMsgTypeID.ERR.ToString()));
                    return false;
                }
                else
                {
                    if ( Convert.ToInt16(this.txtMFPAddress1.Text) > 255 || Convert.ToInt16(this.txtMFPAddress2.Text) > 255 || Convert.ToInt16(this.txtMFPAddress3.Text) > 255 || Convert.ToInt16(this.txtMFPAddress4.Text) > 255 )
                    {
                        if ( Convert.ToInt16(this.txtMFPAddress1.Text) > 255 )
                        {
                            this.txtMFPAddress1.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtMFPAddress2.Text) > 255 )
                        {
                            this.txtMFPAddress2.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtMFPAddress3.Text) > 255 )
                        {
                            this.txtMFPAddress3.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtMFPAddress4.Text) > 255 )
                        {
                            this.txtMFPAddress4.BackColor = System.Drawing.Color.Red;
                        }

                        MessageControl.OutPutMessage(msg.GetMessage("19", 2, EnumMsgTypeID.ERR.ToString()));
                        return false;
                    }
                }
                return true;
            }
            catch ( Exception mfpip )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, mfpip.StackTrace + "\r\n[メッセージ]" + mfpip.Message);
                return false;
            }
        }

        /// <summary>
        /// 検索範囲終了IPチェック
        /// </summary>
        /// <returns>true:正常 、false:異常</returns>
        private bool CheckEndIPAddress ()
        {
            // Mirrors CheckSTIPAddress for the end octets and reuses message 1, so start and end
            // errors give the same text.
            try
            {
                if ( txtEndAddress1.Text == "" || txtEndAddress2.Text == "" || txtEndAddress3.Text == "" || txtEndAddress4.Text == "" )
                {
                    if ( txtEndAddress1.Text == "" )
                    {
                        this.txtEndAddress1.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtEndAddress2.Text == "" )
                    {
                        this.txtEndAddress2.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtEndAddress3.Text == "" )
                    {
                        this.txtEndAddress3.BackColor = System.Drawing.Color.Red;
                    }
                    if ( txtEndAddress4.Text == "" )
                    {
                        this.txtEndAddress4.BackColor = System.Drawing.Color.Red;
                    }

                    MessageControl.OutPutMessage(msg.GetMessage("19", 1, EnumMsgTypeID.ERR.ToString()));
                    return false;
                }
                else
                {
                    if ( Convert.ToInt16(this.txtEndAddress1.Text) > 255 || Convert.ToInt16(this.txtEndAddress2.Text) > 255 || Convert.ToInt16(this.txtEndAddress3.Text) > 255 || Convert.ToInt16(this.txtEndAddress4.Text) > 255 )
                    {
                        if ( Convert.ToInt16(this.txtEndAddress1.Text) > 255 )
                        {
                            this.txtEndAddress1.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtEndAddress2.Text) > 255 )
                        {
                            this.txtEndAddress2.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtEndAddress3.Text) > 255 )
                        {
                            this.txtEndAddress3.BackColor = System.Drawing.Color.Red;
                        }
                        if ( Convert.ToInt16(this.txtEndAddress4.Text) > 255 )
                        {
                            this.txtEndAddress4.BackColor = System.Drawing.Color.Red;
                        }

                        MessageControl.OutPutMessage(msg.GetMessage("19", 1, EnumMsgTypeID.ERR.ToString()));
                        return false;
                    }
                }
                return true;
            }
            catch ( Exception endip )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, endip.StackTrace + "\r\n[メッセージ]" + endip.Message);
                return false;
            }
        }

        /// <summary>
        /// 検索範囲IPチェック
        /// </summary>
        /// <returns>true:正常 、false:異常</returns>
        private bool CheckEnterIPAddress ()
        {
            // Turns both addresses into comparable numbers by padding every octet to three digits
            // and concatenating, then checks their order and compares them with each listed range.
            try
            {
                //開始と終了IPをチェック
                string strTempStartAddress = this.txtAddress1.Text.PadLeft(3, '0') + this.txtAddress2.Text.PadLeft(3, '0') + this.txtAddress3.Text.PadLeft(3, '0') + this.txtAddress4.Text.PadLeft(3, '0');
                string strTempEndAddress = this.txtEndAddress1.Text.PadLeft(3, '0') + this.txtEndAddress2.Text.PadLeft(3, '0') + this.txtEndAddress3.Text.PadLeft(3, '0') + this.txtEndAddress4.Text.PadLeft(3, '0');
                // Twelve digits fit in a long; the largest possible value, 255255255255, is about
                // 2.6e11.
                long lngTempStartAddress = Convert.ToInt64(strTempStartAddress);
                long lngTempStartAddress1;
                long lngTempEndAddress = Convert.ToInt64(strTempEndAddress);
                // A start above the end is rejected with message 3; equal start and end are
                // accepted as a single-address range.
                if ( lngTempStartAddress > lngTempEndAddress )
                {
                    MessageControl.OutPutMessage(msg.GetMessage("19", 3, EnumMsgTypeID.ERR.ToString()));
                    return false;
                }

                //幅一覧
                for ( int i = 0; i < lsbPingList.Items.Count; i++ )
                {
                    int pos = lsbPingList.Items[i].ToString().IndexOf(" ");
                    strTempStartAddress = lsbPingList.Items[i].ToString().Substring(0, pos);
                    strTempEndAddress = lsbPingList.Items[i].ToString().Substring(pos + 3);
                    // Listed addresses are padded octet by octet in the same way, so entries
                    // stored with or without leading zeros compare alike.
                    string[] strFix = strTempStartAddress.Split('.');
                    strTempStartAddress = "";
                    foreach ( string strAddress in strFix )
                    {
                        strTempStartAddress += strAddress.PadLeft(3, '0');
                    }

                    strFix = strTempEndAddress.Split('.');
                    strTempEndAddress = "";
                    foreach ( string strAddressEnd in strFix )
                    {
                        strTempEndAddress += strAddressEnd.PadLeft(3, '0');
                    }

                    lngTempStartAddress1 = Convert.ToInt64(strTempStartAddress);
                    long lngTempEndAddress1 = Convert.ToInt64(strTempEndAddress);
                    // Rejects the new range with message 4 when its start lies inside an existing
                    // range, bounds included.
                    if ( lngTempStartAddress >= lngTempStartAddress1 && lngTempStartAddress <= lngTempEndAddress1 )
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("19", 4, EnumMsgTypeID.ERR.ToString()));
                        return false;
                    }
                    // Likewise rejects it when its end lies inside an existing range; the two
                    // tests look at the new range's endpoints.
                    if ( lngTempEndAddress >= lngTempStartAddress1 && lngTempEndAddress <= lngTempEndAddress1 )
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("19", 4, EnumMsgTypeID.ERR.ToString()));
                        return false;
                    }
                }
                return true;
            }
            catch ( Exception enterip )
            {
                // A non-numeric octet or a malformed list entry makes the conversions throw; the
                // exception is logged and the add is refused.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, enterip.StackTrace + "\r\n[メッセージ]" + enterip.Message);
                return false;
            }
        }

        /// <summary>
        /// 検索範囲開始のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtAddress1_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Filters keys for the first start octet: separators jump to the next box, digits are
            // accepted while the value stays within 255, backspace passes, and anything else is
            // dropped. Setting e.Handled to true keeps the character out of the text box.
            try
            {
                // A dot, the full-width ideographic full stop or a space acts as a separator; it
                // is never inserted, and it tabs on only when the box has text and nothing is
                // selected, so an empty octet can't be skipped this way.
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtAddress1.SelectedText.ToString() == "" &&
                       txtAddress1.Text.ToString() != "" )
                    {
                        // The Tab moves focus by TabIndex; txtAddress1 to txtAddress4 use 2 to 5
                        // inside the range group, so this reaches txtAddress2.
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                // Only a third digit needs checking: with 25 in the box, typing 5 makes 255, which
                // is accepted and focus moves on, while 6 makes 256 and is dropped. One- and
                // two-digit values can't exceed 255.
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtAddress1.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtAddress1.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtAddress2.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                }
                else
                {
                    // Letters, symbols and other control characters are dropped, which keeps the
                    // box to digits.
                    e.Handled = true;
                }
            }
            catch
            {
                // Any exception in the filter drops the key rather than letting it through.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 検索範囲開始のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtAddress2_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Same filter as txtAddress1, moving on to txtAddress3 after a full valid octet, and
            // adding a step back to txtAddress1 on backspace in an empty box.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtAddress2.SelectedText.ToString() == "" &&
                       txtAddress2.Text.ToString() != "" )
                    {
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtAddress2.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtAddress2.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtAddress3.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    // Backspace in an empty box moves focus back to txtAddress1 and sends End so
                    // the caret sits after its last digit, letting the user keep deleting across
                    // boxes.
                    if ( txtAddress2.Text.ToString() == "" )
                    {
                        txtAddress1.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 検索範囲開始のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtAddress3_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Same filter again, chaining forward to txtAddress4 and back to txtAddress2.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtAddress3.SelectedText.ToString() == "" &&
                       txtAddress3.Text.ToString() != "" )
                    {
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtAddress3.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtAddress3.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtAddress4.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    if ( txtAddress3.Text.ToString() == "" )
                    {
                        txtAddress2.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 検索範囲開始のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtAddress4_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Last start octet: there is no next box in this chain, so a separator is dropped
            // without a Tab and a valid third digit leaves focus here. A separator also falls
            // through to the digit test, whose final else marks it handled again.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    e.Handled = true;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtAddress4.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtAddress4.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    // Backspace in the empty last box steps back to txtAddress3 with the caret at
                    // its end.
                    if ( txtAddress4.Text.ToString() == "" )
                    {
                        txtAddress3.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 検索範囲終了のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtEndAddress1_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Filter for the first end octet with the same rules as txtAddress1; a separator's Tab
            // reaches txtEndAddress2, which follows at TabIndex 7.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtEndAddress1.SelectedText.ToString() == "" &&
                       txtEndAddress1.Text.ToString() != "" )
                    {
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtEndAddress1.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtEndAddress1.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            // A third digit that keeps the value within 255 moves focus straight
                            // to the second end octet.
                            txtEndAddress2.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 検索範囲終了のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtEndAddress2_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Same filter, chaining forward to txtEndAddress3 and back to txtEndAddress1.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtEndAddress2.SelectedText.ToString() == "" &&
                       txtEndAddress2.Text.ToString() != "" )
                    {
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtEndAddress2.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtEndAddress2.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtEndAddress3.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    if ( txtEndAddress2.Text.ToString() == "" )
                    {
                        // Returning to the previous box with End lets repeated backspace keep
                        // deleting there.
                        txtEndAddress1.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 検索範囲終了のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtEndAddress3_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Same filter, chaining forward to txtEndAddress4 and back to txtEndAddress2.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtEndAddress3.SelectedText.ToString() == "" &&
                       txtEndAddress3.Text.ToString() != "" )
                    {
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtEndAddress3.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtEndAddress3.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtEndAddress4.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    if ( txtEndAddress3.Text.ToString() == "" )
                    {
                        txtEndAddress2.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 検索範囲終了のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtEndAddress4_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Last end octet, with the same rules as txtAddress4: no forward move, and backspace
            // in an empty box returns to txtEndAddress3.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    e.Handled = true;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtEndAddress4.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtEndAddress4.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    if ( txtEndAddress4.Text.ToString() == "" )
                    {
                        txtEndAddress3.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 装置アドレス1のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtMFPAddress1_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Filter for the first device octet with the same rules as the range boxes; a
            // separator's Tab reaches txtMFPAddress2, which has TabIndex 3 on the form.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtMFPAddress1.SelectedText.ToString() == "" &&
                       txtMFPAddress1.Text.ToString() != "" )
                    {
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtMFPAddress1.Text.Length == 2 )
                    {
                        // With 19 in the box, typing 2 gives 192, which is accepted and focus
                        // moves to txtMFPAddress2; typing 9 would give 199 and also pass.
                        if ( ( int.Parse(txtMFPAddress1.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtMFPAddress2.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 装置アドレス2のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtMFPAddress2_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Same filter, chaining forward to txtMFPAddress3 and back to txtMFPAddress1.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtMFPAddress2.SelectedText.ToString() == "" &&
                       txtMFPAddress2.Text.ToString() != "" )
                    {
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtMFPAddress2.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtMFPAddress2.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtMFPAddress3.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    if ( txtMFPAddress2.Text.ToString() == "" )
                    {
                        txtMFPAddress1.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 装置アドレス3のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtMFPAddress3_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Same filter, chaining forward to txtMFPAddress4 and back to txtMFPAddress2.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    if ( txtMFPAddress3.SelectedText.ToString() == "" &&
                       txtMFPAddress3.Text.ToString() != "" )
                    {
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                    return;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtMFPAddress3.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtMFPAddress3.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            txtMFPAddress4.Focus();
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    if ( txtMFPAddress3.Text.ToString() == "" )
                    {
                        txtMFPAddress2.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 装置アドレス4のテキストが変更するイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void txtMFPAddress4_KeyPress ( object sender, System.Windows.Forms.KeyPressEventArgs e )
        {
            // Last device octet: no forward move, separators are dropped, and backspace in an
            // empty box returns to txtMFPAddress3.
            try
            {
                if ( e.KeyChar.ToString() == "." ||
                   e.KeyChar.ToString() == "。" ||
                   e.KeyChar.ToString() == " " )
                {
                    e.Handled = true;
                }
                if ( Regex.Match(e.KeyChar.ToString(), @"[0-9]").Success )
                {
                    if ( txtMFPAddress4.Text.Length == 2 )
                    {
                        if ( ( int.Parse(txtMFPAddress4.Text.ToString() + e.KeyChar.ToString()) > 255 ) )
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if ( e.KeyChar.ToString() == "\b" )
                {
                    if ( txtMFPAddress4.Text.ToString() == "" )
                    {
                        txtMFPAddress3.Focus();
                        SendKeys.Send("{End}");
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 検索設定更新
        /// </summary>
        private void SetSearchSetting ()
        {
            // Copies the SNMP controls and the range list into m_SearchSetting; called before a
            // device search and as the last step of a successful DataCheck.
            int i;
            string strTempStart = "";
            string strTempEnd = "";
            try
            {
                // Only the fields of the selected version are copied; with version 1 the stored
                // user and context names stay as they were, and with version 3 the stored
                // community stays.
                if ( this.rdbVersion1.Checked )
                {
                    this.m_SearchSetting.IsVersion1 = true;
                    this.m_SearchSetting.Community = this.txtCommunity.Text;
                }
                else
                {
                    this.m_SearchSetting.IsVersion1 = false;
                    this.m_SearchSetting.UserName = this.txtUserName.Text;
                    this.m_SearchSetting.ContextName = this.txtConTextName.Text;
                }

                // PingList is cleared and rebuilt from the list box text, so it reflects the list
                // even when a change has not been saved to the file.
                this.m_SearchSetting.PingList.Clear();
                for ( i = 0; i < this.lsbPingList.Items.Count; i++ )
                {
                    // Each entry is split at its first space, the end starting three characters
                    // later, exactly as in CheckEnterIPAddress.
                    int pos = lsbPingList.Items[i].ToString().IndexOf(" ");
                    strTempStart = lsbPingList.Items[i].ToString().Substring(0, pos);
                    strTempEnd = lsbPingList.Items[i].ToString().Substring(pos + 3);
                    PingInfo objPingInfo = new PingInfo();
                    objPingInfo.StartIP = strTempStart;
                    objPingInfo.EndIP = strTempEnd;
                    this.m_SearchSetting.PingList.Add(objPingInfo);
                }
            }
            catch ( Exception sets )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, sets.StackTrace + "\r\n[メッセージ]" + sets.Message);
            }
        }

        /// <summary>
        /// 検索設定取得
        /// </summary>
        /// <returns>検索設定</returns>
        public SearchSetting GetSearchSetting ()
        {
            // Returns the settings as last written by SetSearchSetting or btnPingSave_Click, or as
            // taken from the panel data if neither has run.
            return this.m_SearchSetting;
        }

        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns>true:正常 、false:異常</returns>
        private bool DataCheck ()
        {
            // Validates in a fixed order and stops at the first failure: non-empty name, unused
            // name, well-formed address, address accepted by CheckMFPInfo, admin password, then
            // the Type 1 limit. Only after all pass are the fields copied into m_MFPInfo and
            // m_SearchSetting, so a failed check leaves the record untouched.
            bool bReturn = true;
            string strTemp = "";
            try
            {
                // Red marks from an earlier attempt are cleared by restoring the default colour
                // before the checks mark the current problem.
                this.txtMFPAddress1.BackColor = System.Drawing.Color.Empty;
                this.txtMFPAddress2.BackColor = System.Drawing.Color.Empty;
                this.txtMFPAddress3.BackColor = System.Drawing.Color.Empty;
                this.txtMFPAddress4.BackColor = System.Drawing.Color.Empty;
                this.txtMFPName.BackColor = System.Drawing.Color.Empty;
                this.txtAdminPass.BackColor = System.Drawing.Color.Empty;
                this.cmbRegistrationWay.BackColor = System.Drawing.Color.Empty;

                //複合機名称の空チェック
                if ( txtMFPName.Text == "" )
                {
                    // Message 5 of group 19 reports the empty name, and focus moves to the box so
                    // the user can type at once.
                    MessageControl.OutPutMessage(msg.GetMessage("19", 5, EnumMsgTypeID.ERR.ToString()));
                    txtMFPName.BackColor = System.Drawing.Color.Red;
                    txtMFPName.Focus();
                    bReturn = false;
                    return bReturn;
                }

                //複合機名称を変更しているかチェック
                if ( this.m_MFPInfo.MFPName != txtMFPName.Text )
                {
                    //複合機名称の重複チェック 
                    MFPInfo objTempMFPInfo = m_PanelControlData.SelectMFPInfo(txtMFPName.Text);
                    // The name lookup runs only when the name differs from the record's current
                    // one, so editing a device without renaming it doesn't collide with itself; a
                    // result whose MFPName is non-empty counts as an existing device.
                    if ( objTempMFPInfo.MFPName != "" )
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("19", 6, EnumMsgTypeID.ERR.ToString()));
                        txtMFPName.BackColor = System.Drawing.Color.Red;
                        txtMFPName.Focus();
                        bReturn = false;
                        return bReturn;
                    }
                }

                //装置アドレス
                bReturn = CheckMFPIPAddress();
                // CheckMFPIPAddress has already shown its message and marked the boxes.
                if ( !bReturn )
                {
                    return bReturn;
                }

                strTemp = this.txtMFPAddress1.Text + "." + this.txtMFPAddress2.Text + "." + this.txtMFPAddress3.Text + "." + this.txtMFPAddress4.Text;
                if ( this.m_MFPInfo.IPAddress != strTemp )
                {
                    // A false result from CheckMFPInfo rejects the address with message 7 and
                    // marks all four boxes.
                    if ( !m_PanelControlData.CheckMFPInfo(strTemp) )
                    {
                        MessageControl.OutPutMessage(msg.GetMessage("19", 7, EnumMsgTypeID.ERR.ToString()));
                        this.txtMFPAddress1.BackColor = System.Drawing.Color.Red;
                        this.txtMFPAddress2.BackColor = System.Drawing.Color.Red;
                        this.txtMFPAddress3.BackColor = System.Drawing.Color.Red;
                        this.txtMFPAddress4.BackColor = System.Drawing.Color.Red;
                        txtMFPAddress1.Focus();
                        bReturn = false;
                        return bReturn;
                    }
                }


                //管理者パスワードの全角文字チェック
                if ( StrCommon.HaveEMChar(this.txtAdminPass.Text) )
                {
                    // HaveEMChar returning true rejects the password with message 8.
                    MessageControl.OutPutMessage(msg.GetMessage("19", 8, EnumMsgTypeID.ERR.ToString()));
                    this.txtAdminPass.BackColor = System.Drawing.Color.Red;
                    this.txtAdminPass.Focus();
                    bReturn = false;
                    return bReturn;
                }

                //MFP登録方法
                if ( this.cmbRegistrationWay.SelectedIndex == 1 )
                {
                    // Counts the stored devices whose Type is 1, using the list from
                    // SelectMFPList.
                    int cntHost = 0;
                    List<MFPInfo> arrMFPInfo = m_PanelControlData.SelectMFPList();
                    foreach ( MFPInfo temp in arrMFPInfo )
                    {
                        if ( temp.Type == 1 )
                        {
                            cntHost++;
                        }
                    }

                    // The limit applies to a new device and to an edit that changes another type
                    // to 1; a device that already has Type 1 is part of the count, so re-saving it
                    // passes. With three Type 1 devices stored, adding a fourth fails with message
                    // 9.
                    if ( !this.m_bEditMode ||
                       (this.m_bEditMode && this.m_MFPInfo.Type != 1) )
                    {
                        if ( cntHost >= 3 )
                        {
                            MessageControl.OutPutMessage(msg.GetMessage("19", 9, EnumMsgTypeID.ERR.ToString()));
                            this.cmbRegistrationWay.BackColor = System.Drawing.Color.Red;
                            cmbRegistrationWay.Focus();
                            bReturn = false;
                            return bReturn;
                        }
                    }
                }

                //複合機設定情報更新
                this.m_MFPInfo.IPAddress = this.txtMFPAddress1.Text + "." + this.txtMFPAddress2.Text + "." + this.txtMFPAddress3.Text + "." + this.txtMFPAddress4.Text;
                this.m_MFPInfo.MFPName = this.txtMFPName.Text;
                // Type and ColorType take the combo indices directly, matching how MFPInfoSetting
                // reads them back.
                this.m_MFPInfo.Type = this.cmbRegistrationWay.SelectedIndex;
                this.m_MFPInfo.AdminPass = this.txtAdminPass.Text;
                // Search settings are updated after the record, so a registration also keeps the
                // SNMP fields and range list shown in the dialog.
                this.m_MFPInfo.ColorType = this.cmbColorType.SelectedIndex;

                //検索設定更新
                this.SetSearchSetting();
            }
            catch ( Exception data )
            {
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, data.StackTrace + "\r\n[メッセージ]" + data.Message);
                // Any exception, for example from the data lookups, makes registration fail
                // without closing the dialog.
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// 検索範囲保存(S)ボタンクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void btnPingSave_Click(object sender, EventArgs e)
        {
            // Writes the range list straight into PanelSetting.xml and into
            // m_SearchSetting.PingList, independent of the register button, so the ranges are
            // stored even if the dialog is cancelled afterwards.
            try
            {
                int pos;
                string strTempStart = "";
                string strTempEnd = "";

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading the document does not fetch external resources such as
                // DTDs referenced by the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(m_SettingFilePanel);
                // The PingList element under PanelSetting/SearchSetting must exist; if it doesn't,
                // the null node makes RemoveAll throw, the catch logs it and the save button stays
                // enabled.
                XmlNode NDParent = xmlDoc.SelectSingleNode("PanelSetting/SearchSetting/PingList");
                XmlElement ELParent = (XmlElement)NDParent;

                // RemoveAll drops every child and attribute of PingList, so the file ends up with
                // exactly the entries in the list box.
                ELParent.RemoveAll();
                this.m_SearchSetting.PingList.Clear();
                for ( int i = 0; i < this.lsbPingList.Items.Count; i++ )
                {
                    pos = lsbPingList.Items[i].ToString().IndexOf(" ");
                    strTempStart = lsbPingList.Items[i].ToString().Substring(0, pos);
                    strTempEnd = lsbPingList.Items[i].ToString().Substring(pos + 3);
                    PingInfo objPingInfo = new PingInfo();
                    objPingInfo.StartIP = strTempStart;
                    objPingInfo.EndIP = strTempEnd;
                    this.m_SearchSetting.PingList.Add(objPingInfo);

                    //XML BODY
                    XmlElement xel = xmlDoc.CreateElement("PingInfo");
                    // Each entry becomes a PingInfo element with StartIP and EndIP children
                    // holding the text split from the list entry.
                    ELParent.AppendChild(xel);

                    XmlElement xStartIP = xmlDoc.CreateElement("StartIP");
                    xStartIP.InnerText = strTempStart;
                    xel.AppendChild(xStartIP);

                    XmlElement xEndIP = xmlDoc.CreateElement("EndIP");
                    xEndIP.InnerText = strTempEnd;
                    xel.AppendChild(xEndIP);
                }
                // Saving to the same path overwrites the file; apart from PingList, the document
                // is written back as it was loaded.
                xmlDoc.Save(m_SettingFilePanel);

                // The button is disabled again only after the file has been saved.
                this.btnPingSave.Enabled = false;
            }
            catch ( Exception save )
            {
                // On failure the in-memory PingList may already be rebuilt while the file is
                // unchanged.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, save.StackTrace + "\r\n[メッセージ]" + save.Message);
            }
        }
        #endregion

        #region Member Variable
        /// <summary>
        /// Path of the panel settings file, built from the application base directory and
        /// EnumFolderName.SETTING; btnPingSave_Click reads and rewrites it.
        /// </summary>
        private string m_SettingFilePanel = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.SETTING + "/PanelSetting.xml";
        #endregion

        #region Variable
        /// <summary>
        /// リソースデータアクセス
        /// </summary>
        static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// メッセージデータアクセス
        /// </summary>
        static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        #endregion
    }
    #endregion
}
