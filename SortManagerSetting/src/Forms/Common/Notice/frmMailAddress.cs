/*
 * Shows a dialog for entering a notification mail address and whether the sort file is attached,
 * either blank for a new entry or filled from an existing entry for editing. The Register button
 * runs IsRgstMailAddress, and only when it passes does the dialog close with OK. Validation checks
 * the text is not empty, then its characters and mail format, then that it does not duplicate
 * another entry in the list passed in. After OK the caller reads the result through
 * GetNoticeMailInfo, GetMail or IsAttachment, which read the controls directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DRADEVIO.SortDataModels.Notice;

namespace SortManagerSetting.Forms.Common.Notice
{
    public partial class frmMailAddress : Form
    {
        /// <summary>
        /// リソースファイルマネージャ
        /// </summary>
        static System.Resources.ResourceManager rm
           = Control.InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// メッセージデータアクセスクラス
        /// </summary>
        static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg
            = Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Entries already registered, held as passed in by the caller and used only for the
        /// duplicate check.
        /// </summary>
        private List<NoticeMailInfo> m_MailInfoList;                                // メールアドレスリスト
        private string m_MailAddress;                                               // Outputプロパティ:メールアドレス
        /// <summary>
        /// The entry being edited, or a new empty entry; its address lets the duplicate check
        /// ignore the entry's own unchanged address.
        /// </summary>
        private NoticeMailInfo m_MailInfo;                                        // 一覧から選択されたメールアドレス

        public frmMailAddress(List<NoticeMailInfo> MailList)
        {
            InitializeComponent();
            //メッセージBOX用のアイコンを設定
            this.Icon = global::SortManagerSetting.Properties.Resources.start;
            m_MailInfoList = MailList;
            m_MailAddress = "";
            m_MailInfo = new NoticeMailInfo();
            txtMailAddress.Text = "";
            chkIsAttachment.Checked = false;
        }

        public frmMailAddress(List<NoticeMailInfo> MailInfoList, NoticeMailInfo mailInfo)
        {
            InitializeComponent();
            m_MailInfoList = MailInfoList;
            m_MailInfo = mailInfo;
            // mailInfo must not be null, since its fields are read here directly.
            txtMailAddress.Text = m_MailInfo.MailAddress;
            chkIsAttachment.Checked = m_MailInfo.IsAttachment;
        }

        private void frmMailAddress_Load(object sender, EventArgs e)
        {
            // Replaces the texts set in InitializeComponent with resource strings.
            this.Text = rm.GetString("STR41_FRM_1");
            lblMailAddress.Text = rm.GetString("STR41_LBL_1");
            btnRgst.Text = rm.GetString("STR41_BTN_1");
            btnCancel.Text = rm.GetString("STR41_BTN_2");
            chkIsAttachment.Text = rm.GetString("STR41_CHK_1");
        }

        private void btnRgst_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open, with the message shown and the text box
            // highlighted and focused.
            if (this.IsRgstMailAddress())
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        ///メールアドレスを登録できるかしないか
        /// </summary>
        /// <returns>True：登録可能,False：登録不能</returns>
        private bool IsRgstMailAddress()
        {
            bool ret = true;
            // Clears any highlight left by an earlier failed attempt, so only the current failure
            // is coloured.
            txtMailAddress.BackColor = Color.Empty;

            try
            {
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                enc.GetByteCount(txtMailAddress.Text);

                // The checks run in order and only the first that fails reports, so an empty field
                // never reaches the format or duplicate checks.
                if (txtMailAddress.Text.Length <= 0)
                {
                    // メール設定が未入力の場合
                    Control.MessageControl.OutPutMessage(msg.GetMessage("41", 1));
                    txtMailAddress.BackColor = Definition.ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtMailAddress.Focus();
                    ret = false;
                }
                // 半角全角チェック
                else if (Utility.StringUtil.HaveEMChar(txtMailAddress.Text) || !Utility.StringUtil.IsMailFormat(txtMailAddress.Text))
                {
                    // メール設定に全角文字が含まれる、または形式が不正な場合
                    Control.MessageControl.OutPutMessage(msg.GetMessage("41", 3));
                    txtMailAddress.BackColor = Definition.ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtMailAddress.Focus();
                    ret = false;
                }
                // メールアドレスの登録状態チェック
                else if (!this.IsMailAddressUsed())
                {
                    // 設定済みのメールアドレスを新規に登録しようとした場合
                    Control.MessageControl.OutPutMessage(msg.GetMessage("41", 2));
                    txtMailAddress.BackColor = Definition.ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    this.txtMailAddress.Focus();
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the encoding lookup above, is logged with its
                // stack trace and blocks registration without a message to the user.
                ret = false;
                Control.InternalDataControlSingleton.GetInstance().Output(
                    Definition.EnumSortApLogOutputType.Error,
                        ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 入力されたメールアドレスが未登録かどうか
        /// </summary>
        /// <returns>True：未登録,False：登録済み</returns>
        private bool IsMailAddressUsed()
        {
            bool ret = true;

            // Skips the scan when an edited entry keeps its address: editing "a@x" unchanged
            // returns true, while changing it to "b@x" already in the list returns false.
            if (m_MailInfo.MailAddress != txtMailAddress.Text.ToString())
            {
                foreach (NoticeMailInfo mail in m_MailInfoList)
                {
                    // Ordinal string equality, so addresses differing only in letter case are
                    // treated as different.
                    if (mail.MailAddress == GetMail())
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string GetMail()
        {
            return txtMailAddress.Text;
        }

        /// <summary>
        /// 添付設定
        /// </summary>
        public bool IsAttachment()
        {
            return chkIsAttachment.Checked;
        }

        /// <summary>
        /// 通知メール情報の取得
        /// </summary>
        /// <returns></returns>
        public NoticeMailInfo GetNoticeMailInfo()
        {
            // Builds a new object from the current control values on each call, rather than
            // returning or changing m_MailInfo.
            return new NoticeMailInfo
            {
                MailAddress = GetMail(),
                IsAttachment = IsAttachment(),
            };
        }
    }
}
