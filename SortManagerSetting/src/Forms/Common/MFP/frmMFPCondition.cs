/*
 * Lets the user edit device search settings: an IPv4 broadcast address, subnet mask and port, the
 * SNMP community, user and context names, and a choice between UPnP and SNMP. The constructor
 * builds the controls, loads their captions from resources, and then copies the two settings
 * objects it was given into the fields. Switching the radio buttons runs CheckEnable, which
 * enables the network and SNMP fields only while SNMP is chosen. Register checks the fields only
 * for SNMP. When the check passes, it writes the fields back into the same two objects the caller
 * passed in and closes with OK. Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DRADEVIO.SortManagerApSetup.DataModels;
using SortManagerSetting.Definition;
using SortManagerSetting.Control;
using SortManagerSetting.Utility;
using SortManagerSetting.UserControls.Custom;
using DRADEVIO.SortDataModels.Panel;

namespace SortManagerSetting.Forms.Common.MFP
{
    /// <summary>
    /// Dialog that edits the caller's search settings in place and closes with OK after a
    /// successful check or Cancel otherwise.
    /// </summary>
    public class frmMFPCondition : Form
    {
        // ステータスバーに表示する文字列を定義
        private static System.Resources.ResourceManager rm =
                                             InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// Both rm and msg are static and are read from the singleton once, when the class is first
        /// used, so every instance of this dialog shares them.
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg =
                                   InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Holds the address, mask, port, community, user and context values. LoadData reads it,
        /// btnRgst_Click writes to it and GetScanSetting hands it back. When it is null, LoadData
        /// fills nothing and the fields keep their designer values.
        /// </summary>
        private DRADEVIO.SortDataModels.Panel.SearchSetting m_SearchSetting;
        /// <summary>
        /// Only IsUpnp is used here: LoadData reads it to pick the radio button, and btnRgst_Click
        /// writes the choice back.
        /// </summary>
        private MFPSearchSetting m_MFPSearchSetting;


        /// <summary>
        /// Key for msg.GetMessage. Number 1 is shown for missing or invalid input and 2 for a port
        /// below 1.
        /// </summary>
        private const string SCREEN_ID = "29"; // 装置条件設定画面

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRgst;
        private System.Windows.Forms.GroupBox grbgrbSNMPV3Setting;
        private System.Windows.Forms.TextBox txtContextName;
        private System.Windows.Forms.Label lblContextName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.GroupBox grbSNMPV1V2Setting;
        private System.Windows.Forms.TextBox txtComunityName;
        private System.Windows.Forms.Label lblComunityName;
        private System.Windows.Forms.GroupBox grbIpSetting;
        private System.Windows.Forms.Label lblPortNumber;
        private System.Windows.Forms.Label lblSubnetMask;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.Label lblSearchSetting;
        /// <summary>
        /// The numeric box gets MaxValue 65535 and no MinValue in InitializeComponent, so
        /// IsRgstData supplies the lower bound of 1.
        /// </summary>
        private UserControlNumericTextBox txtPortNumber;
        private UserControlIPAddressTextBox userControlSubnetMaskTextBox1;
        private UserControlIPAddressTextBox userControlIPAddressTextBox1;
        /// <summary>
        /// Both radio buttons sit directly on the form, so WinForms treats them as one group:
        /// checking one unchecks the other, and both raise CheckedChanged.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbUPnP;
        private System.Windows.Forms.RadioButton rdbSNMP;

        /// <summary>
        ///装置条件設定画面初期化
        /// </summary>
        public frmMFPCondition(DRADEVIO.SortDataModels.Panel.SearchSetting searchSetting, MFPSearchSetting mfpSearchSetting)
        {
            // This must come first, because Init and LoadData set text and values on the controls
            // it creates. Calling them earlier would fail on null controls.
            InitializeComponent();
            this.Icon = Properties.Resources.start;

            // Both objects are kept by reference. Register writes into them in place, so the
            // caller sees the changes without a copy.
            this.m_SearchSetting = searchSetting;
            this.m_MFPSearchSetting = mfpSearchSetting;

            //画面の初期化
            Init();
            //設定データの読み込みを行い、読み込んだデータを画面の項目へ設定
            LoadData();
        }

        /// <summary>
        /// Wired to btnCancel.Click in InitializeComponent.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only the Register handler writes to the settings, so Cancel leaves the caller's
            // objects untouched.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// When IsRgstData fails, this handler returns without closing, so the dialog stays open
        /// with the failing field highlighted and focused.
        /// </summary>
        private void btnRgst_Click(object sender, EventArgs e)
        {
            //データチェックを行う
            if (IsRgstData())
            {
                // Every field is copied whichever method is chosen, so under UPnP the values in
                // the disabled SNMP fields are still saved.
                m_SearchSetting.IPAddress = this.userControlIPAddressTextBox1.IPAddress;
                m_SearchSetting.SubnetMask = this.userControlSubnetMaskTextBox1.IPAddress;
                // Under SNMP, IsRgstData has already confirmed this text is non-blank and at least
                // 1.
                // Under UPnP a blank or unreadable port keeps the stored value.
                int portNo;
                if (int.TryParse(this.txtPortNumber.Text, out portNo))
                {
                    m_SearchSetting.PortNo = portNo;
                }
                // The three names are copied exactly as typed, with no trimming. A "public"
                // default from LoadData is saved only if the user leaves it in place.
                m_SearchSetting.Community = this.txtComunityName.Text;
                m_SearchSetting.UserName = this.txtUserName.Text;
                m_SearchSetting.ContextName = this.txtContextName.Text;
                // The method choice goes to the separate MFP settings object, not m_SearchSetting.
                m_MFPSearchSetting.IsUpnp = this.rdbUPnP.Checked;

                // A caller that opened the dialog with ShowDialog can treat OK as the sign that
                // the objects were changed, and can read them through GetScanSetting.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #region Method

        /// <summary>
        /// 装置条件設定画面初期化
        /// </summary>
        private void Init()
        {
            //タイトル
            this.Text = rm.GetString("STR29_FRM_1");
            //検索設定
            this.lblSearchSetting.Text = rm.GetString("STR29_LBL_1");
            //IPアドレス
            this.lblIpAddress.Text = rm.GetString("STR29_LBL_2");

            this.userControlIPAddressTextBox1.InitString();
            this.userControlSubnetMaskTextBox1.InitString();
            //サブネットマスク
            this.lblSubnetMask.Text = rm.GetString("STR29_LBL_6");
            //ポート番号
            this.lblPortNumber.Text = rm.GetString("STR29_LBL_10");
            //コミュニティ名
            this.lblComunityName.Text = rm.GetString("STR29_LBL_11");
            //ユーザー名
            this.lblUserName.Text = rm.GetString("STR29_LBL_12");
            //コンテキスト名
            this.lblContextName.Text = rm.GetString("STR29_LBL_13");

            //IPアドレス設定
            this.grbIpSetting.Text = rm.GetString("STR29_GRB_1");
            //SNMPV1V2検索設定
            this.grbSNMPV1V2Setting.Text = rm.GetString("STR29_GRB_2");
            //SNMPV3検索設定
            this.grbgrbSNMPV3Setting.Text = rm.GetString("STR29_GRB_3");

            //登録
            this.btnRgst.Text = rm.GetString("STR29_BTN_1");
            //キャンセル
            this.btnCancel.Text = rm.GetString("STR29_BTN_2");

            //UPnP
            this.rdbUPnP.Text = rm.GetString("STR29_RDB_1");
            //SNMP
            this.rdbSNMP.Text = rm.GetString("STR29_RDB_2");

        }

        /// <summary>
        /// データの読み込みを行い、読み込んだデータを画面の項目へ設定。
        /// </summary>
        private void LoadData()
        {
            // データソースが設定されている場合のみ、画面の項目へ設定
            if (m_SearchSetting != null)
            {
                // Any failure is only logged. The dialog still opens with the fields set before
                // the failure and designer defaults for the rest, and with no radio button
                // checked.
                try
                {

                    // A stored address without exactly four dot-separated parts (an empty string
                    // gives one part) is replaced by this machine's own address. A null value
                    // throws here, and the catch below then skips every remaining field.
                    if (m_SearchSetting.IPAddress.Split('.').Length != 4)
                    {
                        //自分のIPアドレスを表示
                        userControlIPAddressTextBox1.IPAddress =
                            IPAddressUtils.GetMyMachineIPAddress();
                    }
                    else
                    {
                        //設定値のIPアドレスを表示
                        userControlIPAddressTextBox1.IPAddress =
                            m_SearchSetting.IPAddress;
                    }

                    if (m_SearchSetting.SubnetMask.Split('.').Length != 4)
                    {
                        //自分のサブネットマスクを表示
                        userControlSubnetMaskTextBox1.IPAddress =
                            IPAddressUtils.GetMyMachineSubnetMask();
                    }
                    else
                    {
                        //設定値のサブネットマスクを表示
                        userControlSubnetMaskTextBox1.IPAddress =
                            m_SearchSetting.SubnetMask;
                    }

                    // Falls back to 161, the standard SNMP port, only when the stored port's text
                    // is empty.
                    if (m_SearchSetting.PortNo.ToString() == "")
                    {
                        //ポート番号を表示
                        txtPortNumber.Text = "161";
                    }
                    else
                    {
                        //ポート番号を表示
                        txtPortNumber.Text = m_SearchSetting.PortNo.ToString();
                    }

                    // Only an empty string takes the "public" default. Any other stored value,
                    // including null, goes to the text box as it is.
                    if (m_SearchSetting.Community == "")
                    {
                        //コミュニティ名を表示
                        txtComunityName.Text = "public";
                    }
                    else
                    {
                        //コミュニティ名を表示
                        txtComunityName.Text = m_SearchSetting.Community;
                    }

                    // The user name takes the same "public" default as the community name. The
                    // context name below has no default and goes to the box exactly as stored.
                    if (m_SearchSetting.UserName == "")
                    {
                        //ユーザー名を表示
                        txtUserName.Text = "public";
                    }
                    else
                    {
                        //ユーザー名を表示
                        txtUserName.Text = m_SearchSetting.UserName;
                    }
                    //コンテキスト名
                    this.txtContextName.Text = m_SearchSetting.ContextName;

                    // Setting Checked raises CheckedChanged, which runs CheckEnable. This is the
                    // only place the initial enabled state of the SNMP fields is applied.
                    if (m_MFPSearchSetting.IsUpnp)
                    {
                        this.rdbUPnP.Checked = true;
                    }
                    else
                    {
                        this.rdbSNMP.Checked = true;
                    }

                }
                catch (Exception exp)
                {
                    // The log entry joins the stack trace and the message. The user is shown
                    // nothing, and the dialog opens anyway.
                    InternalDataControlSingleton.GetInstance().Output(
                        EnumSortApLogOutputType.Error, exp.StackTrace + "\r\n[メッセージ]" + exp.Message);
                }
            }
        }

        /// <summary>
        /// チェック処理を行う。
        /// </summary>
        private bool IsRgstData()
        {
            //値をデフォルトにリセット
            userControlIPAddressTextBox1.TextBackColor = Color.Empty;
            userControlSubnetMaskTextBox1.TextBackColor = Color.Empty;
            // Clearing all three highlights first means that only the field failing this run stays
            // colored.
            txtPortNumber.BackColor = Color.Empty;

            //UPnPにチェックが入っていない場合
            if (!this.rdbUPnP.Checked)
            {

                // The address fields and port are checked only for SNMP. Under UPnP any content
                // passes.
                if (!userControlIPAddressTextBox1.CheckError(msg.GetMessage(SCREEN_ID, 1)))
                {
                    return false;
                }

                // Each check returns as soon as it fails. The mask is therefore checked only after
                // the address passes, and at most one field is flagged per click.
                if (!userControlSubnetMaskTextBox1.CheckError(msg.GetMessage(SCREEN_ID, 1)))
                {
                    return false;
                }

                // A blank port is rejected before Int32.Parse below sees the text.
                if (txtPortNumber.Text.Trim() == "")
                {
                    // Message 1 is used for a blank port, the same message as for a bad address or
                    // mask.
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
                    txtPortNumber.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    txtPortNumber.Focus();
                    return false;
                }

                // MaxValue on txtPortNumber caps the port at 65535 and MinValue is null, so this
                // check sets the floor. For example, 0 is rejected with message 2 and 161 passes.
                if (Int32.Parse(txtPortNumber.Text) < 1)
                {
                    // For example, text "0" parses to 0, which is below 1, so the user sees
                    // message 2 and the box is colored and focused.
                    MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2));
                    txtPortNumber.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    txtPortNumber.Focus();
                    return false;
                }
            }

            // Under UPnP nothing is examined and the result is true. A blank port then passes, and
            // btnRgst_Click keeps the stored port because TryParse fails.
            return true;
        }

        /// <summary>
        /// 装置検索設定プロパティを返す。
        /// </summary>
        public DRADEVIO.SortDataModels.Panel.SearchSetting GetScanSetting()
        {
            // Returns the same instance passed to the constructor, with any registered changes
            // applied.
            return this.m_SearchSetting;
        }
        #endregion

        /// <summary>
        /// コントロール使用不可設定メソッド。
        /// </summary>
        private void CheckEnable()
        {
            // With neither button checked, for example after LoadData failed, nothing is changed
            // and every field stays enabled.
            if (this.rdbUPnP.Checked)
            {
                // All six inputs are disabled under UPnP, including the community, user and
                // context names, which are never validated.
                this.userControlIPAddressTextBox1.Enabled = false;
                // A disabled field loses any error color left over from a failed check.
                this.userControlIPAddressTextBox1.TextBackColor =
                    System.Drawing.Color.Empty;

                this.userControlSubnetMaskTextBox1.Enabled = false;
                this.userControlSubnetMaskTextBox1.TextBackColor =
                    System.Drawing.Color.Empty;

                this.txtPortNumber.Enabled = false;
                this.txtComunityName.Enabled = false;
                this.txtUserName.Enabled = false;
                this.txtContextName.Enabled = false;
            }
            else if (this.rdbSNMP.Checked)
            {
                // This branch mirrors the UPnP branch, so switching back and forth always restores
                // the same six controls.
                this.userControlIPAddressTextBox1.Enabled = true;
                // Re-enabled fields get the normal window color back.
                this.userControlIPAddressTextBox1.TextBackColor =
                    System.Drawing.SystemColors.Window;

                this.userControlSubnetMaskTextBox1.Enabled = true;
                this.userControlSubnetMaskTextBox1.TextBackColor =
                    System.Drawing.SystemColors.Window;

                this.txtPortNumber.Enabled = true;
                this.txtComunityName.Enabled = true;
                this.txtUserName.Enabled = true;
                this.txtContextName.Enabled = true;
            }
        }

        /// <summary>
        /// CheckEnable depends only on which button is checked at the moment it runs. Both handlers
        /// fire on a switch, and the result is the same whichever fires first.
        /// </summary>
        private void rdbUPnP_CheckedChanged(object sender, EventArgs e)
        {
            CheckEnable();
        }

        private void rdbSNMP_CheckedChanged(object sender, EventArgs e)
        {
            CheckEnable();
        }

        /// <summary>
        /// Disposing components only when disposing is true and it is non-null avoids a null call.
        /// The base call disposes the form's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, lays them out and wires the Click and CheckedChanged handlers.
        /// Init later replaces the captions set here with resource strings. Neither radio button is
        /// checked here, so no method is chosen until LoadData sets one.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRgst = new System.Windows.Forms.Button();
            this.grbgrbSNMPV3Setting = new System.Windows.Forms.GroupBox();
            this.txtContextName = new System.Windows.Forms.TextBox();
            this.lblContextName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.grbSNMPV1V2Setting = new System.Windows.Forms.GroupBox();
            this.txtComunityName = new System.Windows.Forms.TextBox();
            this.lblComunityName = new System.Windows.Forms.Label();
            this.grbIpSetting = new System.Windows.Forms.GroupBox();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.lblSubnetMask = new System.Windows.Forms.Label();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.lblSearchSetting = new System.Windows.Forms.Label();
            this.rdbUPnP = new System.Windows.Forms.RadioButton();
            this.rdbSNMP = new System.Windows.Forms.RadioButton();
            this.userControlSubnetMaskTextBox1 = new UserControlIPAddressTextBox();
            this.userControlIPAddressTextBox1 = new UserControlIPAddressTextBox();
            this.txtPortNumber = new UserControlNumericTextBox();
            this.grbgrbSNMPV3Setting.SuspendLayout();
            this.grbSNMPV1V2Setting.SuspendLayout();
            this.grbIpSetting.SuspendLayout();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.Location = new System.Drawing.Point(325, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "*キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // btnRgst
            //
            this.btnRgst.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnRgst.Location = new System.Drawing.Point(244, 268);
            this.btnRgst.Name = "btnRgst";
            this.btnRgst.Size = new System.Drawing.Size(75, 23);
            this.btnRgst.TabIndex = 6;
            this.btnRgst.Text = "*登録(&R)";
            this.btnRgst.UseVisualStyleBackColor = true;
            this.btnRgst.Click += new System.EventHandler(this.btnRgst_Click);
            //
            // grbgrbSNMPV3Setting
            //
            this.grbgrbSNMPV3Setting.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.grbgrbSNMPV3Setting.Controls.Add(this.txtContextName);
            this.grbgrbSNMPV3Setting.Controls.Add(this.lblContextName);
            this.grbgrbSNMPV3Setting.Controls.Add(this.txtUserName);
            this.grbgrbSNMPV3Setting.Controls.Add(this.lblUserName);
            this.grbgrbSNMPV3Setting.ForeColor = System.Drawing.Color.Blue;
            this.grbgrbSNMPV3Setting.Location = new System.Drawing.Point(14, 194);
            this.grbgrbSNMPV3Setting.Name = "grbgrbSNMPV3Setting";
            this.grbgrbSNMPV3Setting.Size = new System.Drawing.Size(387, 68);
            this.grbgrbSNMPV3Setting.TabIndex = 5;
            this.grbgrbSNMPV3Setting.TabStop = false;
            this.grbgrbSNMPV3Setting.Text = "*SNMP V3 検索設定";
            //
            // txtContextName
            //
            this.txtContextName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtContextName.Location = new System.Drawing.Point(185, 43);
            this.txtContextName.MaxLength = 63;
            this.txtContextName.Name = "txtContextName";
            this.txtContextName.Size = new System.Drawing.Size(156, 19);
            this.txtContextName.TabIndex = 1;
            //
            // lblContextName
            //
            this.lblContextName.AutoSize = true;
            this.lblContextName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblContextName.Location = new System.Drawing.Point(6, 46);
            this.lblContextName.Name = "lblContextName";
            this.lblContextName.Size = new System.Drawing.Size(82, 12);
            this.lblContextName.TabIndex = 0;
            this.lblContextName.Text = "*コンテキスト名：";
            //
            // txtUserName
            //
            this.txtUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserName.Location = new System.Drawing.Point(185, 18);
            this.txtUserName.MaxLength = 63;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(156, 19);
            this.txtUserName.TabIndex = 0;
            //
            // lblUserName
            //
            this.lblUserName.AutoSize = true;
            this.lblUserName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUserName.Location = new System.Drawing.Point(6, 21);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(69, 12);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "*ユーザー名：";
            //
            // grbSNMPV1V2Setting
            //
            this.grbSNMPV1V2Setting.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.grbSNMPV1V2Setting.Controls.Add(this.txtComunityName);
            this.grbSNMPV1V2Setting.Controls.Add(this.lblComunityName);
            this.grbSNMPV1V2Setting.ForeColor = System.Drawing.Color.Blue;
            this.grbSNMPV1V2Setting.Location = new System.Drawing.Point(14, 145);
            this.grbSNMPV1V2Setting.Name = "grbSNMPV1V2Setting";
            this.grbSNMPV1V2Setting.Size = new System.Drawing.Size(387, 43);
            this.grbSNMPV1V2Setting.TabIndex = 4;
            this.grbSNMPV1V2Setting.TabStop = false;
            this.grbSNMPV1V2Setting.Text = "*SNMP V1/V2 検索設定";
            //
            // txtComunityName
            //
            this.txtComunityName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtComunityName.Location = new System.Drawing.Point(185, 18);
            this.txtComunityName.MaxLength = 255;
            this.txtComunityName.Name = "txtComunityName";
            this.txtComunityName.Size = new System.Drawing.Size(156, 19);
            this.txtComunityName.TabIndex = 0;
            //
            // lblComunityName
            //
            this.lblComunityName.AutoSize = true;
            this.lblComunityName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblComunityName.Location = new System.Drawing.Point(6, 21);
            this.lblComunityName.Name = "lblComunityName";
            this.lblComunityName.Size = new System.Drawing.Size(77, 12);
            this.lblComunityName.TabIndex = 0;
            this.lblComunityName.Text = "*コミュニティ名：";
            //
            // grbIpSetting
            //
            this.grbIpSetting.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.grbIpSetting.Controls.Add(this.userControlSubnetMaskTextBox1);
            this.grbIpSetting.Controls.Add(this.userControlIPAddressTextBox1);
            this.grbIpSetting.Controls.Add(this.txtPortNumber);
            this.grbIpSetting.Controls.Add(this.lblPortNumber);
            this.grbIpSetting.Controls.Add(this.lblSubnetMask);
            this.grbIpSetting.Controls.Add(this.lblIpAddress);
            this.grbIpSetting.ForeColor = System.Drawing.Color.Blue;
            this.grbIpSetting.Location = new System.Drawing.Point(14, 46);
            this.grbIpSetting.Name = "grbIpSetting";
            this.grbIpSetting.Size = new System.Drawing.Size(387, 93);
            this.grbIpSetting.TabIndex = 3;
            this.grbIpSetting.TabStop = false;
            this.grbIpSetting.Text = "*検索範囲のIPアドレス設定";
            //
            // lblPortNumber
            //
            this.lblPortNumber.AutoSize = true;
            this.lblPortNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPortNumber.Location = new System.Drawing.Point(6, 71);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(69, 12);
            this.lblPortNumber.TabIndex = 0;
            this.lblPortNumber.Text = "*ポート番号：";
            //
            // lblSubnetMask
            //
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSubnetMask.Location = new System.Drawing.Point(6, 46);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(87, 12);
            this.lblSubnetMask.TabIndex = 0;
            this.lblSubnetMask.Text = "*サブネットマスク：";
            //
            // lblIpAddress
            //
            this.lblIpAddress.AutoSize = true;
            this.lblIpAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIpAddress.Location = new System.Drawing.Point(6, 21);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Size = new System.Drawing.Size(63, 12);
            this.lblIpAddress.TabIndex = 0;
            this.lblIpAddress.Text = "*IPアドレス：";
            //
            // lblSearchSetting
            //
            this.lblSearchSetting.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblSearchSetting.AutoSize = true;
            this.lblSearchSetting.Location = new System.Drawing.Point(12, 31);
            this.lblSearchSetting.Name = "lblSearchSetting";
            this.lblSearchSetting.Size = new System.Drawing.Size(153, 12);
            this.lblSearchSetting.TabIndex = 0;
            this.lblSearchSetting.Text = "*IPv4ブロードキャスト検索設定";
            //
            // rdbUPnP
            //
            this.rdbUPnP.AutoSize = true;
            this.rdbUPnP.Location = new System.Drawing.Point(12, 12);
            this.rdbUPnP.Name = "rdbUPnP";
            this.rdbUPnP.Size = new System.Drawing.Size(51, 16);
            this.rdbUPnP.TabIndex = 1;
            this.rdbUPnP.TabStop = true;
            this.rdbUPnP.Text = "UPnP";
            this.rdbUPnP.UseVisualStyleBackColor = true;
            this.rdbUPnP.CheckedChanged += new System.EventHandler(this.rdbUPnP_CheckedChanged);
            //
            // rdbSNMP
            //
            this.rdbSNMP.AutoSize = true;
            this.rdbSNMP.Location = new System.Drawing.Point(69, 12);
            this.rdbSNMP.Name = "rdbSNMP";
            this.rdbSNMP.Size = new System.Drawing.Size(54, 16);
            this.rdbSNMP.TabIndex = 2;
            this.rdbSNMP.TabStop = true;
            this.rdbSNMP.Text = "SNMP";
            this.rdbSNMP.UseVisualStyleBackColor = true;
            this.rdbSNMP.CheckedChanged += new System.EventHandler(this.rdbSNMP_CheckedChanged);
            //
            // userControlSubnetMaskTextBox1
            //
            this.userControlSubnetMaskTextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.userControlSubnetMaskTextBox1.IPAddress = "...";
            this.userControlSubnetMaskTextBox1.Location = new System.Drawing.Point(185, 43);
            this.userControlSubnetMaskTextBox1.Name = "userControlSubnetMaskTextBox1";
            this.userControlSubnetMaskTextBox1.ReadOnly = false;
            this.userControlSubnetMaskTextBox1.Size = new System.Drawing.Size(199, 22);
            this.userControlSubnetMaskTextBox1.TabIndex = 1;
            this.userControlSubnetMaskTextBox1.TextBackColor = System.Drawing.SystemColors.Window;
            //
            // userControlIPAddressTextBox1
            //
            this.userControlIPAddressTextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.userControlIPAddressTextBox1.IPAddress = "...";
            this.userControlIPAddressTextBox1.Location = new System.Drawing.Point(185, 18);
            this.userControlIPAddressTextBox1.Name = "userControlIPAddressTextBox1";
            this.userControlIPAddressTextBox1.ReadOnly = false;
            this.userControlIPAddressTextBox1.Size = new System.Drawing.Size(199, 22);
            this.userControlIPAddressTextBox1.TabIndex = 0;
            this.userControlIPAddressTextBox1.TextBackColor = System.Drawing.SystemColors.Window;
            //
            // txtPortNumber
            //
            this.txtPortNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPortNumber.Location = new System.Drawing.Point(185, 68);
            this.txtPortNumber.MaxValue = 65535L;
            this.txtPortNumber.MinValue = null;
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.Size = new System.Drawing.Size(59, 19);
            this.txtPortNumber.TabIndex = 2;
            this.txtPortNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // frmMFPCondition
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 303);
            this.Controls.Add(this.rdbSNMP);
            this.Controls.Add(this.rdbUPnP);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRgst);
            this.Controls.Add(this.grbgrbSNMPV3Setting);
            this.Controls.Add(this.grbSNMPV1V2Setting);
            this.Controls.Add(this.grbIpSetting);
            this.Controls.Add(this.lblSearchSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMFPCondition";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "*装置検索設定";
            this.grbgrbSNMPV3Setting.ResumeLayout(false);
            this.grbgrbSNMPV3Setting.PerformLayout();
            this.grbSNMPV1V2Setting.ResumeLayout(false);
            this.grbSNMPV1V2Setting.PerformLayout();
            this.grbIpSetting.ResumeLayout(false);
            this.grbIpSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
