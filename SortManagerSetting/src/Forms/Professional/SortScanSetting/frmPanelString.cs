/*
 * Edits the text shown on the scan-sort panel: on-screen messages, button captions and rename
 * element names. The constructor fills one text box per string from the panel message store and
 * the scan rename element list, then sets isInitialized, so only user edits after that point mark
 * a tab as changed. Handlers keep linked boxes in step: the three sorting-rule messages mirror
 * each other, and five file rename names mirror the five folder rename names. Save validates that
 * every box is non-blank and closes with OK. Only then does FormClosing write the values back and
 * save both the message file and the rename settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.ReName;
using SortManagerSetting.Definition;
using SortManagerSetting.Control;
using SortManagerSetting.Utility;
using SortManagerSetting.Forms.Main;

namespace SortManagerSetting.Forms.Professional.SortScanSetting {
    /// <summary>
    /// パネル表示文言フォーム
    /// </summary>
    public partial class frmPanelString : Form {
        /// <summary>
        /// Resolved once when the type is first used and shared by every instance; InitStrings
        /// reads localized form, button and tab captions from it.
        /// </summary>
        private static System.Resources.ResourceManager rm = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// General message store used for validation errors, separate from the panel message store
        /// the text boxes are loaded from and saved to.
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// InitStrings puts this in front of every tab title, and the TextChanged handlers turn it
        /// into ASTERISK to mark a tab as edited.
        /// </summary>
        private const string SPACE = " ";
        private const string ASTERISK = "*";

        /// <summary>
        /// Group keys passed with a number to GetMessage and SetMessage; each group-and-number pair
        /// names one stored string.
        /// </summary>
        private const string CATEGORY = "CATEGORY";
        private const string JOB = "JOB";
        private const string SORT = "SORT";
        private const string CUSTOM = "CUSTOM";

        // 画面の初期化が完了したかどうか
        private bool isInitialized;
        // 仕分けルールによるコピー処理中かどうか
        private bool isSortRule1Coping;
        /// <summary>
        /// Each copy flag is true only while its handler is copying text into the linked boxes, so
        /// their TextChanged handlers return at once instead of copying back and re-entering.
        /// </summary>
        private bool isSortRule2Coping;
        private bool isSortRule3Coping;
        // リネーム項目によるコピー処理中かどうか
        private bool isFileRenameItemCoping;
        /// <summary>
        /// Same guard for the file/folder rename pair: true while
        /// folderRenameItemTabTextBox_TextChanged pushes folder names into the file boxes.
        /// </summary>
        private bool isFolderRenameItemCoping;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmPanelString() {
            // InitializeComponent must run first because Initialize writes into the text boxes it
            // creates.
            InitializeComponent();

            // 初期化
            Initialize();
            // Set only after Initialize, so the TextChanged events raised while Initialize fills
            // the boxes do not star the tabs or start any copying.
            isInitialized = true;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {
            // The form icon comes from the application resources, not the designer.
            this.Icon = SortManagerSetting.Properties.Resources.start;

            // 文言の国際化
            InitStrings();

            // 画面の初期化
            MessageDataAccess messageDataAccess = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().PanelMessageDataAccess;
            // The same list object is read again in FormClosing and written back by index, so the
            // indexes used here and there must match.
            List<RenameElement> elementList = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.ScanRenameElementList;

            // 画面配置用文言の初期化
            txtDirectoryMessage1.Text = messageDataAccess.GetMessage(CATEGORY, 1).Message;
            // The stored CATEGORY 2 string ends in "：{0}", a placeholder filled in elsewhere; only
            // the text before it is shown for editing. For example "Selected：{0}" shows as
            // "Selected", and FormClosing adds "：{0}" back on save.
            txtDirectoryMessage2.Text = messageDataAccess.GetMessage(CATEGORY, 2).Message.Replace("：{0}", "");
            txtDirectoryButton.Text = messageDataAccess.GetMessage(CATEGORY, 3).Message;
            txtUseButtonMessage1.Text = messageDataAccess.GetMessage(JOB, 1).Message;
            // JOB 2 is handled the same way as CATEGORY 2: the placeholder is removed here and
            // added back in FormClosing.
            txtUseButtonMessage2.Text = messageDataAccess.GetMessage(JOB, 2).Message.Replace("：{0}", "");
            txtUseButtonButton.Text = messageDataAccess.GetMessage(JOB, 3).Message;
            txtSortingRule1Message.Text = messageDataAccess.GetMessage(SORT, 1).Message;
            txtSortingRule1Button1.Text = messageDataAccess.GetMessage(CUSTOM, 1).Message;
            txtSortingRule1Button2.Text = messageDataAccess.GetMessage(CUSTOM, 2).Message;
            txtSortingRule1Button3.Text = messageDataAccess.GetMessage(CUSTOM, 3).Message;
            txtSortingRule1Button4.Text = messageDataAccess.GetMessage(CUSTOM, 4).Message;
            txtSortingRule1Button5.Text = messageDataAccess.GetMessage(CUSTOM, 5).Message;
            // Button 6 of this tab maps to CUSTOM 10, not 6, so numbers do not run in order with
            // the boxes; the same map is used in FormClosing.
            txtSortingRule1Button6.Text = messageDataAccess.GetMessage(CUSTOM, 10).Message;
            // All three sorting-rule tabs show the single SORT 1 string, which is why their
            // message boxes are kept equal by the TextChanged handlers.
            txtSortingRule2Message.Text = messageDataAccess.GetMessage(SORT, 1).Message;
            // Rule 2 buttons alternate between CUSTOM 6–8 and 11–13; keep this order the same as
            // in FormClosing.
            txtSortingRule2Button1.Text = messageDataAccess.GetMessage(CUSTOM, 6).Message;
            txtSortingRule2Button2.Text = messageDataAccess.GetMessage(CUSTOM, 11).Message;
            txtSortingRule2Button3.Text = messageDataAccess.GetMessage(CUSTOM, 7).Message;
            txtSortingRule2Button4.Text = messageDataAccess.GetMessage(CUSTOM, 12).Message;
            txtSortingRule2Button5.Text = messageDataAccess.GetMessage(CUSTOM, 8).Message;
            txtSortingRule2Button6.Text = messageDataAccess.GetMessage(CUSTOM, 13).Message;
            txtSortingRule3Message.Text = messageDataAccess.GetMessage(SORT, 1).Message;
            txtSortingRule3Button1.Text = messageDataAccess.GetMessage(CUSTOM, 9).Message;
            txtSortingRule3Button2.Text = messageDataAccess.GetMessage(CUSTOM, 14).Message;
            txtFileRenameItemMessage.Text = messageDataAccess.GetMessage(CUSTOM, 15).Message;
            // File rename names come from the element list by number 0 to 6, not from the message
            // store.
            txtFileRenameItemButton1.Text = RenameUtil.GetRenameElementNameByNo(0, elementList);
            txtFileRenameItemButton2.Text = RenameUtil.GetRenameElementNameByNo(1, elementList);
            txtFileRenameItemButton3.Text = RenameUtil.GetRenameElementNameByNo(2, elementList);
            txtFileRenameItemButton4.Text = RenameUtil.GetRenameElementNameByNo(3, elementList);
            txtFileRenameItemButton5.Text = RenameUtil.GetRenameElementNameByNo(4, elementList);
            txtFileRenameItemButton6.Text = RenameUtil.GetRenameElementNameByNo(5, elementList);
            txtFileRenameItemButton7.Text = RenameUtil.GetRenameElementNameByNo(6, elementList);
            txtFolderRenameItemMessage.Text = messageDataAccess.GetMessage(CUSTOM, 16).Message;
            // Folder buttons 1 to 5 show elements 0, 3, 4, 5 and 6, the same elements as file
            // buttons 1, 4, 5, 6 and 7, which the rename handlers keep equal.
            txtFolderRenameItemButton1.Text = RenameUtil.GetRenameElementNameByNo(0, elementList);
            txtFolderRenameItemButton2.Text = RenameUtil.GetRenameElementNameByNo(3, elementList);
            txtFolderRenameItemButton3.Text = RenameUtil.GetRenameElementNameByNo(4, elementList);
            txtFolderRenameItemButton4.Text = RenameUtil.GetRenameElementNameByNo(5, elementList);
            txtFolderRenameItemButton5.Text = RenameUtil.GetRenameElementNameByNo(6, elementList);
            txtFileStringMessage.Text = messageDataAccess.GetMessage(CUSTOM, 17).Message;
            txtFolderStringMessage.Text = messageDataAccess.GetMessage(CUSTOM, 18).Message;

            // 制御
            if (ServiceUtil.IsServiceAlive()) {
                // While the service reported by ServiceUtil is running, edits can still be made
                // but cannot be saved from this form.
                this.btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// 文言の国際化
        /// </summary>
        private void InitStrings() {
            // Tab titles get a leading SPACE so the TextChanged handlers have a character to turn
            // into ASTERISK.
            this.Text = rm.GetString("STR8_FRM_1");
            btnSave.Text = rm.GetString("STR8_BTN_1");
            btnCancel.Text = rm.GetString("STR8_BTN_2");
            tpgDirectory.Text = SPACE + rm.GetString("STR8_TAB_1");
            tpgUseButton.Text = SPACE + rm.GetString("STR8_TAB_2");
            tpgSortingRule1.Text = SPACE + rm.GetString("STR8_TAB_3");
            tpgSortingRule2.Text = SPACE + rm.GetString("STR8_TAB_4");
            tpgSortingRule3.Text = SPACE + rm.GetString("STR8_TAB_5");
            tpgFileRenameItem.Text = SPACE + rm.GetString("STR8_TAB_6");
            tpgFolderRenameItem.Text = SPACE + rm.GetString("STR8_TAB_7");
            tpgFileString.Text = SPACE + rm.GetString("STR8_TAB_8");
            tpgFolderString.Text = SPACE + rm.GetString("STR8_TAB_9");
        }

        /// <summary>
        /// 保存ボタン押下処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : Button</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void btnSave_Click(object sender, EventArgs e) {


            // 未ライセンスエラーの場合処理しない
            if (!((frmMain)this.Owner).IsLicenseAttested()) { return; }

            // CheckError shows the message and marks the first blank box itself, so leaving here
            // keeps the form open for correction.
            if (CheckError()) {
                return;
            }

            // Only an OK result makes frmPanelString_FormClosing write anything; the save happens
            // during the Close call below, not in this handler.
            this.DialogResult = DialogResult.OK;

            // The license check above casts Owner to frmMain, so the form has to be shown with
            // that window as its owner.
            this.Close();
        }

        /// <summary>
        /// 保存ボタン押下時のエラーをチェックします
        /// </summary>
        /// <returns>
        /// 戻り値 : 戻り値の説明
        /// <para>true エラーあり</para>
        /// <para>false エラーなし</para>
        /// </returns>
        private bool CheckError() {
            // 背景色を初期値へ戻す
            txtDirectoryMessage1.BackColor = Color.Empty;
            // Every box is reset to the default color before checking, so a box flagged on an
            // earlier failed save is cleared even if it is now filled in.
            txtDirectoryMessage2.BackColor = Color.Empty;
            txtDirectoryButton.BackColor = Color.Empty;
            txtUseButtonMessage1.BackColor = Color.Empty;
            txtUseButtonMessage2.BackColor = Color.Empty;
            txtUseButtonButton.BackColor = Color.Empty;
            txtSortingRule1Message.BackColor = Color.Empty;
            txtSortingRule1Button1.BackColor = Color.Empty;
            txtSortingRule1Button2.BackColor = Color.Empty;
            txtSortingRule1Button3.BackColor = Color.Empty;
            txtSortingRule1Button4.BackColor = Color.Empty;
            txtSortingRule1Button5.BackColor = Color.Empty;
            txtSortingRule1Button6.BackColor = Color.Empty;
            txtSortingRule2Message.BackColor = Color.Empty;
            txtSortingRule2Button1.BackColor = Color.Empty;
            txtSortingRule2Button2.BackColor = Color.Empty;
            txtSortingRule2Button3.BackColor = Color.Empty;
            txtSortingRule2Button4.BackColor = Color.Empty;
            txtSortingRule2Button5.BackColor = Color.Empty;
            txtSortingRule2Button6.BackColor = Color.Empty;
            txtSortingRule3Message.BackColor = Color.Empty;
            txtSortingRule3Button1.BackColor = Color.Empty;
            txtSortingRule3Button2.BackColor = Color.Empty;
            txtFileRenameItemMessage.BackColor = Color.Empty;
            txtFileRenameItemButton1.BackColor = Color.Empty;
            txtFileRenameItemButton2.BackColor = Color.Empty;
            txtFileRenameItemButton3.BackColor = Color.Empty;
            txtFileRenameItemButton4.BackColor = Color.Empty;
            txtFileRenameItemButton5.BackColor = Color.Empty;
            txtFileRenameItemButton6.BackColor = Color.Empty;
            txtFileRenameItemButton7.BackColor = Color.Empty;
            txtFolderRenameItemMessage.BackColor = Color.Empty;
            txtFolderRenameItemButton1.BackColor = Color.Empty;
            txtFolderRenameItemButton2.BackColor = Color.Empty;
            txtFolderRenameItemButton3.BackColor = Color.Empty;
            txtFolderRenameItemButton4.BackColor = Color.Empty;
            txtFolderRenameItemButton5.BackColor = Color.Empty;
            txtFileStringMessage.BackColor = Color.Empty;
            txtFolderStringMessage.BackColor = Color.Empty;

            // 入力値をチェック
            if (isInputError(txtDirectoryMessage1, tpgDirectory)) {
                // Boxes are checked tab by tab in display order, and the first blank one stops the
                // check, so at most one box is flagged per click.
                return true;
            }
            if (isInputError(txtDirectoryMessage2, tpgDirectory)) {
                return true;
            }
            if (isInputError(txtDirectoryButton, tpgDirectory)) {
                return true;
            }
            if (isInputError(txtUseButtonMessage1, tpgUseButton)) {
                return true;
            }
            if (isInputError(txtUseButtonMessage2, tpgUseButton)) {
                return true;
            }
            if (isInputError(txtUseButtonButton, tpgUseButton)) {
                return true;
            }
            if (isInputError(txtSortingRule1Message, tpgSortingRule1)) {
                return true;
            }
            if (isInputError(txtSortingRule1Button1, tpgSortingRule1)) {
                return true;
            }
            if (isInputError(txtSortingRule1Button2, tpgSortingRule1)) {
                return true;
            }
            if (isInputError(txtSortingRule1Button3, tpgSortingRule1)) {
                return true;
            }
            if (isInputError(txtSortingRule1Button4, tpgSortingRule1)) {
                return true;
            }
            if (isInputError(txtSortingRule1Button5, tpgSortingRule1)) {
                return true;
            }
            if (isInputError(txtSortingRule1Button6, tpgSortingRule1)) {
                return true;
            }
            if (isInputError(txtSortingRule2Message, tpgSortingRule2)) {
                return true;
            }
            if (isInputError(txtSortingRule2Button1, tpgSortingRule2)) {
                return true;
            }
            if (isInputError(txtSortingRule2Button2, tpgSortingRule2)) {
                return true;
            }
            if (isInputError(txtSortingRule2Button3, tpgSortingRule2)) {
                return true;
            }
            if (isInputError(txtSortingRule2Button4, tpgSortingRule2)) {
                return true;
            }
            if (isInputError(txtSortingRule2Button5, tpgSortingRule2)) {
                return true;
            }
            if (isInputError(txtSortingRule2Button6, tpgSortingRule2)) {
                return true;
            }
            if (isInputError(txtSortingRule3Message, tpgSortingRule3)) {
                return true;
            }
            if (isInputError(txtSortingRule3Button1, tpgSortingRule3)) {
                return true;
            }
            if (isInputError(txtSortingRule3Button2, tpgSortingRule3)) {
                return true;
            }
            if (isInputError(txtFileRenameItemMessage, tpgFileRenameItem)) {
                return true;
            }
            if (isInputError(txtFileRenameItemButton1, tpgFileRenameItem)) {
                return true;
            }
            if (isInputError(txtFileRenameItemButton2, tpgFileRenameItem)) {
                return true;
            }
            if (isInputError(txtFileRenameItemButton3, tpgFileRenameItem)) {
                return true;
            }
            if (isInputError(txtFileRenameItemButton4, tpgFileRenameItem)) {
                return true;
            }
            if (isInputError(txtFileRenameItemButton5, tpgFileRenameItem)) {
                return true;
            }
            if (isInputError(txtFileRenameItemButton6, tpgFileRenameItem)) {
                return true;
            }
            if (isInputError(txtFileRenameItemButton7, tpgFileRenameItem)) {
                return true;
            }
            if (isInputError(txtFolderRenameItemMessage, tpgFolderRenameItem)) {
                return true;
            }
            if (isInputError(txtFolderRenameItemButton1, tpgFolderRenameItem)) {
                return true;
            }
            if (isInputError(txtFolderRenameItemButton2, tpgFolderRenameItem)) {
                return true;
            }
            if (isInputError(txtFolderRenameItemButton3, tpgFolderRenameItem)) {
                return true;
            }
            if (isInputError(txtFolderRenameItemButton4, tpgFolderRenameItem)) {
                return true;
            }
            if (isInputError(txtFolderRenameItemButton5, tpgFolderRenameItem)) {
                return true;
            }
            if (isInputError(txtFileStringMessage, tpgFileString)) {
                return true;
            }
            if (isInputError(txtFolderStringMessage, tpgFolderString)) {
                return true;
            }

            // Reached only when every box holds some non-space text.
            return false;
        }

        /// <summary>
        /// 入力項目のエラーをチェックします
        /// </summary>
        /// <param name="textBox">入力項目</param>
        /// <param name="tabPage">入力項目のTabPage</param>
        /// <returns>
        /// 戻り値 : 戻り値の説明
        /// <para>true エラーあり</para>
        /// <para>false エラーなし</para>
        /// </returns>
        private bool isInputError(TextBox textBox, TabPage tabPage) {
            // Trim makes text made only of spaces count as empty; for example "   " fails the same
            // way as "".
            if (String.IsNullOrEmpty(textBox.Text.Trim())) {
                // The error text comes from the general message store, group "8", number 1.
                MessageControl.OutPutMessage(msg.GetMessage("8", 1));
                // The tab is selected before Focus so the box being focused is on the visible
                // page.
                tabControl1.SelectedTab = tabPage;
                textBox.Focus();
                // The error color stays until the next CheckError run resets it.
                textBox.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                return true;
            }
            return false;
        }

        /// <summary>
        /// キャンセルボタン押下処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : Button</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void btnCancel_Click(object sender, EventArgs e) {
            // With a Cancel result, FormClosing skips saving, so every edit made in this form is
            // dropped.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 処理選択TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void directoryTabTextBox_TextChanged(object sender, EventArgs e) {
            // Every box on the Directory tab shares this handler, so any edit to any of them marks
            // the tab.
            if (isInitialized) {
                // Each space in the title, including the leading one from InitStrings, becomes an
                // asterisk; after the first edit there are none left, so later calls change
                // nothing.
                tpgDirectory.Text = tpgDirectory.Text.Replace(SPACE, ASTERISK);
            }
        }

        /// <summary>
        /// 個別設定TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void useButtonTabTextBox_TextChanged(object sender, EventArgs e) {
            // Same marking for the UseButton tab; this tab has no linked boxes.
            if (isInitialized) {
                tpgUseButton.Text = tpgUseButton.Text.Replace(SPACE, ASTERISK);
            }
        }

        /// <summary>
        /// 仕分けルール１TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void sortingRule1TabTextBox_TextChanged(object sender, EventArgs e) {
            // Runs when any box on rule tab 1 changes, buttons included, but is skipped while rule
            // 2 or 3 is copying into the message box here.
            if (isInitialized && !isSortRule2Coping && !isSortRule3Coping) {
                // Only this tab is starred; the rule 2 and 3 tabs whose messages get overwritten
                // below keep their titles, because their handlers are blocked.
                tpgSortingRule1.Text = tpgSortingRule1.Text.Replace(SPACE, ASTERISK);
                // 仕分けルールのコピー処理中
                isSortRule1Coping = true;
                // Each assignment raises that box's TextChanged; the flag set above makes those
                // handlers return without copying back.
                txtSortingRule2Message.Text = txtSortingRule1Message.Text;
                txtSortingRule3Message.Text = txtSortingRule1Message.Text;
                // 仕分けルールのコピー処理中解除
                isSortRule1Coping = false;
            }
        }

        /// <summary>
        /// 仕分けルール２TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void sortingRule2TabTextBox_TextChanged(object sender, EventArgs e) {
            // Mirror of the rule 1 handler: rule 2's message is pushed to rules 1 and 3, with rule
            // 2's own flag guarding against re-entry.
            if (isInitialized && !isSortRule1Coping && !isSortRule3Coping) {
                tpgSortingRule2.Text = tpgSortingRule2.Text.Replace(SPACE, ASTERISK);
                // 仕分けルールのコピー処理中
                isSortRule2Coping = true;
                txtSortingRule1Message.Text = txtSortingRule2Message.Text;
                txtSortingRule3Message.Text = txtSortingRule2Message.Text;
                // 仕分けルールのコピー処理中解除
                isSortRule2Coping = false;
            }
        }

        /// <summary>
        /// 仕分けルール３TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void sortingRule3TabTextBox_TextChanged(object sender, EventArgs e) {
            // Mirror of the rule 1 handler for rule 3; together the three keep the single SORT 1
            // string the same on every tab.
            if (isInitialized && !isSortRule1Coping && !isSortRule2Coping) {
                tpgSortingRule3.Text = tpgSortingRule3.Text.Replace(SPACE, ASTERISK);
                // 仕分けルールのコピー処理中
                isSortRule3Coping = true;
                txtSortingRule1Message.Text = txtSortingRule3Message.Text;
                txtSortingRule2Message.Text = txtSortingRule3Message.Text;
                // 仕分けルールのコピー処理中解除
                isSortRule3Coping = false;
            }
        }

        /// <summary>
        /// ファイルボタン名TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void fileRenameItemTabTextBox_TextChanged(object sender, EventArgs e) {
            // Runs for the message box and all seven file buttons, but is skipped while the folder
            // handler is copying into the file boxes.
            if (isInitialized && !isFolderRenameItemCoping) {
                tpgFileRenameItem.Text = tpgFileRenameItem.Text.Replace(SPACE, ASTERISK);
                // リネーム項目のコピー処理中
                isFileRenameItemCoping = true;
                // File buttons 2 and 3 have no folder box, so only buttons 1, 4, 5, 6 and 7 are
                // copied, to folder buttons 1 to 5 in that order.
                txtFolderRenameItemButton1.Text = txtFileRenameItemButton1.Text;
                txtFolderRenameItemButton2.Text = txtFileRenameItemButton4.Text;
                txtFolderRenameItemButton3.Text = txtFileRenameItemButton5.Text;
                txtFolderRenameItemButton4.Text = txtFileRenameItemButton6.Text;
                txtFolderRenameItemButton5.Text = txtFileRenameItemButton7.Text;
                // リネーム項目のコピー処理中解除
                isFileRenameItemCoping = false;
            }
        }

        /// <summary>
        /// フォルダボタン名TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void folderRenameItemTabTextBox_TextChanged(object sender, EventArgs e) {
            // Reverse of the file handler, skipped while the file handler is copying into the
            // folder boxes.
            if (isInitialized && !isFileRenameItemCoping) {
                tpgFolderRenameItem.Text = tpgFolderRenameItem.Text.Replace(SPACE, ASTERISK);
                // リネーム項目のコピー処理中
                isFolderRenameItemCoping = true;
                // Each folder box goes back to the file box that reads the same element, so both
                // tabs keep showing one name per element.
                txtFileRenameItemButton1.Text = txtFolderRenameItemButton1.Text;
                txtFileRenameItemButton4.Text = txtFolderRenameItemButton2.Text;
                txtFileRenameItemButton5.Text = txtFolderRenameItemButton3.Text;
                txtFileRenameItemButton6.Text = txtFolderRenameItemButton4.Text;
                txtFileRenameItemButton7.Text = txtFolderRenameItemButton5.Text;
                // リネーム項目のコピー処理中解除
                isFolderRenameItemCoping = false;
            }
        }

        /// <summary>
        /// ファイル名文言TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void fileStringTabTextBox_TextChanged(object sender, EventArgs e) {
            // Plain marking; the FileString tab has one box and nothing linked to it.
            if (isInitialized) {
                tpgFileString.Text = tpgFileString.Text.Replace(SPACE, ASTERISK);
            }
        }

        /// <summary>
        /// フォルダ名文言TextBoxのTextが変更された時の処理です
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : TextBox</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.EventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void folderStringTabTextBox_TextChanged(object sender, EventArgs e) {
            // Plain marking for the FolderString tab, which also has a single box.
            if (isInitialized) {
                tpgFolderString.Text = tpgFolderString.Text.Replace(SPACE, ASTERISK);
            }
        }

        /// <summary>
        /// 文言設定ファイルの保存
        /// </summary>
        /// <param name="sender">
        /// 引数説明 :
        /// <para>型 : System.Object</para>
        /// <para>オブジェクト構造 : frmPanelString</para>
        /// </param>
        /// <param name="e">
        /// 引数説明 :
        /// <para>型 : System.Windows.Forms.FormClosingEventArgs</para>
        /// <para>オブジェクト構造 : </para>
        /// </param>
        private void frmPanelString_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs for every close, but saves only after btnSave_Click set OK; Cancel or any other
            // close leaves the stores untouched.
            if (this.DialogResult == DialogResult.OK) {
                // Gets the same store and list that Initialize loaded from, so changes are made on
                // those shared objects before being saved.
                MessageDataAccess messageDataAccess = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().PanelMessageDataAccess;
                List<RenameElement> elementList = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.ReNameSetting.ScanRenameElementList;

                // 入力文言を文言設定用の文言クラスに格納
                messageDataAccess.SetMessage(CATEGORY, 1, txtDirectoryMessage1.Text);
                // Puts back the "：{0}" placeholder that Initialize removed for display.
                messageDataAccess.SetMessage(CATEGORY, 2, txtDirectoryMessage2.Text + "：{0}");
                messageDataAccess.SetMessage(CATEGORY, 3, txtDirectoryButton.Text);
                messageDataAccess.SetMessage(JOB, 1, txtUseButtonMessage1.Text);
                messageDataAccess.SetMessage(JOB, 2, txtUseButtonMessage2.Text + "：{0}");
                messageDataAccess.SetMessage(JOB, 3, txtUseButtonButton.Text);
                // SORT 1 is written three times, once per rule tab; the last write, from rule 3,
                // is the one kept, and the linked boxes normally make all three the same.
                messageDataAccess.SetMessage(SORT, 1, txtSortingRule1Message.Text);
                messageDataAccess.SetMessage(CUSTOM, 1, txtSortingRule1Button1.Text);
                messageDataAccess.SetMessage(CUSTOM, 2, txtSortingRule1Button2.Text);
                messageDataAccess.SetMessage(CUSTOM, 3, txtSortingRule1Button3.Text);
                messageDataAccess.SetMessage(CUSTOM, 4, txtSortingRule1Button4.Text);
                messageDataAccess.SetMessage(CUSTOM, 5, txtSortingRule1Button5.Text);
                messageDataAccess.SetMessage(CUSTOM, 10, txtSortingRule1Button6.Text);
                // Keys must match the mapping in Initialize exactly, or text will be saved under a
                // different number from the one it was loaded from.
                messageDataAccess.SetMessage(SORT, 1, txtSortingRule2Message.Text);
                messageDataAccess.SetMessage(CUSTOM, 6, txtSortingRule2Button1.Text);
                messageDataAccess.SetMessage(CUSTOM, 11, txtSortingRule2Button2.Text);
                messageDataAccess.SetMessage(CUSTOM, 7, txtSortingRule2Button3.Text);
                messageDataAccess.SetMessage(CUSTOM, 12, txtSortingRule2Button4.Text);
                messageDataAccess.SetMessage(CUSTOM, 8, txtSortingRule2Button5.Text);
                messageDataAccess.SetMessage(CUSTOM, 13, txtSortingRule2Button6.Text);
                messageDataAccess.SetMessage(SORT, 1, txtSortingRule3Message.Text);
                messageDataAccess.SetMessage(CUSTOM, 9, txtSortingRule3Button1.Text);
                messageDataAccess.SetMessage(CUSTOM, 14, txtSortingRule3Button2.Text);
                messageDataAccess.SetMessage(CUSTOM, 15, txtFileRenameItemMessage.Text);
                // Indexing assumes the list has at least seven elements; if it has fewer, an index
                // error is thrown during closing.
                elementList[0].Name = txtFileRenameItemButton1.Text;
                elementList[1].Name = txtFileRenameItemButton2.Text;
                elementList[2].Name = txtFileRenameItemButton3.Text;
                elementList[3].Name = txtFileRenameItemButton4.Text;
                elementList[4].Name = txtFileRenameItemButton5.Text;
                elementList[5].Name = txtFileRenameItemButton6.Text;
                elementList[6].Name = txtFileRenameItemButton6.Text;
                messageDataAccess.SetMessage(CUSTOM, 16, txtFolderRenameItemMessage.Text);
                // Elements 0, 3, 4, 5 and 6 are written again from the folder boxes, so for those
                // the folder values are what get saved.
                elementList[0].Name = txtFolderRenameItemButton1.Text;
                elementList[3].Name = txtFolderRenameItemButton2.Text;
                elementList[4].Name = txtFolderRenameItemButton3.Text;
                elementList[5].Name = txtFolderRenameItemButton4.Text;
                elementList[6].Name = txtFolderRenameItemButton5.Text;
                messageDataAccess.SetMessage(CUSTOM, 17, txtFileStringMessage.Text);
                messageDataAccess.SetMessage(CUSTOM, 18, txtFolderStringMessage.Text);
                // 文言設定ファイルを更新
                messageDataAccess.DataSave(@AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.Message + "/Jp/PanelManagerMessage.xml");
                // ファイルリネーム設定を更新
                SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().SortDataAccess.RenameDataSave();
            }
        }
    }
}
