/*
 * Drives the detail panel for one BOX of an MFP, in either a read-only reference mode or an edit
 * (add) mode. A host first passes in state through the Set methods: box kind, read-only flag, MFP,
 * box, and the fax sender and sort lists. It then calls BoxDetailInit to caption and lock the
 * controls for that mode and kind, and RefreshBoxInfoData to fill them from the held BOXInfo, or
 * with the lowest free box number for a new box. Check and selection handlers keep box type, the
 * two auth checkboxes and their groups consistent. IsInputData and IsBoxUsed validate the input
 * before GetBoxInfo returns a deep copy carrying the edited values.
 */
using DRADEVIO.Box.BoxConnector;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Message;
using DRADEVIO.SortDataModels.MFPSpec;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Utility;
using SortManagerSetting.Forms.Address;
using SortManagerSetting.Forms.Common.Box;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SortManagerSetting.UserControls.Custom
{
    public partial class UserControlBoxDetail : UserControl
    {
        #region メンバ変数

        // リソース
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        // メッセージマスタアクセス
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Kept by reference as given to SetBOXInfo. RefreshBoxInfoData reads it, the mid-auth
        /// completion handler writes into its UserAuth, and GetBoxInfo deep-copies it before
        /// overlaying the control values.
        /// </summary>
        private BOXInfo m_BOXInfo = new BOXInfo();              // BOX情報

        /// <summary>
        /// Its BOXList feeds the free-number search in RefreshBoxInfoData and the duplicate check
        /// in IsBoxUsed. It is also handed to the address-book and external-server dialogs and to
        /// BoxConnector.
        /// </summary>
        private MFPInfo m_MFPInfo;                              // MFP情報

        /// <summary>
        /// Set from the address-book selection or matched by FAXSenderID in RefreshBoxInfoData.
        /// GetBoxInfo copies its FAXSenderID only for FaxTransferKeep boxes and only when it is
        /// non-null.
        /// </summary>
        private FAXSenderInfo m_FAXSenderInfo;                  // FAX送信者情報

        /// <summary>
        /// Passed into the address-book dialog and replaced by that dialog's list after every
        /// visit, so GetFAXTransferSortInfoList returns the latest one.
        /// </summary>
        private List<FAXTransferSortInfo> m_FAXTransferSortInfoList;// 送信FAXソート情報リスト

        private List<MFPInfo> m_MFPInfoList;                    // MFP情報リスト

        /// <summary>
        /// Looked up in SetMFPInfo from the MFP's spec key and null when no MFP is set. While null,
        /// the external and mid-auth types are removed from the combo, and txtBoxNo keeps the
        /// designer's null MinValue and MaxValue.
        /// </summary>
        private MFPSpecInfo m_MFPSpecInfo;                      // MFP機能情報

        private List<FAXSenderInfo> m_FAXSenderInfoList;        // 送信FAX番号情報リスト

        /// <summary>
        /// Picks the layout in BoxDetailInit and the BOXUsed value in GetBoxInfo for FolderBox,
        /// OfficeDocKeep and FaxTransferKeep. Any other value gets BOXFileFormat -1 in GetBoxInfo.
        /// </summary>
        private EnumCheckFolderType m_EnmChkFldrType;           // BOX種別

        /// <summary>
        /// Starts true, so the panel comes up in reference mode unless SetReadOnly(false) is called
        /// before BoxDetailInit. In reference mode the auth-type combo handler does nothing.
        /// </summary>
        private bool m_ReadOnly = true;                         // 参照：True/更新（BOX追加）：false

        // ユーザーコントロール画面ID
        private const string USER_CNTROLS_STR_ID = "112";

        // 親画面ID
        private const string SCREEN_ID = "54";

	    /// <summary>
	    /// アドレス帳変更フラグ
	    /// </summary>
	    private bool IsUpdateAddess;

        #endregion

        #region デリゲート

        /// <summary>
        /// Parameterless delegate wrapping the lambdas that the mid-auth completion handler passes
        /// to Control.Invoke.
        /// </summary>
        private delegate void EventDelegate();

        #endregion


        // 中間認証サーバー設定戻り値構造体
        public struct MIDAUTH_INFO
        {
            /// <summary>
            /// Both strings are marshaled as BSTRs. The struct uses the default sequential layout,
            /// so the order and types of its fields must match what the native functions fill in.
            /// </summary>
            [MarshalAs(UnmanagedType.BStr)]
            public string sUserName;
            [MarshalAs(UnmanagedType.BStr)]
            public string sPassword;
            /// <summary>
            /// 16-bit ID of the mid-auth settings file; on success it is copied into
            /// UserAuth.MidAuthFileID.
            /// </summary>
            public UInt16 wFileID;
        }

        // 中間認証サーバー設定関数
        [DllImport("KMAuthDlgA.dll", EntryPoint = "KMAuth_ShowMidAuthDlg")]
        private static extern int KMAuth_ShowMidAuthDlg(byte[] lpData, uint dwLength
                 ,ref UserControlBoxDetail.MIDAUTH_INFO pMidAuthInfo);
        // 中間認証サーバー設定ファイル読込関数
        [DllImport("KMAuthDlgA.dll", EntryPoint = "KMAuth_ReadMidAuthFile")]
        private static extern int KMAuth_ReadMidAuthFile(UInt16 wMidAuthFileID, ref UserControlBoxDetail.MIDAUTH_INFO pMidAuthInfo);
        /// <summary>
        /// Builds only the designer controls, whose captions are placeholders until BoxDetailInit
        /// replaces each with its resource string.
        /// </summary>
        public UserControlBoxDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BOX詳細画面初期化
        /// </summary>
        public void BoxDetailInit()
        {
            //ラベル初期化
            lblBoxNo.Text = rm.GetString("STR112_LBL_1");
            // All keys carry the control's screen ID 112. ResourceManager.GetString returns null
            // for a missing key, and the control then shows empty text.
            lblBoxPass.Text = rm.GetString("STR112_LBL_3");
            lblFaxNo.Text = rm.GetString("STR112_LBL_11");
            lblNote.Text = rm.GetString("STR112_LBL_4");
            lblAuthType.Text = rm.GetString("STR112_LBL_5");
            lblUserName.Text = rm.GetString("STR112_LBL_6");
            lblUserPassword.Text = rm.GetString("STR112_LBL_7");
            lblServerName.Text = rm.GetString("STR112_LBL_8");
            lblSectionName.Text = rm.GetString("STR112_LBL_9");
            lblSectionPassword.Text = rm.GetString("STR112_LBL_10");

            //グループボックス初期化
            grpBoxType.Text = rm.GetString("STR112_GRB_1");
            grpUserAuth.Text = rm.GetString("STR112_GRB_2");
            grpSectionAuth.Text = rm.GetString("STR112_GRB_3");
            grpBOXFileFormat.Text = rm.GetString("STR112_GRB_4");

            //ラジオボタン初期化
            rbtnShare.Text = rm.GetString("STR112_RDB_1");
            rbtnPersonal.Text = rm.GetString("STR112_RDB_2");
            rbtnGroup.Text = rm.GetString("STR112_RDB_3");
            rbtnTiff.Text = rm.GetString("STR112_RDB_4");
            rbtnPdf.Text = rm.GetString("STR112_RDB_5");

            //チェックボックス初期化
            chkUserAuth.Text = rm.GetString("STR112_CHK_1");
            chkSectionAuth.Text = rm.GetString("STR112_CHK_2");

            //ボタン初期化
            btnFaxNo.Text = rm.GetString("STR112_BTN_1");
            btnSetupExServerName.Text = rm.GetString("STR112_BTN_4");
            btnSetupMidServer.Text = rm.GetString("STR112_BTN_5");

            // 認証方式コンボボックス初期化
            this.SetCmbUserAuthType();

            // Reference mode locks every input with ReadOnly, AutoCheck off and TabStop off, shows
            // txtAuthType in place of the combo and hides both setup buttons. It returns early, so
            // the spec-based enabling, default selections and event replays further down run only
            // in edit mode.
            if (this.m_ReadOnly)
            {// 参照時
                this.txtBoxNo.ReadOnly = true;
                this.txtBoxNo.TabStop = false;
                this.txtBoxPass.ReadOnly = true;
                this.txtBoxPass.TabStop = false;
                this.txtNote.ReadOnly = true;
                this.txtNote.TabStop = false;

                this.rbtnGroup.AutoCheck = false;
                this.rbtnGroup.TabStop = false;
                this.rbtnPersonal.AutoCheck = false;
                this.rbtnPersonal.TabStop = false;
                this.rbtnShare.AutoCheck = false;
                this.rbtnShare.TabStop = false;
                this.rbtnPdf.AutoCheck = false;
                this.rbtnPdf.TabStop = false;
                this.rbtnTiff.AutoCheck = false;
                this.rbtnTiff.TabStop = false;

                this.chkUserAuth.AutoCheck = false;
                this.chkUserAuth.TabStop = false;

                this.txtAuthType.Visible = true;
                this.txtAuthType.ReadOnly = true;
                this.txtAuthType.TabStop = false;
                this.cmbUserAuthType.Visible = false;
                this.txtUserName.ReadOnly = true;
                this.txtUserName.TabStop = false;
                this.txtUserPassword.ReadOnly = true;
                this.txtUserPassword.TabStop = false;

                this.chkSectionAuth.AutoCheck = false;
                this.chkSectionAuth.TabStop = false;
                this.txtServerName.ReadOnly = true;
                this.txtServerName.TabStop = false;
                this.txtSectionName.ReadOnly = true;
                this.txtSectionName.TabStop = false;
                this.txtSectionPassword.ReadOnly = true;
                this.txtSectionPassword.TabStop = false;

                this.btnSetupExServerName.Visible = false;
                this.btnSetupMidServer.Visible = false;

                // コントロール位置調整、サイズ調整
                grpUserAuth.Size = new Size(293, 102);
                // Groups are 25 pixels shorter than in edit mode (102 against 127, control height
                // 227 against 252) because the setup-button row is hidden here.
                grpSectionAuth.Size = new Size(293, 102);
                this.Size = new Size(592, 227);

                switch (m_EnmChkFldrType)
                {
                    case EnumCheckFolderType.FolderBox:
                        this.lblFaxNo.Visible = false;
                        this.txtFaxNo.Visible = false;
                        this.btnFaxNo.Visible = false;
                        // In a FolderBox only box number 0 shows the file-format choice.
                        // RefreshBoxInfoData later sets txtBoxNo.Text, whose TextChanged handler
                        // recomputes this visibility from the shown number.
                        if (m_BOXInfo.BOXNo == 0)
                        {
                            grpBOXFileFormat.Visible = true;
                        }
                        else
                        {
                            grpBOXFileFormat.Visible = false;
                        }
                        break;
                    case EnumCheckFolderType.OfficeDocKeep:
                        this.grpBOXFileFormat.Visible = true;
                        break;
                    // The label is shown instead of the address-book button, which occupies almost
                    // the same spot in the designer layout. The text box stays enabled but
                    // read-only and untabbable, so the number can be read but not edited.
                    case EnumCheckFolderType.FaxTransferKeep:
                        this.btnFaxNo.Visible = false;
                        this.lblFaxNo.Visible = true;
                        this.txtFaxNo.Visible = true;
                        this.txtFaxNo.Enabled = true;
                        this.txtFaxNo.ReadOnly = true;
                        this.txtFaxNo.TabStop = false;
                        this.grpBOXFileFormat.Visible = true;
                        break;
                }

                // Cleared so IsUpdate reports only address-book changes made after this init.
                IsUpdateAddess = false;
                return;
            }
            else
            {// 更新（BOX追加）時
                // Sets the enabled state of the fax controls and whether txtBoxNo is editable from
                // the held box number. The kind switch below can still override the file-format
                // visibility.
                this.ChangeFaxNoButtonAndBoxNoEnabled(this.m_BOXInfo.BOXNo);

                this.txtBoxNo.TabStop = true;
                this.txtBoxPass.ReadOnly = false;
                this.txtBoxPass.TabStop = true;
                this.txtNote.ReadOnly = false;
                this.txtNote.TabStop = true;

                this.rbtnShare.AutoCheck = true;
                this.rbtnShare.TabStop = true;
                this.rbtnPersonal.AutoCheck = true;
                this.rbtnPersonal.TabStop = true;
                this.rbtnGroup.AutoCheck = true;
                this.rbtnGroup.TabStop = true;
                this.rbtnTiff.AutoCheck = true;
                this.rbtnTiff.TabStop = true;
                this.rbtnPdf.AutoCheck = true;
                this.rbtnPdf.TabStop = true;

                this.chkUserAuth.AutoCheck = true;
                this.chkUserAuth.TabStop = true;

                this.txtAuthType.Visible = false;
                this.cmbUserAuthType.Visible = true;
                this.txtUserName.ReadOnly = false;
                this.txtUserName.TabStop = true;
                this.txtUserPassword.ReadOnly = false;
                this.txtUserPassword.TabStop = true;

                this.chkSectionAuth.AutoCheck = true;
                this.chkSectionAuth.TabStop = true;
                this.txtServerName.ReadOnly = false;
                this.txtServerName.TabStop = true;
                this.txtSectionName.ReadOnly = false;
                this.txtSectionName.TabStop = true;
                this.txtSectionPassword.ReadOnly = false;
                this.txtSectionPassword.TabStop = true;

                this.btnSetupExServerName.Visible = true;
                this.btnSetupMidServer.Visible = true;

                // コントロール位置調整、サイズ調整
                grpUserAuth.Size = new Size(293, 127);
                grpSectionAuth.Size = new Size(293, 127);
                // Taller layout that leaves room for the external-server and mid-auth buttons,
                // which are visible only in this mode.
                this.Size = new Size(592, 252);

                switch (m_EnmChkFldrType)
                {
                    case EnumCheckFolderType.FolderBox:
                        this.lblFaxNo.Visible = false;
                        this.txtFaxNo.Visible = false;
                        this.btnFaxNo.Visible = false;
                        if (m_BOXInfo.BOXNo == 0)
                        {
                            grpBOXFileFormat.Visible = true;
                        }
                        else
                        {
                            grpBOXFileFormat.Visible = false;
                        }
                        break;
                    case EnumCheckFolderType.OfficeDocKeep:
                        this.lblFaxNo.Visible = false;
                        this.txtFaxNo.Visible = false;
                        this.btnFaxNo.Visible = false;
                        this.grpBOXFileFormat.Visible = true;
                        break;
                    // Edit mode for FaxTransferKeep swaps the label for the address-book button.
                    // txtFaxNo stays read-only, so the sender can be changed only through
                    // btnFaxNo_Click.
                    case EnumCheckFolderType.FaxTransferKeep:
                        this.lblFaxNo.Visible = false;
                        this.txtFaxNo.Visible = true;
                        this.txtFaxNo.ReadOnly = true;
                        this.txtFaxNo.Enabled = true;
                        this.txtFaxNo.TabStop = false;
                        this.btnFaxNo.Visible = true;
                        this.grpBOXFileFormat.Visible = true;
                        break;
                }
            }

            // MFP機能情報設定後
            if (this.m_MFPSpecInfo != null)
            {
                // Personal boxes depend on the MFP's user-auth support and group boxes on its
                // section-auth support. When a feature is missing, its radio button is disabled
                // outright rather than only losing AutoCheck.
                if (this.m_MFPSpecInfo.CanUserAuth)
                {
                    this.rbtnPersonal.AutoCheck = true;
                    this.rbtnPersonal.TabStop = true;
                }
                else
                {
                    this.rbtnPersonal.Enabled = false;
                }
                if (this.m_MFPSpecInfo.CanSectionAuth)
                {
                    this.rbtnGroup.AutoCheck = true;
                    this.rbtnGroup.TabStop = true;
                }
                else
                {
                    this.rbtnGroup.Enabled = false;
                }

                // Numeric bounds for the box number. BOXNoMin from the spec appears only in the
                // range label; the lower bound set here is fixed at 0.
                this.txtBoxNo.MinValue = 0;
                this.txtBoxNo.MaxValue = m_MFPSpecInfo.BOXNoMax;
            }

            // Defaults that RefreshBoxInfoData later overwrites. Checking rbtnShare raises
            // rbtnBoxTypeCheckedChanged, which clears the other two box types.
            this.rbtnShare.Checked = true;
            this.rbtnTiff.Checked = true;
            this.chkUserAuth.Checked = false;
            // OfficeDocKeep boxes keep their number, type and file format fixed. The hover
            // handlers on the two groups show a popup explaining this.
            if (m_EnmChkFldrType == EnumCheckFolderType.OfficeDocKeep)
            {
                this.txtBoxNo.ReadOnly = true;

                this.rbtnGroup.AutoCheck = false;
                this.rbtnPersonal.AutoCheck = false;
                this.rbtnShare.AutoCheck = false;

                this.rbtnTiff.AutoCheck = false;
                this.rbtnPdf.AutoCheck = false;
            }

            // 各コントロールのイベントメソッド発動
            this.DoRbtnBoxTypeCheckedEvent();
            // The handlers are replayed explicitly because an assignment above that leaves a value
            // unchanged raises no event, and the dependent enable states must still match.
            this.DoChkBoxCheckedEvent();
            this.DoCmbUserAuthTypeChangedEvent();

	        // Reset again at the end of edit-mode init, as in the reference branch.
	        IsUpdateAddess = false;
        }

	    /// <summary>
	    /// 画面情報を再設定する。
	    /// </summary>
	    public void RefreshBoxInfoData()
        {
            // 初期化
            this.txtBoxNo.Text = "";
            this.txtBoxPass.Text = "";
            this.txtNote.Text = "";

            // Both auth groups are re-enabled before their fields are cleared, so state left by an
            // earlier box does not carry over. DoChkBoxCheckedEvent below disables them again as
            // the checkboxes require.
            this.grpUserAuth.Enabled = true;
            this.txtAuthType.Text = "";
            this.txtUserName.Text = "";
            this.txtUserPassword.Text = "";
            this.txtServerName.Text = "";

            this.grpSectionAuth.Enabled = true;
            this.txtSectionName.Text = "";
            this.txtSectionPassword.Text = "";

            this.rbtnPersonal.Checked = false;
            this.rbtnGroup.Checked = false;
            this.rbtnShare.Checked = true;
            // File-format radios are cleared only for kinds that show a format. A FolderBox with a
            // nonzero number keeps whatever format button was checked.
            if ((m_EnmChkFldrType == EnumCheckFolderType.FaxTransferKeep) ||
                (m_EnmChkFldrType == EnumCheckFolderType.OfficeDocKeep) ||
                ((m_EnmChkFldrType == EnumCheckFolderType.FolderBox) && (m_BOXInfo.BOXNo == 0)))
            {
                this.rbtnPdf.Checked = false;
                this.rbtnTiff.Checked = false;
            }


            this.chkUserAuth.Checked = false;
            this.chkUserAuth.Enabled = true;

            this.chkSectionAuth.Checked = false;
            this.chkSectionAuth.Enabled = true;

            // Replays the dependent state after the resets above, since unchanged assignments
            // raise no events.
            this.DoRbtnBoxTypeCheckedEvent();
            this.DoChkBoxCheckedEvent();

            // Resets the combo to value 0 before a loaded box can set its own auth type.
            this.cmbUserAuthType.SelectedValue = 0;

            this.txtFaxNo.Text = "";

            // BOX情報設定済み
            if (this.m_BOXInfo != null && this.m_BOXInfo.BOXNo != ConstDefinitions.INT_NUM_NEGATIVE_ONE)
            {
                // 認証情報初期化
                this.cmbUserAuthType.SelectedValue = this.m_BOXInfo.UserAuth.AuthType;
                this.txtUserName.Text = this.m_BOXInfo.UserAuth.UserName;
                this.txtUserPassword.Text = this.m_BOXInfo.UserAuth.Password;
                if (this.m_BOXInfo.UserAuth.AuthType == ConstDefinitions.USER_AUTH_FREE)
                {
                    this.cmbUserAuthType.SelectedValue = ConstDefinitions.USER_AUTH_FREE;
                }
                if (this.m_BOXInfo.UserAuth.AuthType == ConstDefinitions.USER_AUTH_EXTERNAL)
                {
                    this.cmbUserAuthType.SelectedValue = ConstDefinitions.USER_AUTH_EXTERNAL;
                    this.txtServerName.Text = this.m_BOXInfo.UserAuth.ExAuthServer;
                }
                if (this.m_BOXInfo.UserAuth.AuthType == ConstDefinitions.USER_AUTH_MIDDLE)
                {
                    this.cmbUserAuthType.SelectedValue = ConstDefinitions.USER_AUTH_MIDDLE;
                }

                // The reference-mode text box mirrors the combo's display text, so SelectedValue
                // has to be set before this line.
                this.txtAuthType.Text = cmbUserAuthType.Text;

                this.txtSectionName.Text = this.m_BOXInfo.SectionAuth.SectionName;
                this.txtSectionPassword.Text = this.m_BOXInfo.SectionAuth.Password;

                // BOXタイプ設定
                switch (this.m_BOXInfo.BOXType)
                {
                    // 個人
                    case ConstDefinitions.BOX_TYPE_PERSONAL:
                        this.rbtnPersonal.Checked = true;
                        break;
                    // グループ
                    case ConstDefinitions.BOX_TYPE_GROUP:
                        this.rbtnGroup.Checked = true;
                        break;
                    // 共有
                    default:
                        // Any BOXType other than personal or group, including BOX_TYPE_SHARE, is
                        // shown as shared. Each Checked assignment runs rbtnBoxTypeCheckedChanged,
                        // which clears the siblings.
                        this.rbtnShare.Checked = true;
                        break;
                }

                // 部門認証設定
                if (this.m_BOXInfo.IsSectionAuth)
                {// 部門認証する
                    // Setting these checkboxes raises chkBoxCheckedChanged when the value changes,
                    // which enables or disables the matching auth group.
                    this.chkSectionAuth.Checked = true;
                }
                else
                {
                    this.chkSectionAuth.Checked = false;
                }

                // ユーザー認証設定
                if (this.m_BOXInfo.IsUserAuth)
                {// ユーザー認証する
                    this.chkUserAuth.Checked = true;
                }
                else
                {
                    this.chkUserAuth.Checked = false;
                }

                // Same kind test as the clearing step above: only these boxes carry a file format
                // and a sender lookup.
                if (m_EnmChkFldrType == EnumCheckFolderType.FaxTransferKeep ||
                    m_EnmChkFldrType == EnumCheckFolderType.OfficeDocKeep ||
                    (m_EnmChkFldrType == EnumCheckFolderType.FolderBox && m_BOXInfo.BOXNo == 0))
                {
                    switch (this.m_BOXInfo.BOXFileFormat)
                    {
                        // PDF
                        case ConstDefinitions.BOX_FILE_FORMAT_PDF:
                            this.rbtnPdf.Checked = true;
                            break;
                        // TIFF
                        case ConstDefinitions.BOX_FILE_FORMAT_TIFF:
                            this.rbtnTiff.Checked = true;
                            break;
                        // A stored format of 5 leaves both buttons as cleared above. Any other
                        // unknown value falls back to TIFF.
                        case 5:
                            break;
                        default:
                            this.rbtnTiff.Checked = true;
                            break;
                    }

                    // Finds the sender whose FAXSenderID matches the box; if several match, the
                    // last one wins. With no match, txtFaxNo stays empty and m_FAXSenderInfo keeps
                    // its previous value.
                    if (this.m_FAXSenderInfoList != null)
                    {
                        foreach (var faxSender in this.m_FAXSenderInfoList)
                        {
                            if (this.m_BOXInfo.FAXSenderID == faxSender.FAXSenderID)
                            {
                                txtFaxNo.Text = faxSender.FAXID;
                                m_FAXSenderInfo = faxSender;
                            }
                        }
                    }
                }

                // The number is set last, and the text change runs txtBoxNo_TextChanged, which
                // shows the file-format group only for box 0 and so overrides the visibility
                // chosen in BoxDetailInit.
                this.txtBoxNo.Text = this.m_BOXInfo.BOXNo.ToString();
                this.txtBoxPass.Text = this.m_BOXInfo.BOXPassword;
                this.txtNote.Text = this.m_BOXInfo.Memo;
            }
            else
            {
                // 新規追加初期化
                if (!this.m_ReadOnly)
                {
                    // A new box in edit mode gets the lowest number not yet used on the MFP. If
                    // the MFP or its spec is missing, the field stays empty.
                    int i = 0;

                    // BOX番号設定
                    if (m_MFPInfo != null && m_MFPSpecInfo != null)
                    {
                        // Scans 0 up to BOXNoMax-1 for the first number no BOX in BOXList uses.
                        // For existing numbers {0, 1, 3} the loop stops at i = 2. If every number
                        // is taken, the loop runs out with i equal to BOXNoMax, or 0 when BOXNoMax
                        // is 0 or less.
                        for (i = 0; i < m_MFPSpecInfo.BOXNoMax; i++)
                        {
                            bool next = true;
                            foreach (var box in this.m_MFPInfo.BOXList)
                            {
                                if (box.BOXNo == i)
                                {
                                    next = false;
                                }
                            }
                            if (next)
                            {
                                break;
                            }
                        }

                        // Shown as found; with a full list this is BOXNoMax itself.
                        this.txtBoxNo.Text = i.ToString();
                    }
                }
            }
        }

        #region イベント

        /// <summary>
        /// 「送信者FAX番号...」ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFaxNo_Click(object sender, EventArgs e)
        {
            // アドレス帳メンテナンス画面表示(モーダル)
            SortManagerSetting.Forms.Address.frmAddressBook frmAddressBook = new SortManagerSetting.Forms.Address.frmAddressBook(this.m_FAXSenderInfoList, this.m_FAXTransferSortInfoList, this.m_MFPInfoList, this.m_MFPInfo, this.m_BOXInfo);
            // The modal dialog receives the current lists, MFP and box. On OK, the chosen sender
            // replaces m_FAXSenderInfo and its FAXID fills the read-only txtFaxNo.
            if (frmAddressBook.ShowDialog() == DialogResult.OK)
            {
                // 送信者情報設定
                this.m_FAXSenderInfo = frmAddressBook.GetSelectedFAXSenderInfo();

                // 送信者FAX番号をテキストに表示
                this.txtFaxNo.Text = this.m_FAXSenderInfo.FAXID;
            }

            // 送信FAXソート情報リスト取得
            this.m_FAXTransferSortInfoList = frmAddressBook.GetFAXTransferSortList();

            // 更新後の送信者情報リスト取得
            this.m_FAXSenderInfoList = frmAddressBook.GetFAXSenderInfoList();

            // Both lists are read back above whatever the dialog result was. The update flag
            // latches: once true it stays true until BoxDetailInit clears it.
            if(!IsUpdateAddess)
            IsUpdateAddess = frmAddressBook.IsUpdate();
        }

        /// <summary>
        /// 外部サーバー設定ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetupExServerName_Click(object sender, EventArgs e)
        {
            frmExternalServer SelectDlg;

            // The dialog gets the MFP. On OK only the selected server's name is copied into
            // txtServerName, which GetBoxInfo stores as ExAuthServer when the auth type is
            // external.
            SelectDlg = new frmExternalServer(m_MFPInfo);

            if (SelectDlg.ShowDialog() == DialogResult.OK)
            {
                ExAuthServerInfo ServerInfo = new ExAuthServerInfo();

                ServerInfo = SelectDlg.SelectServerInfo;

                this.txtServerName.Text = ServerInfo.name;
            }
        }

        /// <summary>
        /// 中間認証設定ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetupMidServer_Click(object sender, EventArgs e)
        {
            // Each click builds a fresh BoxConnector with its Error and FinGetMidAuthInfo handlers
            // already attached by InitializeParameter.
            BoxConnector conn = InitializeParameter(m_MFPInfo);

            this.ParentForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The parent form stays disabled with a wait cursor until boxConn_FinGetMidAuthInfo or
            // boxConn_Error restores it.
            this.ParentForm.Enabled = false;
            // Repaints the control so the wait state shows before the request is issued.
            this.Refresh();

            conn.GetMidAuthScreenInfo();
        }

        /// <summary>
        /// BOXタイプチェックボックスオンチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnBoxTypeCheckedChanged(object sender, EventArgs e)
        {
            // ラジオボタン取得
            RadioButton radioButton = (RadioButton)sender;

            // These radio buttons have AutoCheck off in the designer, so WinForms does not clear
            // siblings when one becomes checked, even from code. This block enforces a single box
            // type. Each cleared sibling raises this handler again with Checked false, which only
            // replays the dependent state.
            if (radioButton.Checked)
            {
                if (radioButton.Name == this.rbtnShare.Name)
                {
                    this.rbtnPersonal.Checked = false;
                    this.rbtnGroup.Checked = false;
                }
                else if (radioButton.Name == this.rbtnPersonal.Name)
                {
                    this.rbtnShare.Checked = false;
                    this.rbtnGroup.Checked = false;
                }
                else if (radioButton.Name == this.rbtnGroup.Name)
                {
                    this.rbtnShare.Checked = false;
                    this.rbtnPersonal.Checked = false;
                }
            }

            // 各コントロールのイベントメソッド発動
            this.DoRbtnBoxTypeCheckedEvent();
        }

        /// <summary>
        /// BOXファイル形式チェックボックスオンチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtBOXFileFormatCheckedChanged(object sender, EventArgs e)
        {
            // ラジオボタン取得
            RadioButton radioButton = (RadioButton)sender;

            // Same single-choice rule for the file-format pair, whose buttons also have AutoCheck
            // off; there is no dependent state to replay here.
            if (radioButton.Checked)
            {
                if (radioButton.Name == this.rbtnTiff.Name)
                {
                    this.rbtnPdf.Checked = false;
                }
                else if (radioButton.Name == this.rbtnPdf.Name)
                {
                    this.rbtnTiff.Checked = false;
                }
            }
        }

        /// <summary>
        /// BOXチェックボックスオンチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxCheckedChanged(object sender, EventArgs e)
        {
            // 各コントロールのイベントメソッド発動
            this.DoChkBoxCheckedEvent();
        }

        /// <summary>
        /// 認証方コンボボックス操作後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbUserAuthType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 更新（BOX追加）時
            if (!this.m_ReadOnly)
            {
                // 各コントロールのイベントメソッド発動
                this.DoCmbUserAuthTypeChangedEvent();
            }
        }

        /// <summary>
        /// 参照時、「送信者FAX番号...」ボタンとBOX番号使用有無処理
        /// </summary>
        /// <param name="boxNo"></param>
        private void ChangeFaxNoButtonAndBoxNoEnabled(int boxNo)
        {
            // For box 0 of a FaxTransferKeep area, the box number and fax controls are locked and
            // the format is shown. Box 0 of other kinds is editable and shows the format. Any
            // other number enables the fax controls, allows editing the number and hides the
            // format group.
            if (boxNo == 0)
            {
                if (m_EnmChkFldrType == EnumCheckFolderType.FaxTransferKeep)
                {// FAX転送保存
                    this.txtFaxNo.Enabled = false;
                    this.btnFaxNo.Enabled = false;

                    this.txtBoxNo.ReadOnly = true;
                    this.grpBOXFileFormat.Visible = true;
                }
                else
                {
                    this.txtFaxNo.Enabled = true;
                    this.btnFaxNo.Enabled = true;
                    this.txtBoxNo.ReadOnly = false;
                    this.grpBOXFileFormat.Visible = true;
                }
            }
            else
            {
                this.txtFaxNo.Enabled = true;
                this.btnFaxNo.Enabled = true;
                this.txtBoxNo.ReadOnly = false;
                this.grpBOXFileFormat.Visible = false;
            }
        }

        /// <summary>
        /// 「メモ」テキスト押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNote_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Drops the Enter key, so typing cannot insert line breaks into the multi-line note.
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// BOX種別：変更禁止箇所のマウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grpBoxTypeMouseHover(object sender, EventArgs e)
        {
            // The popup appears only for OfficeDocKeep, where BoxDetailInit has fixed these radio
            // buttons. It is placed at the current mouse position.
            if (m_EnmChkFldrType == EnumCheckFolderType.OfficeDocKeep)
            {
                Help.ShowPopup(this.grpBoxType, "ここでは変更できません", System.Windows.Forms.Control.MousePosition);
            }
        }

        /// <summary>
        /// BOX種別：変更禁止箇所のマウスオーバー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grpBOXFileFormatMouseHover(object sender, EventArgs e)
        {
            if (m_EnmChkFldrType == EnumCheckFolderType.OfficeDocKeep)
            {
                // Same hover popup for the file-format group, which is likewise fixed for
                // OfficeDocKeep.
                Help.ShowPopup(this.grpBOXFileFormat, "ここでは変更できません", System.Windows.Forms.Control.MousePosition);
            }
        }

        #endregion

        #region 各コントロールのメソッド仕切り

        /// <summary>
        /// BOXタイプラジオボタン操作時処理
        /// </summary>
        private void DoRbtnBoxTypeCheckedEvent()
        {
            // 更新（BOX追加）時
            if (!this.m_ReadOnly)
            {
                // 部門認証ボタン使用可能
                this.chkSectionAuth.Enabled = true;
                // In edit mode, section auth is first made user-changeable again. A group box then
                // forces it checked and turns AutoCheck off, so a group box always keeps section
                // auth on.
                this.chkSectionAuth.AutoCheck = true;
                this.chkSectionAuth.TabStop = true;

                // グループラジオボタンが選択された場合
                if (this.rbtnGroup.Checked)
                {
                    // 部門認証ボタンのチェックを入れ、使用不可設定
                    this.chkSectionAuth.Checked = true;
                    this.chkSectionAuth.AutoCheck = false;
                }
            }

            // OfficeDocKeep keeps the user-auth checkbox enabled whatever the box type and skips
            // the shared-box rule below.
            if (m_EnmChkFldrType == EnumCheckFolderType.OfficeDocKeep)
            {
                this.chkUserAuth.Enabled = true;
                return;
            }

            // A shared box cannot use user auth, so the checkbox is unchecked and disabled.
            // Through its CheckedChanged and EnabledChanged wiring, this also disables
            // grpUserAuth.
            if (this.rbtnShare.Checked)
            {
                // ユーザー認証ボタンのチェックを外し、使用不可設定
                this.chkUserAuth.Checked = false;
                this.chkUserAuth.Enabled = false;
            }
            else
            {
                this.chkUserAuth.Enabled = true;
            }
        }

        /// <summary>
        /// BOXチェックボックス操作時処理
        /// </summary>
        private void DoChkBoxCheckedEvent()
        {
            // ユーザー認証チェックボタンオンの場合
            if (this.chkUserAuth.Checked && this.chkUserAuth.Enabled)
            {
                // A group counts as on only when its checkbox is both checked and enabled, which
                // is why the designer also wires this handler to EnabledChanged.
                this.grpUserAuth.Enabled = true;

                // 認証方式コンボボックス操作後処理
                this.DoCmbUserAuthTypeChangedEvent();
            }
            else
            {
                this.grpUserAuth.Enabled = false;
                // Turning a group off clears any error highlights IsInputData left on its fields.
                this.txtUserName.BackColor = Color.Empty;
                this.txtUserPassword.BackColor = Color.Empty;
                this.txtServerName.BackColor = Color.Empty;
            }

            // 部門認証チェックボタンオンの場合
            if (this.chkSectionAuth.Checked && this.chkSectionAuth.Enabled)
            {
                this.grpSectionAuth.Enabled = true;
            }
            else
            {
                this.grpSectionAuth.Enabled = false;
                // Only the section password is cleared of highlighting, matching the only section
                // field IsInputData marks.
                this.txtSectionPassword.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// 認証方式コンボボックス操作後処理
        /// </summary>
        private void DoCmbUserAuthTypeChangedEvent()
        {
            // Does nothing unless user auth is checked and an item is selected; otherwise the
            // button states from the previous choice remain.
            if (this.chkUserAuth.Checked && this.cmbUserAuthType.SelectedValue != null)
            {
                // The server field and its setup button are usable only for USER_AUTH_EXTERNAL.
                // The mid-auth button below is usable only for USER_AUTH_MIDDLE.
                if (
                        (int)this.cmbUserAuthType.SelectedValue == ConstDefinitions.USER_AUTH_EXTERNAL
                        )
                {
                    this.btnSetupExServerName.Enabled = true;
                    this.txtServerName.Enabled = true;
                }
                else
                {
                    this.btnSetupExServerName.Enabled = false;
                    this.txtServerName.Enabled = false;
                }

                if ((int)this.cmbUserAuthType.SelectedValue == ConstDefinitions.USER_AUTH_MIDDLE)
                {
                    this.btnSetupMidServer.Enabled = true;
                }
                else
                {
                    this.btnSetupMidServer.Enabled = false;
                }
            }
        }

        #endregion

        #region 共通処理

        /// <summary>
        /// エラーログ出力
        /// </summary>
        private void OutputErrLog(string ErrStr)
        {
            // Writes at Error level through the shared singleton logger, with a fixed mid-auth tag
            // in front of the message.
            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, "[中間認証情報エラー] " + ErrStr);
        }

        /// <summary>
        /// 認証方式コンボボックス初期化
        /// </summary>
        private void SetCmbUserAuthType()
        {
            // Unbinding first lets InitComboBox rebuild the items each time the MFP changes.
            this.cmbUserAuthType.DataSource = null;

            // 使用不可リスト作成
            List<int> disUserAuthTypeList = new List<int>();
            if (m_MFPSpecInfo != null)
            {
                // Value 2 is withheld when the spec lacks foreign-server support and value 3 when
                // it lacks middle-server support.
                if (!m_MFPSpecInfo.CanForignServer)
                {
                    disUserAuthTypeList.Add(2);
                }
                if (!m_MFPSpecInfo.CanMiddleServer)
                {
                    disUserAuthTypeList.Add(3);
                }
            }
            else
            {
                // With no spec known, both values are withheld from the combo.
                disUserAuthTypeList.Add(2);
                disUserAuthTypeList.Add(3);
            }

            // 認証方式コンボボックスの初期化
            ControlUtil.InitComboBox(
                this.cmbUserAuthType
                , int.Parse(UserControlBoxDetail.USER_CNTROLS_STR_ID)
                , 1
                , 0
                , 3
                , disUserAuthTypeList
                );
        }

        /// <summary>
        /// 中間認証ライブラリ初期化処理
        /// </summary>
        /// <param name="mfpInfo">MFP情報</param>
        /// <returns>中間認証ライブラリオブジェクト</returns>
        protected BoxConnector InitializeParameter(MFPInfo mfpInfo)
        {
            // 中間認証ライブラリオブジェクトのインスタンス生成
            BoxConnector boxConn = new BoxConnector(mfpInfo);

            // Logファイルがある場所の指定
            InternalDataControl data = InternalDataControlSingleton.GetInstance();
            // Both logs use the configured ApLogFilePath resolved against the application's base
            // directory. Path.Combine returns the configured path unchanged if it is already
            // rooted.
            boxConn.LogFilePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, data.ApplicationSetting.SetupCommonSetting.ApLogFilePath);
            boxConn.ProtocolLogFilePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, data.ApplicationSetting.SetupCommonSetting.ApLogFilePath);

            // The integer OutputType setting is cast directly to the connector's enum.
            boxConn.LogOutputType = (EnumApLogOutputType)data.ApplicationSetting.SetupCommonSetting.OutputType;

            //中間認証設定
            boxConn.Error += new DRADEVIO.Box.BoxConnector.ErrorEventHandler(boxConn_Error);
            // These two handlers are the only places that re-enable the parent form after
            // btnSetupMidServer_Click.
            boxConn.FinGetMidAuthInfo += new FinGetMidAuthInfoEventHandler(boxConn_FinGetMidAuthInfo);

            return boxConn;
        }

        /// <summary>
        /// 中間認証設定終了
        /// </summary>
        /// <param name="obj"></param>
        void boxConn_FinGetMidAuthInfo(object obj)
        {

            // Invoke runs each UI update on the thread that owns the control, and each call
            // completes before the next line runs.
            this.Invoke(new EventDelegate(() => { this.ParentForm.Enabled = true; }));
            this.Invoke(new EventDelegate(() => { this.ParentForm.Cursor = System.Windows.Forms.Cursors.Default; }));

            // A null payload shows and logs message four and skips the native dialog; the form has
            // already been re-enabled above.
            if (obj == null)
            {
                APMessage Mes = msg.GetMessage(SCREEN_ID, ConstDefinitions.MSG_NUM_FOUR);
                MessageControl.OutPutMessage(Mes);
                OutputErrLog(Mes.Message);
                return;
            }
            MIDAUTH_INFO midAuth_info = new MIDAUTH_INFO();

            // The payload is cast to a byte array and passed, with its length, to the native
            // dialog, which fills midAuth_info.
            int dRet = KMAuth_ShowMidAuthDlg((byte[]) obj, (uint)((byte[])obj).Length, ref midAuth_info);

            // On 0, the file ID, user name and password go into the held BOXInfo, so a later
            // GetBoxInfo copies MidAuthFileID along with the text fields.
            if (dRet == 0)
            {
                this.m_BOXInfo.UserAuth.MidAuthFileID = midAuth_info.wFileID;
                this.m_BOXInfo.UserAuth.UserName = midAuth_info.sUserName;
                this.m_BOXInfo.UserAuth.Password = midAuth_info.sPassword;

                this.Invoke(new EventDelegate(() => { this.txtUserName.Text = this.m_BOXInfo.UserAuth.UserName; }));
                this.Invoke(new EventDelegate(() => { this.txtUserPassword.Text = this.m_BOXInfo.UserAuth.Password; }));
            }
            else
            {
                // A return of 1 ends without a message. Any other nonzero code shows message five
                // and logs that code.
                if (dRet != 1)
                {
                    APMessage Mes = msg.GetMessage(SCREEN_ID, ConstDefinitions.MSG_NUM_FIVE);
                    MessageControl.OutPutMessage(Mes);
                    OutputErrLog(Mes.Message + "/ DialogResult：" + dRet.ToString());
                }
            }
        }

        /// <summary>
        /// エラー発生時の処理
        /// </summary>
        /// <param name="errFileName"></param>
        /// <param name="emsg"></param>
        void boxConn_Error(string errFileName, string emsg)
        {
            // Undoes the wait state set by btnSetupMidServer_Click, then shows message five and
            // logs the reported file name and text.
            this.ParentForm.Enabled = true;
            this.ParentForm.Cursor = System.Windows.Forms.Cursors.Default;

            APMessage Mes = msg.GetMessage(SCREEN_ID, ConstDefinitions.MSG_NUM_FIVE);
            MessageControl.OutPutMessage(Mes);

            OutputErrLog(Mes.Message + "/ errFileName:" + errFileName + "/ emsg:" + emsg);

        }

        #endregion

        #region メンバメソッド

        /// <summary>
        /// 入力された「BOX番号」が使用済みかチェックする
        /// </summary>
        /// <returns>
        /// true=使用可能BOX番号
        /// false=使用済みBOX番号
        /// </returns>
        public bool IsBoxUsed()
        {
            // A number equal to the loaded box's own number skips the scan, so an existing box
            // keeps its number. Otherwise, any BOX in BOXList with the same number fails: txtBoxNo
            // is highlighted and focused, and message two is shown. The text must parse as an int,
            // and m_MFPInfo must be set.
            if (m_BOXInfo.BOXNo != int.Parse(this.txtBoxNo.Text.Trim()))
            {
                // 入力されたBOX番号のBOXが使用されているかチェックする
                foreach (BOXInfo box in this.m_MFPInfo.BOXList)
                {
                    // Reset on each pass, so the field stays plain unless a match is found.
                    this.txtBoxNo.BackColor = Color.Empty;
                    if (box.BOXNo == int.Parse(this.txtBoxNo.Text.Trim()))
                    {
                        this.txtBoxNo.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        this.txtBoxNo.Focus();
                        MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, ConstDefinitions.MSG_NUM_TWO));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 入力項目がすべて入力されている事
        /// </summary>
        public bool IsInputData()
        {
            bool isError = false;

            // 背景色リセット
            this.txtBoxNo.BackColor = Color.Empty;
            this.txtUserName.BackColor = Color.Empty;
            this.txtUserPassword.BackColor = Color.Empty;
            this.txtServerName.BackColor = Color.Empty;
            this.txtSectionPassword.BackColor = Color.Empty;
            this.txtFaxNo.BackColor = Color.Empty;

            // Checks run in a fixed order and stop at the first failure, highlighting and focusing
            // that field: box number, fax number, user name, user password, server name, section
            // password. A single message covers all of them.
            if (this.txtBoxNo.Text.Trim() == "")
            {
                isError = true;
                this.txtBoxNo.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtBoxNo.Focus();
            }

            // A sender is required only for FaxTransferKeep boxes with a nonzero number, matching
            // ChangeFaxNoButtonAndBoxNoEnabled, which disables the fax controls for box 0.
            if (!isError && m_EnmChkFldrType == EnumCheckFolderType.FaxTransferKeep
                         && txtBoxNo.IntValue != 0 && txtFaxNo.Text.Trim() == "")
            {
                isError = true;
                this.txtFaxNo.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtFaxNo.Focus();
            }

            // ユーザー認証チェックボタンオンの場合
            if (!isError && this.chkUserAuth.Checked)
            {
                // User name, then password, then (only for USER_AUTH_EXTERNAL) server name; the
                // first empty one is reported.
                if (this.txtUserName.Text.Trim() == "")
                {
                    isError = true;
                    this.txtUserName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtUserName.Focus();
                }
                else if (this.txtUserPassword.Text.Trim() == "")
                {
                    isError = true;
                    this.txtUserPassword.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtUserPassword.Focus();
                }
                else if ((int)this.cmbUserAuthType.SelectedValue == ConstDefinitions.USER_AUTH_EXTERNAL
                        && this.txtServerName.Text.Trim() == "")
                {
                    isError = true;
                    this.txtServerName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtServerName.Focus();
                }
            }

            // 部門認証チェックボタンオンの場合
            if (!isError && this.chkSectionAuth.Checked)
            {
                // Only the section password is required; the section name may be empty.
                if (this.txtSectionPassword.Text.Trim() == "")
                {
                    isError = true;
                    this.txtSectionPassword.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtSectionPassword.Focus();
                }
            }

            if (isError)
            {
                // Message one is shown once for whichever field failed first.
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, ConstDefinitions.MSG_NUM_ONE));
                return false;
            }

            return true;
        }



        /// <summary>
        /// BOX情報を設定する
        /// </summary>
        public void SetBOXInfo(BOXInfo boxInfo)
        {
            // Stores the reference without copying. BoxDetailInit and RefreshBoxInfoData read it
            // later, and the mid-auth handler writes into it.
            this.m_BOXInfo = boxInfo;
        }

        /// <summary>
        /// MFP情報を設定する
        /// </summary>
        public void SetMFPInfo(MFPInfo mfpInfo)
        {
            // MFP情報設定
            this.m_MFPInfo = mfpInfo;

            if (m_MFPInfo != null)
            {
                // MFP機能情報設定
                MFPSpecDataAccess mfpSpecDataAccess = InternalDataControlSingleton.GetInstance().MFPSpecDataAccess;
                // Spec lookup by the MFP's key. A null result leaves the range label unchanged and
                // disables the extra auth types.
                m_MFPSpecInfo = mfpSpecDataAccess.GetMFPSpecInfo(this.m_MFPInfo.MFPSpecKey);

                // BOX番号の有効範囲表示
                if (this.m_MFPSpecInfo != null)
                {
                    // The STR112_LBL_2 template receives BOXNoMin and BOXNoMax as its first and
                    // second arguments.
                    this.lblBoxNoRange.Text = string.Format(rm.GetString("STR112_LBL_2"),
                                                                this.m_MFPSpecInfo.BOXNoMin,
                                                                this.m_MFPSpecInfo.BOXNoMax);
                }
            }
            else
            {
                m_MFPSpecInfo = null;
            }

            // 認証方式初期化
            this.SetCmbUserAuthType();
        }

        /// <summary>
        /// BOX種別を設定する
        /// </summary>
        /// <param name="enumCheckFolderType"></param>
        public void SetEnumCheckFolderType(EnumCheckFolderType enumCheckFolderType)
        {
            // Read by BoxDetailInit, RefreshBoxInfoData, the validation and GetBoxInfo, so it
            // should be set before BoxDetailInit.
            this.m_EnmChkFldrType = enumCheckFolderType;
        }

        /// <summary>
        /// 設定された値に従い、参照/更新画面へ変更する
        /// </summary>
        /// <param name="readOnly">
        /// true=参照画面
        /// false=更新画面
        /// </param>
        public void SetReadOnly(bool readOnly)
        {
            // Takes effect only at the next BoxDetailInit and RefreshBoxInfoData; the current
            // control states are not changed here.
            this.m_ReadOnly = readOnly;
        }

        /// <summary>
        /// 送信FAXソート情報リストを設定する
        /// </summary>
        /// <param name="faxTransferSortInfoList"></param>
        public void SetFAXTransferSortInfoList(List<FAXTransferSortInfo> faxTransferSortInfoList)
        {
            // Held as given and passed to the address-book dialog, which may replace it.
            this.m_FAXTransferSortInfoList = faxTransferSortInfoList;
        }

        /// <summary>
        /// MFP情報リストを設定する
        /// </summary>
        /// <param name="mfpInfoList"></param>
        public void SetMFPInfoList(List<MFPInfo> mfpInfoList)
        {
            // Held as given; used only as an argument to the address-book dialog.
            this.m_MFPInfoList = mfpInfoList;
        }

        /// <summary>
        /// 送信者FAX番号情報リストを設定する
        /// </summary>
        /// <param name="faxSenderInfoList"></param>
        public void SetFAXSenderInfoList(List<FAXSenderInfo> faxSenderInfoList)
        {
            // Held as given. RefreshBoxInfoData searches it for the box's sender, and
            // btnFaxNo_Click replaces it with the dialog's list.
            this.m_FAXSenderInfoList = faxSenderInfoList;
        }

        /// <summary>
        /// BOX情報を返す
        /// </summary>
        /// <returns></returns>
        public BOXInfo GetBoxInfo()
        {
            // The deep copy keeps the overlay below from altering the held BOXInfo. Fields not
            // overwritten here keep their stored values.
            BOXInfo boxInfo = (BOXInfo)InternalDataControlSingleton.GetInstance().DeepCopy(this.m_BOXInfo);

            // int.Parse throws on empty or non-numeric text, so IsInputData should be run first.
            boxInfo.BOXNo = int.Parse(this.txtBoxNo.Text);
            boxInfo.BOXPassword = this.txtBoxPass.Text;
            boxInfo.Memo = this.txtNote.Text;

            if (this.cmbUserAuthType.SelectedValue != null)
            {
                boxInfo.UserAuth.AuthType = (int)(this.cmbUserAuthType.SelectedValue);
            }
            boxInfo.UserAuth.UserName = this.txtUserName.Text;
            boxInfo.UserAuth.Password = this.txtUserPassword.Text;

            // ExAuthServer is overwritten only for external auth; for other types the stored
            // server name is kept.
            if (this.cmbUserAuthType.SelectedValue != null &&
                (int)this.cmbUserAuthType.SelectedValue == ConstDefinitions.USER_AUTH_EXTERNAL)
            {
                boxInfo.UserAuth.ExAuthServer = this.txtServerName.Text;
            }

            boxInfo.SectionAuth.SectionName = this.txtSectionName.Text;
            boxInfo.SectionAuth.Password = this.txtSectionPassword.Text;
            // Neither personal nor group checked falls back to shared.
            if (this.rbtnPersonal.Checked)
            {
                boxInfo.BOXType = ConstDefinitions.BOX_TYPE_PERSONAL;
            }
            else if (this.rbtnGroup.Checked)
            {
                boxInfo.BOXType = ConstDefinitions.BOX_TYPE_GROUP;
            }
            else
            {
                boxInfo.BOXType = ConstDefinitions.BOX_TYPE_SHARE;
            }
            if (this.chkUserAuth.Checked)
            {
                boxInfo.IsUserAuth = ConstDefinitions.USER_AUTH_USE;
            }
            else
            {
                boxInfo.IsUserAuth = ConstDefinitions.USER_AUTH_NONUSE;
            }
            if (this.chkSectionAuth.Checked)
            {
                boxInfo.IsSectionAuth = ConstDefinitions.SECTION_AUTH_USE;
            }
            else
            {
                boxInfo.IsSectionAuth = ConstDefinitions.SECTION_AUTH_NONUSE;
            }
            // Each known kind gets its BOXUsed value. The file format is read only where the panel
            // shows it.
            if (m_EnmChkFldrType == EnumCheckFolderType.FaxTransferKeep)
            {//FAX転送保存
                boxInfo.BOXUsed = ConstDefinitions.BOX_USED_FAX;

                if (m_FAXSenderInfo != null)
                {
                    boxInfo.FAXSenderID = this.m_FAXSenderInfo.FAXSenderID;
                }

                GetBOXFileFormat(boxInfo);
            }
            else if (m_EnmChkFldrType == EnumCheckFolderType.OfficeDocKeep)
            {//ドキュメント保存
                boxInfo.BOXUsed = ConstDefinitions.BOX_USED_OFFICE;
                GetBOXFileFormat(boxInfo);
            }
            else if (m_EnmChkFldrType == EnumCheckFolderType.FolderBox)
            {
                boxInfo.BOXUsed = ConstDefinitions.BOX_USED_USER;
                // A FolderBox reads the format only for box 0; other folder boxes keep the stored
                // BOXFileFormat.
                if (boxInfo.BOXNo == 0)
                {
                    GetBOXFileFormat(boxInfo);
                }
            }
            else
            {
                // Kinds outside the three known ones get BOXFileFormat -1.
                boxInfo.BOXFileFormat = -1;
            }

            return boxInfo;
        }

        /// <summary>
        /// BOXファイル形式情報を設定する
        /// </summary>
        private void GetBOXFileFormat(BOXInfo boxInfo)
        {
            // PDF
            if (this.rbtnPdf.Checked)
            {
                // With neither button checked, for example after a stored format of 5, the copy
                // keeps its stored value.
                boxInfo.BOXFileFormat = ConstDefinitions.BOX_FILE_FORMAT_PDF;
            }
            // TIFF
            if (this.rbtnTiff.Checked)
            {
                boxInfo.BOXFileFormat = ConstDefinitions.BOX_FILE_FORMAT_TIFF;
            }
        }

        /// <summary>
        /// 更新後の送信FAXソート情報リストを返す
        /// </summary>
        /// <returns></returns>
        public List<FAXTransferSortInfo> GetFAXTransferSortInfoList()
        {
            // The list the address-book dialog last returned, or the one given to
            // SetFAXTransferSortInfoList if the dialog never opened.
            return this.m_FAXTransferSortInfoList;
        }

        /// <summary>
        /// 更新後の送信者FAX番号情報リストを返す
        /// </summary>
        /// <returns></returns>
        public List<FAXSenderInfo> GetFAXSenderInfoList()
        {
            // Likewise the dialog's latest sender list, or the one passed to SetFAXSenderInfoList.
            return this.m_FAXSenderInfoList;
        }

	    /// <summary>
	    /// アドレス帳の変更有無を返す
	    /// </summary>
	    /// <returns></returns>
	    public bool IsUpdate()
	    {
		    // True once any address-book visit since the last BoxDetailInit reported a change.
		    return this.IsUpdateAddess;
	    }

        #endregion

        private void txtBoxNo_TextChanged(object sender, EventArgs e)
        {
            // Shows the file-format group only when the trimmed text parses to 0; empty text hides
            // it. This runs on every change, including assignments from RefreshBoxInfoData.
            if ((txtBoxNo.Text != "") && (int.Parse(this.txtBoxNo.Text.Trim()) == 0))
            {
                this.grpBOXFileFormat.Visible = true;
            }
            else
            {
                this.grpBOXFileFormat.Visible = false;
            }
        }
    }
}
