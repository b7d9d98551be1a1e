/*
 * A modal dialog that edits one entry of a list of PCs, given either as a host name or as a dotted
 * four-part address typed into four boxes. The constructors fill the fields, either blank or from
 * an existing entry. Load then localizes the texts and enables the field group that matches the
 * checked radio button. While the user types, the KeyPress handlers limit each address box to
 * digits no higher than 255 and move focus between the boxes. On OK, CheckHost or CheckIP
 * validates the input, including a duplicate check against the list, before the dialog closes with
 * DialogResult.OK. The caller then reads the result through GetHostName or the public text boxes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;
using SortManagerSetting.Control;
using SortManagerSetting.Common;
using DRADEVIO.SortDataControls.DataAccess;

namespace SortManagerSetting.Notice
{
    public partial class frmPCSetting : Form
    {
        /// <summary>
        /// Shared by every instance and read once when the type is first used; it supplies the
        /// localized captions applied in Load.
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// The caller's list of existing entries, held by reference and only read here, for the
        /// duplicate checks in CheckHostName and CheckIPAddress.
        /// </summary>
        private List<string> m_PopupList;
        /// <summary>
        /// The entry being edited, or an empty string for a new one; an unchanged entry is exempt
        /// from the duplicate checks.
        /// </summary>
        private string m_Host;
        /// <summary>
        /// Supplies the error texts, looked up by screen "10" and a message number, that the Check
        /// methods show.
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// Opens the dialog for a new entry, starting in host-name mode with every field empty.
        /// </summary>
        public frmPCSetting(List<string> PCList)
        {
            InitializeComponent();
            m_PopupList = PCList;
            m_Host = "";
            // Checking the host-name button fires rdbHostName_CheckedChanged, because the designer
            // leaves it unchecked.
            rdbHostName.Checked = true;
            txtHostName.Text = "";
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtAddress3.Text = "";
            txtAddress4.Text = "";
        }

        /// <summary>
        /// Opens the dialog to edit an existing entry, choosing the mode from the entry's form.
        /// </summary>
        public frmPCSetting(List<string> PCList,string host)
        {
            InitializeComponent();
            m_PopupList = PCList;
            m_Host = host;
            if (host.Contains("."))
            {
                //IPアドレス系
                string[] sa = host.Split('.');
                // Checking the address button unchecks the host-name button in the same container,
                // so the group ends up in address mode.
                rdbIPAddress.Checked = true;
                txtAddress1.Focus();
                txtHostName.Text = "";
                txtAddress1.Text = sa[0];
                txtAddress2.Text = sa[1];
                txtAddress3.Text = sa[2];
                txtAddress4.Text = sa[3];
            }
            else
            {
                //ホスト系
                rdbHostName.Checked = true;
                txtHostName.Focus();
                txtHostName.Text = m_Host;
                txtAddress1.Text = "";
                txtAddress2.Text = "";
                txtAddress3.Text = "";
                txtAddress4.Text = "";
            }
        }

        /// <summary>
        /// Replaces the designer captions with localized strings and sets which fields can be
        /// edited. This runs after either constructor has chosen the mode.
        /// </summary>
        private void frmPCSetting_Load(object sender, EventArgs e)
        {
            try
            {
                //フォーム
                this.Text = rm.GetString("STR10_FRM_1");

                //ラベル
                lblAddress1.Text = rm.GetString("STR10_LBL_1");
                lblAddress2.Text = rm.GetString("STR10_LBL_2");
                lblAddress3.Text = rm.GetString("STR10_LBL_3");

                //ラジオボタン
                rdbHostName.Text = rm.GetString("STR10_RDB_1");
                rdbIPAddress.Text = rm.GetString("STR10_RDB_2");

                //ボタン
                btnOK.Text = rm.GetString("STR10_BTN_1");
                btnCancel.Text = rm.GetString("STR10_BTN_2");

                // Mirrors rdbHostName_CheckedChanged. That handler only runs when the checked
                // state changes, so the edit constructor's address mode would otherwise keep all
                // fields enabled.
                if (rdbHostName.Checked==true)
                {
                    //ホスト名テキスト入力可
                    txtHostName.Enabled = true;
                    //IPアドレステキスト入力不可
                    txtAddress1.Enabled = false;
                    txtAddress2.Enabled = false;
                    txtAddress3.Enabled = false;
                    txtAddress4.Enabled = false;
                }
                else
                {
                    //ホスト名テキスト入力不可
                    txtHostName.Enabled = false;
                    //IPアドレステキスト入力可
                    txtAddress1.Enabled = true;
                    txtAddress2.Enabled = true;
                    txtAddress3.Enabled = true;
                    txtAddress4.Enabled = true;
                }

                // When the service value is 2, OK stays disabled, so the dialog can only be
                // cancelled and nothing is returned.
                if (InternalDataControlSingleton.GetInstance().SortManagerService == 2)
                {
                    btnOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, with stack trace and message. The form still
                // opens with whatever captions and states were set before the exception.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
            }
        }

        #region イベント
        /// <summary>
        /// Keeps exactly one input group editable: the host-name box when that button is checked,
        /// the four address boxes otherwise.
        /// </summary>
        private void rdbHostName_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbHostName.Checked == true )
            {
                //ホスト名テキスト入力可
                txtHostName.Enabled = true;
                //IPアドレステキスト入力不可
                txtAddress1.Enabled = false;
                txtAddress2.Enabled = false;
                txtAddress3.Enabled = false;
                txtAddress4.Enabled = false;
            }
            else
            {
                //ホスト名テキスト入力不可
                txtHostName.Enabled = false;
                //IPアドレステキスト入力可
                txtAddress1.Enabled = true;
                txtAddress2.Enabled = true;
                txtAddress3.Enabled = true;
                txtAddress4.Enabled = true;
            }
        }

        /// <summary>
        /// Checks only the active mode's fields. If the check fails, the dialog stays open, the
        /// offending field is marked red and the error message has already been shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rdbHostName.Checked == true)
            {
                //入力チェック
                if (CheckHost() == true)
                {
                    // Setting DialogResult on a modal form is what tells the caller the input was
                    // accepted; Close follows.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                if (CheckIP() == true)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }

        }

        /// <summary>
        /// Matches the designer's DialogResult.Cancel on the button, so the caller sees Cancel
        /// either way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs the host-name checks in order: empty, full-width, forbidden character, duplicate.
        /// It stops at the first failure, reports it, marks the box red and focuses it.
        /// </summary>
        private bool CheckHost()
        {
            // Under Shift_JIS, ASCII characters take one byte and full-width characters take two.
            // "pc01" gives length 4 and 4 bytes, while "ＰＣ" gives length 2 and 4 bytes, so the
            // mismatch check below catches full-width input.
            int txtByteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(txtHostName.Text);
            // The list includes '.' and space. Keeping dots out of host names is what lets the
            // edit constructor tell names from addresses.
            char[] chk_string = {
            '`', '~', '!', '@', '#', '$', '^', '&', '*', '(', ')', '=', '+', '[', ']', '{', '}', '\\', '|',
            ';', ':', '\'', '"', '<', '>', '/', '?', ',', '.', ' '
            };
            bool blnChk = true;
            // Clears any red mark left by an earlier failed attempt before checking again.
            txtHostName.BackColor = Color.Empty;
            try
            {
                if (txtHostName.Text.Length == 0)
                {   //未入力
                    MessageControl.OutPutMessage(msg.GetMessage("10", 1, EnumMsgTypeID.ERR.ToString()));

                    txtHostName.BackColor = System.Drawing.Color.Red;
                    txtHostName.Focus();
                    blnChk = false;
                }
                else if (txtHostName.Text.Length != txtByteCount)
                {   //全角入力
                    MessageControl.OutPutMessage(msg.GetMessage("10", 2, EnumMsgTypeID.ERR.ToString()));

                    txtHostName.BackColor = System.Drawing.Color.Red;
                    txtHostName.Focus();
                    blnChk = false;
                }
                else if (txtHostName.Text.IndexOfAny(chk_string) >= 0)
                {   //使用不可文字
                    MessageControl.OutPutMessage(msg.GetMessage("10", 3, EnumMsgTypeID.ERR.ToString()));

                    txtHostName.BackColor = System.Drawing.Color.Red;
                    txtHostName.Focus();
                    blnChk = false;
                }
                else if (CheckHostName()==false)
                {   //重複
                    MessageControl.OutPutMessage(msg.GetMessage("10", 4, EnumMsgTypeID.ERR.ToString()));

                    txtHostName.BackColor = System.Drawing.Color.Red;
                    txtHostName.Focus();
                    blnChk = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception counts as a failed check, so the dialog stays open; the error is
                // only logged.
                blnChk = false;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n" + "[メッセージ]" + ex.Message);
            }
            return blnChk;
        }

        /// <summary>
        /// Validates the four boxes in three stages: every part must parse as an integer, every
        /// part must be 0 to 255, and the joined address must not already be listed. Each stage
        /// runs only if the previous one passed and shows a single message for all of its failures.
        /// </summary>
        private bool CheckIP()
        {
            int int_Address1 = 0;
            int int_Address2 = 0;
            int int_Address3 = 0;
            int int_Address4 = 0;
            bool blnChk = true;
            txtAddress1.BackColor = Color.Empty;
            txtAddress2.BackColor = Color.Empty;
            txtAddress3.BackColor = Color.Empty;
            txtAddress4.BackColor = Color.Empty;

            // Empty boxes fail here as well. Every box is checked, so all bad parts turn red at
            // once, not just the first.
            if (int.TryParse(txtAddress1.Text, out int_Address1) == false)
            {
                txtAddress1.BackColor = System.Drawing.Color.Red;

                blnChk = false;
            }


            if (int.TryParse(txtAddress2.Text, out int_Address2) == false)
            {
                txtAddress2.BackColor = System.Drawing.Color.Red;

                blnChk = false;
            }


            if (int.TryParse(txtAddress3.Text, out int_Address3) == false)
            {
                txtAddress3.BackColor = System.Drawing.Color.Red;

                blnChk = false;
            }


            if (int.TryParse(txtAddress4.Text, out int_Address4) == false)
            {
                txtAddress4.BackColor = System.Drawing.Color.Red;

                blnChk = false;
            }

            if (blnChk == false)
            {
                //正しいアドレスで入力してください。
                MessageControl.OutPutMessage(msg.GetMessage("10", 5, EnumMsgTypeID.ERR.ToString()));
            }

            // TryParse accepts a leading sign, so text such as "-1" from a paste, which bypasses
            // KeyPress, reaches this range check and fails it.
            if (blnChk == true)
            {
                if (int_Address1 < 0 || int_Address1 > 255)
                {
                    txtAddress1.BackColor = System.Drawing.Color.Red;

                    blnChk = false;
                }



                if (int_Address2 < 0 || int_Address2 > 255)
                {
                    txtAddress2.BackColor = System.Drawing.Color.Red;

                    blnChk = false;
                }



                if (int_Address3 < 0 || int_Address3 > 255)
                {
                    txtAddress3.BackColor = System.Drawing.Color.Red;

                    blnChk = false;
                }



                if (int_Address4 < 0 || int_Address4 > 255)
                {
                    txtAddress4.BackColor = System.Drawing.Color.Red;

                    blnChk = false;
                }

                if (blnChk == false)
                {
                    //アドレスの値は0～255で入力してください。
                    MessageControl.OutPutMessage(msg.GetMessage("10", 6, EnumMsgTypeID.ERR.ToString()));
                }
            }


            if (blnChk == true)
            {
                // A duplicate is a property of the whole address, so all four boxes are marked.
                if (CheckIPAddress() == false)
                {
                    //既に登録されているアドレスです。別のアドレスを入力してください。
                    MessageControl.OutPutMessage(msg.GetMessage("10", 7, EnumMsgTypeID.ERR.ToString()));

                    txtAddress1.BackColor = System.Drawing.Color.Red;
                    txtAddress2.BackColor = System.Drawing.Color.Red;
                    txtAddress3.BackColor = System.Drawing.Color.Red;
                    txtAddress4.BackColor = System.Drawing.Color.Red;
                    blnChk = false;
                }
            }

            return blnChk;
        }

        /// <summary>
        /// Returns false when the current entry, as built by GetHostName, matches a listed one.
        /// When it equals the entry being edited, the search is skipped so that saving it unchanged
        /// is allowed.
        /// </summary>
        private bool CheckHostName()
        {
            bool blnChk = true;
            //編集対象でない場合
            if (m_Host!=GetHostName())
            {
                //重複チェック
                foreach (string str in m_PopupList)
                {
                    // This is an exact, case-sensitive string comparison, so "PC01" and "pc01"
                    // count as different entries.
                    if (str== GetHostName())
                    {
                        blnChk = false;
                        break;
                    }
                }
            }
            return blnChk;
        }

        /// <summary>
        /// Works the same way as CheckHostName. GetHostName already returns the joined address in
        /// address mode, so comparing it against the list covers both modes.
        /// </summary>
        private bool CheckIPAddress()
        {
            bool blnChk = true;

            //編集対象でない場合
            if (m_Host != GetHostName())
            {
                //重複チェック
                foreach (string str in m_PopupList)
                {
                    if (str == GetHostName())
                    {
                        blnChk = false;
                        break;
                    }
                }
            }
            return blnChk;
        }
        #endregion

        /// <summary>
        /// Returns the entry as the caller stores it: the host-name box in host mode, or the four
        /// boxes joined with dots in address mode. If neither button is checked it returns an empty
        /// string.
        /// </summary>
        public string GetHostName()
        {
            string strHostName = "";
            if (rdbHostName.Checked==true)
            {
                strHostName = txtHostName.Text;
            }
            else if (rdbIPAddress.Checked==true)
            {
                // The boxes are joined as typed, with no trimming. Empty parts produce strings
                // such as "10..0.1", which CheckIP rejects before OK succeeds.
                strHostName = txtAddress1.Text + "." + txtAddress2.Text + "." + txtAddress3.Text + "." + txtAddress4.Text;
            }
            return strHostName;

        }



        /// <summary>
        /// Filters keys in the first address box: separators jump ahead, digits are capped at 255
        /// by the third digit, Backspace passes through, and every other key is swallowed.
        /// </summary>
        private void txtAddress1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // '.', the full-width '。' and space all act as separators typed between parts.
                // They are never inserted into the box.
                if ((e.KeyChar.ToString() == ".") || (e.KeyChar.ToString() == "。") || (e.KeyChar.ToString() == " "))
                {
                    //「.」、「。」、「 」は入力せず次の欄へ移動
                    if (txtAddress1.SelectedText.ToString() == "" && txtAddress1.Text.ToString() != "")
                    {
                        //選択文字が無く、入力済みの場合
                        SendKeys.Send("{Tab}");
                    }
                    // The separator is always swallowed, even when no Tab was sent because the box
                    // was empty or had a selection.
                    e.Handled = true;
                }
                else
                {
                    if (System.Text.RegularExpressions.Regex.Match(e.KeyChar.ToString(), "[0-9]").Success)
                    {
                        //テキストボックスに入力する文字数が3つ目の場合
                        if (txtAddress1.Text.Length == 2)
                        {
                            // Length 2 means this key would be the third digit. Examples: "25"
                            // plus '6' gives 256, and the key is cancelled; "25" plus '5' gives
                            // 255, and focus moves on to the next box.
                            if (int.Parse(txtAddress1.Text.ToString() + e.KeyChar.ToString()) > 255)
                            {
                                //入力された文字をキャンセル
                                e.Handled = true;
                            }
                            else
                            {
                                txtAddress2.Focus();
                            }
                        }
                    }
                    else if (e.KeyChar.ToString() != "\b")
                    {
                        // Letters, signs and other control keys are dropped; only digits and
                        // Backspace get through.
                        e.Handled = true;
                    }
                }
            }
            catch
            {
                //例外は握りつぶす
                e.Handled = true;
            }

        }

        /// <summary>
        /// Same filtering as the first box. In addition, Backspace in an empty box returns to the
        /// previous box, with the caret at its end.
        /// </summary>
        private void txtAddress2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar.ToString() == ".") || (e.KeyChar.ToString() == "。") || (e.KeyChar.ToString() == " "))
                {
                    //「.」、「。」、「 」は入力せず次の欄へ移動
                    if (txtAddress2.SelectedText.ToString() == "" && txtAddress2.Text.ToString() != "")
                    {
                        //選択文字が無く、入力済みの場合
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                }
                else
                {
                    if (Regex.Match(e.KeyChar.ToString(), "[0-9]").Success)
                    {
                        //テキストボックスに入力する文字数が3つ目の場合
                        if (txtAddress2.Text.Length == 2)
                        {
                            if (int.Parse(txtAddress2.Text.ToString() + e.KeyChar.ToString()) > 255)
                            {
                                //入力された文字をキャンセル
                                e.Handled = true;
                            }
                            else
                            {
                                txtAddress3.Focus();
                            }
                        }
                    }
                    //BackSpaceの動作
                    else if (e.KeyChar.ToString() == "\b")
                    {
                        //テキストボックス内の値が無い場合
                        if (txtAddress2.Text.ToString() == "")
                        {
                            // Sending End after the focus change puts the caret after the previous
                            // box's text, so the next Backspace deletes its last digit.
                            txtAddress1.Focus();
                            SendKeys.Send("{End}");
                        }
                    }
                    else
                    {
                        // Keys other than digits, separators and Backspace are not inserted.
                        e.Handled = true;
                    }
                }
            }
            catch
            {
                //例外は握りつぶす
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same as the second box, but auto-advance goes to the fourth box and an empty-box
        /// Backspace goes back to the second.
        /// </summary>
        private void txtAddress3_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar.ToString() == ".") || (e.KeyChar.ToString() == "。") || (e.KeyChar.ToString() == " "))
                {
                    //「.」、「。」、「 」は入力せず次の欄へ移動
                    if (txtAddress3.SelectedText.ToString() == "" && txtAddress3.Text.ToString() != "")
                    {
                        //選択文字が無く、入力済みの場合
                        SendKeys.Send("{Tab}");
                    }
                    e.Handled = true;
                }
                else
                {
                    if (Regex.Match(e.KeyChar.ToString(), "[0-9]").Success)
                    {
                        //テキストボックスに入力する文字数が3つ目の場合
                        if (txtAddress3.Text.Length == 2)
                        {
                            // The three-digit cap works as in the first box, for example "30" plus
                            // '0' gives 300, which is cancelled.
                            if (int.Parse(txtAddress3.Text.ToString() + e.KeyChar.ToString()) > 255)
                            {
                                //入力された文字をキャンセル
                                e.Handled = true;
                            }
                            else
                            {
                                txtAddress4.Focus();
                            }
                        }
                    }
                    //BackSpaceの動作
                    else if (e.KeyChar.ToString() == "\b")
                    {
                        //テキストボックス内の値が無い場合
                        if (txtAddress3.Text.ToString() == "")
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

            }
            catch
            {
                //例外は握りつぶす
                e.Handled = true;
            }
        }

        /// <summary>
        /// Last box: there is no box after it, so separators are swallowed without moving and a
        /// valid third digit stays here.
        /// </summary>
        private void txtAddress4_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar.ToString() == ".") || (e.KeyChar.ToString() == "。") || (e.KeyChar.ToString() == " "))
                {
                    e.Handled = true;
                }
                else
                {
                    if (Regex.Match(e.KeyChar.ToString(), "[0-9]").Success)
                    {
                        //テキストボックスに入力する文字数が3つ目の場合
                        if (txtAddress4.Text.Length == 2)
                        {
                            // Still capped at 255, so "99" plus '9' gives 999, which is cancelled;
                            // there is no focus change after an accepted third digit.
                            if (int.Parse(txtAddress4.Text.ToString() + e.KeyChar.ToString()) > 255)
                            {
                                //入力された文字をキャンセル
                                e.Handled = true;
                            }
                        }
                    }
                    //BackSpaceの動作
                    else if (e.KeyChar.ToString() == "\b")
                    {
                        //テキストボックス内の値が無い場合
                        if (txtAddress4.Text.ToString() == "")
                        {
                            // An empty last box returns to the third box, with the caret placed at
                            // its end.
                            txtAddress3.Focus();
                            SendKeys.Send("{End}");
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch
            {
                //例外は握りつぶす
                e.Handled = true;
            }
        }

        /// <summary>
        /// Strips leading zeros from each address box but keeps at least one character. "007"
        /// becomes "7" and "000" becomes "0", so equal values produce the same joined text for the
        /// duplicate checks.
        /// </summary>
        private void txt_LostFocus(object sender, EventArgs e)
        {
            //アドレス1
            while (txtAddress1.Text.Length > 1)
            {
                // The loop condition Length > 1 stops before the last character, so a lone "0"
                // survives the stripping.
                if (txtAddress1.Text.ToString().Substring(0, 1) == "0")
                {
                    txtAddress1.Text = txtAddress1.Text.ToString().Remove(0, 1);
                }
                else
                {
                    break;
                }
            }

            //アドレス2
            while (txtAddress2.Text.Length > 1)
            {
                if (txtAddress2.Text.ToString().Substring(0, 1) == "0")
                {
                    txtAddress2.Text = txtAddress2.Text.ToString().Remove(0, 1);
                }
                else
                {
                    break;
                }
            }

            //アドレス3
            while (txtAddress3.Text.Length > 1)
            {
                if (txtAddress3.Text.ToString().Substring(0, 1) == "0")
                {
                    txtAddress3.Text = txtAddress3.Text.ToString().Remove(0, 1);
                }
                else
                {
                    break;
                }
            }

            //アドレス4
            while (txtAddress4.Text.Length > 1)
            {
                if (txtAddress4.Text.ToString().Substring(0, 1) == "0")
                {
                    txtAddress4.Text = txtAddress4.Text.ToString().Remove(0, 1);
                }
                else
                {
                    break;
                }
            }

        }

    }
}
