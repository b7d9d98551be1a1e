/*
 * A dialog for entering or editing one fax sender entry. Either constructor stores the entry and
 * the list of existing entries, then Initialize copies the entry's values into the text boxes.
 * Register runs CheckError against that list and sets DialogResult to OK only when every check
 * passes. FormClosing then writes the text box values back into the held entry, so the caller
 * reads GetInfo after the dialog returns OK. Cancel or any other close leaves the entry as it was.
 */
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.FaxSender;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Address
{
    /// <summary>
    /// 宛先登録画面
    /// </summary>
    public partial class frmAddress : Form
    {
        #region フィールド変数
        /// <summary>
        /// Static, so every instance shares the resource and message sources, fetched from the
        /// singleton when the class is first used.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// The entry being edited. FAXSenderID identifies it, separately from the FAXID the user
        /// types.
        /// </summary>
        private FAXSenderInfo m_FAXSenderInfo;
        /// <summary>
        /// Existing entries, read only by the duplicate FAX ID check in CheckError.
        /// </summary>
        private List<FAXSenderInfo> m_FAXSenderInfoList;
        #endregion

        #region コンストラクタ
        public frmAddress(List<FAXSenderInfo> list)
        {
            InitializeComponent();
            m_FAXSenderInfoList = list;
            m_FAXSenderInfo = new FAXSenderInfo();
            // A new entry gets an ID made of "FAX_" and the local time as 14 digits, down to the
            // second.
            m_FAXSenderInfo.FAXSenderID = "FAX_" + DateTime.Now.ToString("yyyyMMddHHmmss");

            Initialize();
        }

        public frmAddress(FAXSenderInfo info, List<FAXSenderInfo> list)
        {
            InitializeComponent();
            m_FAXSenderInfoList = list;
            // The caller's object is kept and updated in place when OK closes the form. A null
            // info leaves the boxes empty, and FormClosing then creates a new entry.
            m_FAXSenderInfo = info;

            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.Icon = Resources.start;
            InitStrings();
            // Guards the null case of the edit constructor.
            if (m_FAXSenderInfo != null)
            {
                txtFaxID.Text = m_FAXSenderInfo.FAXID;
                txtCompanyName.Text = m_FAXSenderInfo.CompanyName;
                txtSectionName.Text = m_FAXSenderInfo.SectionName;
                txtEmployeeName.Text = m_FAXSenderInfo.EmployeeName;
            }
        }

        /// <summary>
        /// 文言初期化
        /// </summary>
        private void InitStrings()
        {
            this.Text = rm.GetString("STR19_FRM_1");
            grbAddress.Text = rm.GetString("STR19_GRB_1");
            lblFaxID.Text = rm.GetString("STR19_LBL_1");
            lblCompanyName.Text = rm.GetString("STR19_LBL_2");
            lblSectionName.Text = rm.GetString("STR19_LBL_3");
            lblEmployeeName.Text = rm.GetString("STR19_LBL_4");
            btnRegister.Text = rm.GetString("STR19_BTN_1");
            btnCancel.Text = rm.GetString("STR19_BTN_2");
        }

        /// <summary>
        /// 情報取得
        /// </summary>
        /// <returns></returns>
        public FAXSenderInfo GetInfo()
        {
            return m_FAXSenderInfo;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Formロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAddress_Load(object sender, EventArgs e)
        {
            txtFaxID.TextAlign = HorizontalAlignment.Left;
        }

        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // 入力エラーをチェック
            if (CheckError())
            {
                // The form stays open, and the failing box keeps focus and the error colour.
                return;
            }

            // Close raises FormClosing, which saves the values because DialogResult is now OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckError()
        {
            // 背景色をリセット
            txtFaxID.BackColor = Color.Empty;
            // All boxes are reset first, so only the field failing now stays highlighted. Checks
            // stop at the first failure, in this order: FAX ID, duplicate, company, section,
            // employee.
            txtCompanyName.BackColor = Color.Empty;
            txtSectionName.BackColor = Color.Empty;
            txtEmployeeName.BackColor = Color.Empty;

            // FaxID
            if (string.IsNullOrEmpty(txtFaxID.Text.Trim()))
            {
                MessageControl.OutPutMessage(msg.GetMessage("19", 1));
                txtFaxID.Focus();
                txtFaxID.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }
            // The empty check trims, but this comparison uses the raw text and exact Equals, so "
            // 123" does not match an existing "123".
            foreach (var info in m_FAXSenderInfoList)
            {
                if (txtFaxID.Text.Equals(info.FAXID))
                {
                    // A match with the same FAXSenderID is the entry being edited. The break ends
                    // the whole scan, so later entries are not compared.
                    if (m_FAXSenderInfo != null && m_FAXSenderInfo.FAXSenderID == info.FAXSenderID)
                    {
                        // 変更画面で重複チェックに引っかからないように
                        break;
                    }
                    MessageControl.OutPutMessage(msg.GetMessage("19", 2));
                    txtFaxID.Focus();
                    txtFaxID.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }
            }

            // 入力禁止文字チェック
            // FaxIDはUserControlでチェック
            char[] pattern = { '`', '~', '!', '@', '#', '$','^', '&', '*', '=','+', '[', ']','{', '}', '\\', '|', ';', ':', '\'', '"', '<', '>', '/', '?', ',', '.', ' '};

            // Empty names are allowed. Any listed character fails the check, and space is in the
            // list: "Acme Corp" is rejected, and so is "A.B".
            if (!string.IsNullOrEmpty(txtCompanyName.Text) && txtCompanyName.Text.IndexOfAny(pattern) >= 0)
            {
                // Company Name
                MessageControl.OutPutMessage(msg.GetMessage("19", 3));
                txtCompanyName.Focus();
                txtCompanyName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            if (!string.IsNullOrEmpty(txtSectionName.Text) && txtSectionName.Text.IndexOfAny(pattern) >= 0)
            {
                // SectionName
                MessageControl.OutPutMessage(msg.GetMessage("19", 4));
                txtSectionName.Focus();
                txtSectionName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            if (!string.IsNullOrEmpty(txtEmployeeName.Text) && txtEmployeeName.Text.IndexOfAny(pattern) >= 0)
            {
                // Employee Name
                MessageControl.OutPutMessage(msg.GetMessage("19", 5));
                txtEmployeeName.Focus();
                txtEmployeeName.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }

            return false;
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // FormClosing sees Cancel and leaves the entry unchanged.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Form画面クローズ前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAddress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a successful Register reaches this branch, because CheckError runs before
            // DialogResult is set to OK.
            if (DialogResult == DialogResult.OK)
            {
                if (m_FAXSenderInfo == null)
                {
                    // Reached when the edit constructor was given null, so an entry is built the
                    // same way as in the new-entry constructor.
                    m_FAXSenderInfo = new FAXSenderInfo();
                    m_FAXSenderInfo.FAXSenderID = "FAX_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                }
                // Values are stored exactly as typed, untrimmed.
                m_FAXSenderInfo.FAXID = txtFaxID.Text;
                m_FAXSenderInfo.CompanyName = txtCompanyName.Text;
                m_FAXSenderInfo.SectionName = txtSectionName.Text;
                m_FAXSenderInfo.EmployeeName = txtEmployeeName.Text;
            }
        }
        #endregion
    }
}
