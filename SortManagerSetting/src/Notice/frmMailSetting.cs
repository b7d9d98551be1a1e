/*
 * Edits one notification mail address and accepts it only if it passes validation against the list
 * of addresses already registered. Each constructor stores the caller's list and the address being
 * edited, which is empty when adding. Load then applies localized texts and may make the form
 * read-only. The register button runs CheckFrmMailSetting, which tries its checks in a fixed order
 * and ends with CheckMailAddress for the duplicate test. Only on success does it set
 * DialogResult.OK and close. The entered text is read back through GetMail.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using SortManagerSetting.Control;
using SortManagerSetting.Common;
using DRADEVIO.SortDataControls.DataAccess;

namespace SortManagerSetting.Notice
{
    /// <summary>
    /// メール通知設定画面
    /// </summary>
    public partial class frmMailSetting : Form
    {
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// MessageDataAccess
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;



        /// <summary>
        /// メールアドレスリスト
        /// </summary>
        private List<string> m_MailList;

        /// <summary>
        /// 選択された項目メールアドレス
        /// </summary>
        private string m_MailAddress;

        /// <summary>
        /// メール設定クラスの初期化
        /// </summary>
        public frmMailSetting(List<string> MailList)
        {
            InitializeComponent();

            // The list is kept by reference and only read, in CheckMailAddress, to detect
            // duplicates.
            m_MailList = MailList;

            // With an empty original address the duplicate search in CheckMailAddress is never
            // skipped, because by then the entered text is known to be non-empty.
            m_MailAddress = "";

            this.txtMailAddress.Text = "";


        }

        /// <summary>
        /// メール設定クラスの初期化
        /// </summary>
        public frmMailSetting(List<string> MailList, string mail)
        {
            InitializeComponent();

            m_MailList = MailList;

            // Remembering the address being edited lets CheckMailAddress accept it unchanged, even
            // though that address is itself in the list.
            m_MailAddress = mail;

            this.txtMailAddress.Text = m_MailAddress;
        }

        /// <summary>
        /// メール通知設定画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMailSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Resource strings replace the designer's texts. Any exception here is only logged
                // and the form still opens.
                this.Text = rm.GetString("STR11_FRM_1");
                this.lblMailAddress.Text = rm.GetString("STR11_LBL_1");
                this.btnOK.Text = rm.GetString("STR11_BTN_1");
                this.btnCancel.Text = rm.GetString("STR11_BTN_2");

                //ApSetup状態によって閲覧モードにする
                if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)EnumSortManagerAPState.ApSetup)
                {
                    // In the ApSetup state the form is view-only: an address can be typed but not
                    // registered.
                    this.btnOK.Enabled = false; //登録ボタン
                }
            }
            catch (Exception ex)
            {
                //ログを出力する
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }
        }

        /// <summary>
        /// 「登録」ボタンを押したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // When validation fails the form stays open with the field highlighted, so the user
            // can correct it.
            if (CheckFrmMailSetting())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 「キャンセル」ボタンを押したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 入力エラーチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckFrmMailSetting()
        {
            bool isFlag = true;

            // Clearing the color first removes a red highlight left by an earlier failed attempt.
            this.txtMailAddress.BackColor = Color.Empty;

            try
            {
                //文字数取得
                int _intg = Encoding.GetEncoding("Shift_JIS").GetByteCount(this.txtMailAddress.Text);
                // Checks run in order and only the first failure shows its message. The Shift_JIS
                // byte count above equals the character count only when every character takes one
                // byte, so the second branch rejects full-width input: "a@b" gives 3 characters
                // and 3 bytes and passes, while "あ@b" gives 3 characters but 4 bytes and fails.
                if (this.txtMailAddress.Text.Length <= 0)
                {
                    MessageControl.OutPutMessage(msg.GetMessage(EnumId.MSG11_001, (int)EnumMsgId.MSG11_001_01, EnumMsgTypeID.ERR.ToString()));

                    this.txtMailAddress.BackColor = Color.Red;
                    this.txtMailAddress.Focus();
                    isFlag = false;
                }
                else if (txtMailAddress.Text.Length != _intg)
                {
                    MessageControl.OutPutMessage(msg.GetMessage(EnumId.MSG11_001, (int)EnumMsgId.MSG11_001_02, EnumMsgTypeID.ERR.ToString()));

                    this.txtMailAddress.BackColor = Color.Red;
                    this.txtMailAddress.Focus();
                    isFlag = false;
                }
                //入力した文字列に@が含まれていないばあい
                else if (!this.txtMailAddress.Text.Contains("@"))
                {
                    // Only the presence of an "@" anywhere is tested, so a lone "@" passes this
                    // step.
                    MessageControl.OutPutMessage(msg.GetMessage(EnumId.MSG11_001, (int)EnumMsgId.MSG11_001_03, EnumMsgTypeID.ERR.ToString()));

                    this.txtMailAddress.BackColor = Color.Red;
                    this.txtMailAddress.Focus();
                    isFlag = false;
                }
                else if (CheckMailAddress() == false)
                {
                    // Reached only for non-empty, single-byte text containing "@". It fails when
                    // the address is already in the list.
                    MessageControl.OutPutMessage(msg.GetMessage(EnumId.MSG11_001, (int)EnumMsgId.MSG11_001_04, EnumMsgTypeID.ERR.ToString()));

                    this.txtMailAddress.BackColor = Color.Red;
                    this.txtMailAddress.Focus();
                    isFlag = false;
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from a null list in CheckMailAddress, counts as a
                // failed check, so the form does not close.
                isFlag = false;

                //ログを出力する
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

            return isFlag;
        }

        /// <summary>
        /// メールアドレスチェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckMailAddress()
        {
            bool _isFlag = true;

            // Skipping the search when the text equals the original address lets an unchanged edit
            // pass. The comparison is exact and case-sensitive, so "A@x" and "a@x" count as
            // different.
            if (this.m_MailAddress != this.txtMailAddress.Text.ToString())
            {
                // The loop stops at the first match, and an empty list always passes.
                foreach (string _sRec in m_MailList)
                {
                    if (_sRec == GetMail())
                    {
                        _isFlag = false;
                        break;
                    }
                }
            }

            return _isFlag;
        }

        /// <summary>
        /// メールアドレスを取得
        /// </summary>
        /// <returns></returns>
        public string GetMail()
        {
            // Returns the raw text with no trimming, so the value is exactly what the checks saw.
            return this.txtMailAddress.Text;
        }
    }
}
