/*
 * Loads FTP server settings from a registry access object into the dialog, lets the user edit them
 * and writes them back only after validation passes. On Load, Init first applies the captions from
 * the shared resource manager through strInit, then copies the port, root folder, user name,
 * password, proxy flag and anonymous flag into the controls. Save click runs CheckFrmFTPSetting,
 * then Save, then closes with DialogResult.OK. The resource manager and message access are static
 * and shared by every instance, while each dialog owns its own m_regAccess. The anonymous checkbox
 * decides whether the user and password controls are enabled, both at load and whenever it
 * changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DRADEVIO.CommonControl.Utilities;
using SortManagerSetting.Common;
using SortManagerSetting.Control;

namespace SortManagerSetting.FTP
{
    /// <summary>
    /// FTPサーバー設定画面
    /// </summary>
    public partial class frmFTPSetting : System.Windows.Forms.Form
    {
        #region 部品定義

        /// <summary>
        /// 必須設定コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// ソート参照ボタン
        /// </summary>
        private System.Windows.Forms.Button btnSortLocal;

        /// <summary>
        /// ソートルートテクスト
        /// </summary>
        private System.Windows.Forms.TextBox txtSortLocal;

        /// <summary>
        /// テクスト
        /// </summary>
        private System.Windows.Forms.TextBox txtSortPortNo;

        /// <summary>
        /// ソートルートラベル
        /// </summary>
        private System.Windows.Forms.Label lblSortLocal;

        /// <summary>
        /// ソートポートラベル
        /// </summary>
        private System.Windows.Forms.Label lblSortPortNo;

        /// <summary>
        /// 保存ボタン
        /// </summary>
        private System.Windows.Forms.Button btnSave;


        /// <summary>
        /// proxyチェック区分チェックボックス
        /// </summary>
        private System.Windows.Forms.CheckBox chkProx;

        /// <summary>
        /// ユーザー設定グループ
        /// </summary>
        private System.Windows.Forms.GroupBox grbSortUser;

        /// <summary>
        /// ソートパスワードテクスト
        /// </summary>
        private System.Windows.Forms.TextBox txtSortPass;

        /// <summary>
        /// ソートユーザーテクスト
        /// </summary>
        private System.Windows.Forms.TextBox txtSortUser;

        /// <summary>
        /// ソートパスワードラベル
        /// </summary>
        private System.Windows.Forms.Label lblSortPass;


        /// <summary>
        /// ソートユーザーラベル
        /// </summary>
        private System.Windows.Forms.Label lblSortUser;

        /// <summary>
        /// Anonymousチェック区分チェックボックス
        /// </summary>
        private System.Windows.Forms.CheckBox chkSortAnonymous;
        #endregion

        #region "クラス、グローバル変数"

        /// <summary>
        /// リソーススープラオブジェクト
        /// </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// メッセージデータアクセスオブジェクト
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg
            = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary> 
        /// Registryアクセスクラス 
        /// </summary>
        private DRADEVIO.CommonControl.Access.RegCommon m_regAccess
            = new DRADEVIO.CommonControl.Access.RegCommon();

        #endregion

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public frmFTPSetting()
        {         
            // Must run before Load fires, because Init writes to every control that
            // InitializeComponent creates.
            InitializeComponent();

        }

        /// <summary>
        /// 画面のLoadイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの引数</param>
        private void frmFTPSetting_Load(object sender, EventArgs e)
        {
            // The bool from Init is ignored, so on failure the dialog still opens, with only the
            // fields set before the exception filled in.
            Init();
        }

        /// <summary>
        /// 画面のInit関数
        /// </summary>
        /// <returns>初期化の結果</returns>
        private bool Init()
        {
            bool result = true;

            // Any exception stops the remaining reads, so later controls keep their designer
            // defaults while earlier ones already hold registry values.
            try
            {
                // リソースファイル処理
                strInit();

                //SortManagerサービスの状態によって、ボタンの非表示/表示処理
                if (InternalDataControlSingleton.GetInstance().SortManagerService == 2)
                {
                    // When the singleton reports service state 2, nothing can be saved from this
                    // dialog and only Cancel closes it, though the fields stay editable.
                    btnSave.Enabled = false;
                }

                // The port comes back as a number and is shown as text, so the validation in
                // CheckFrmFTPSetting parses it again on save.
                txtSortPortNo.Text = this.m_regAccess.GetPortNo().ToString();

                // txtSortLocal is read-only, so after this load only the folder browser in
                // btnSortLocal_Click can change it.
                txtSortLocal.Text = this.m_regAccess.GetRootFolder();

                txtSortUser.Text = this.m_regAccess.GetUserName();

                txtSortPass.Text = this.m_regAccess.GetPassword();

                chkProx.Checked = this.m_regAccess.IsProxy();

                // Setting Checked raises chkAnonymous_CheckedChanged only when the value differs
                // from the current false default, so the explicit branch below is what covers the
                // unchanged case.
                chkSortAnonymous.Checked = this.m_regAccess.GetAnonymous();

                if (chkSortAnonymous.Checked == false)
                {
                    lblSortUser.Enabled = true;
                    txtSortUser.Enabled = true;

                    lblSortPass.Enabled = true;
                    txtSortPass.Enabled = true;
                }
                else
                {
                    lblSortUser.Enabled = false;
                    txtSortUser.Enabled = false;

                    lblSortPass.Enabled = false;
                    txtSortPass.Enabled = false;
                }
                // Keeps the IME off so typing in the port box goes straight through the digit
                // filter in txtSortPortNo_KeyPress.
                this.txtSortPortNo.ImeMode = ImeMode.Disable;
            }
            catch (Exception ex)
            {
                result = false;

                // The log entry is the stack trace, a line break, then the exception message after
                // a bracketed label, the same format used by the other catch blocks.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                    ex.StackTrace + "\r\n" +
                                    "[メッセージ]" +
                                    ex.Message);
            }

            // Returns false only when an exception was caught; a missing registry value is not
            // treated as a failure here.
            return result;
        }

        /// <summary>
        /// 画面の文字初期化処理
        /// </summary>
        private void strInit()
        {
            //FTPサーバーの設定
            this.Text = rm.GetString("STR3_FRM_1");
            //ユーザー設定
            grbSortUser.Text = rm.GetString("STR3_GRB_1");
            //ポート番号：
            lblSortPortNo.Text = rm.GetString("STR3_LBL_1");
            //ルートフォルダ
            lblSortLocal.Text = rm.GetString("STR3_LBL_2");
            //ユーザー名
            lblSortUser.Text = rm.GetString("STR3_LBL_3");
            //パスワード
            lblSortPass.Text = rm.GetString("STR3_LBL_4");
            //Anonymous
            chkSortAnonymous.Text = rm.GetString("STR3_CHK_1");
            //プロキシサーバーを経由してFTPサーバーにアクセスする
            chkProx.Text = rm.GetString("STR3_CHK_2");
            //参照
            btnSortLocal.Text = rm.GetString("STR3_BTN_1");
            //保存
            btnSave.Text = rm.GetString("STR3_BTN_2");
            //キャンセル
            btnCancel.Text = rm.GetString("STR3_BTN_3");
        }

        /// <summary>
        /// 保存クリックイベント関数
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの引数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //入力値のチェック処理
            if (CheckFrmFTPSetting())
            {
                //レジストリ書き込み処理
                Save();
                //OKボタン

                DialogResult = DialogResult.OK;
                //このモーダル ダイアログボックスの処理を閉じる
                Close();

            }
        }

        /// <summary>
        /// キャンセルクリックイベント関数
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの引数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
           //このモーダル ダイアログボックスの処理を閉じる
            Close();          
        }

        /// <summary>
        /// Anonymousチェック変更イベント関数
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの引数</param>
        private void chkAnonymous_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the same enable rule as Init: anonymous checked disables the user and
            // password label and box, unchecked enables them.
            if (chkSortAnonymous.Checked == false)
            {
                lblSortUser.Enabled = true;
                txtSortUser.Enabled = true;

                lblSortPass.Enabled = true;
                txtSortPass.Enabled = true;
            }
            else
            {
                lblSortUser.Enabled = false;
                txtSortUser.Enabled = false;

                lblSortPass.Enabled = false;
                txtSortPass.Enabled = false;
            }
        }

        /// <summary>
        /// 保存関数
        /// </summary>
        private void Save()
        {
            // Port is written as the raw text, which CheckFrmFTPSetting has already confirmed lies
            // between 1 and 65535.
            this.m_regAccess.SetPortNo(txtSortPortNo.Text);
            this.m_regAccess.SetRootFolder(txtSortLocal.Text);
            this.m_regAccess.SetAnonymous(chkSortAnonymous.Checked);
            // User name and password are written even when anonymous is checked, taking whatever
            // the disabled boxes hold.
            this.m_regAccess.SetUserName(txtSortUser.Text);
            this.m_regAccess.SetPassword(txtSortPass.Text);
            this.m_regAccess.SetProxy(chkProx.Checked);

            return;
        }

        /// <summary>
        /// 保存ボタンをクリックの時チェック関数
        /// </summary>
        private bool CheckFrmFTPSetting()
        {
            // Checks run in a fixed order and stop at the first failure, so only one field is
            // flagged per click; true is returned only when every applicable check passes.
            bool result = true;

            try
            {
                #region 下記のデータ有効性をシステムで確認すること
                //ポート番号ー必須入力項目 １～６５５３５内の数字（sort.ports.port）
                //ルートフォルダー必須入力項目 数字、アルファベット、記号が使用可能（sort.folder.root）
                #endregion

                txtSortPortNo.BackColor = Color.Empty;
                // Colors are reset first so a field flagged red by an earlier failed attempt does
                // not stay red after it is corrected.
                txtSortLocal.BackColor = Color.Empty;
                txtSortUser.BackColor = Color.Empty;
                txtSortPass.BackColor = Color.Empty;


                // Each failure shows a message from group "3" with its own number, marks the box
                // red and moves focus there so the user can correct it.
                if (txtSortPortNo.Text.Length == 0)
                {
                    //メッセージを output
                    Control.MessageControl.OutPutMessage(
                        msg.GetMessage("3", 
                        1, 
                        EnumMsgTypeID.ERR.ToString()));

                    txtSortPortNo.BackColor = Color.Red;
                    txtSortPortNo.Focus();
                    result = false;
                }
                else if (Int32.Parse(txtSortPortNo.Text) < 1 || Int32.Parse(txtSortPortNo.Text) > 65535)
                {
                    //メッセージを output
                    Control.MessageControl.OutPutMessage(
                        msg.GetMessage(
                        "3",
                        4,
                        EnumMsgTypeID.ERR.ToString()));

                    // Example: "0" parses to 0 and "70000" to 70000; both fail the range check and
                    // show message 4. Text that is not a number makes Int32.Parse throw, which
                    // lands in the catch below.
                    txtSortPortNo.BackColor = Color.Red;
                    txtSortPortNo.Focus();
                    result = false;
                }
                else if (txtSortLocal.Text.Length == 0)
                {
                    //メッセージを output
                    Control.MessageControl.OutPutMessage(
                        msg.GetMessage(
                        "3", 
                        2,
                        EnumMsgTypeID.ERR.ToString()));

                    // An empty root folder gets message 2, checked only after the port has passed.
                    txtSortLocal.BackColor = Color.Red;
                    txtSortLocal.Focus();
                    result = false;
                }
                else if (txtSortLocal.Text.Length > 255)
                {
                    //メッセージを output
                    Control.MessageControl.OutPutMessage(
                        msg.GetMessage(
                        "3",
                        3,
                        EnumMsgTypeID.ERR.ToString()));

                    // A path longer than 255 characters gets message 3; a path of exactly 255
                    // passes.
                    txtSortLocal.BackColor = Color.Red;
                    txtSortLocal.Focus();
                    result = false;
                }
                else if (chkSortAnonymous.Checked == false )
                {
                    // User and password are checked only when anonymous is off; an empty password
                    // is accepted, only an empty user name is rejected with message 6.
                    if (txtSortUser.Text.Length == 0)
                    {
                        //メッセージを output
                        Control.MessageControl.OutPutMessage(
                             msg.GetMessage(
                             "3",
                             6,
                             EnumMsgTypeID.ERR.ToString()));

                        txtSortUser.BackColor = Color.Red;
                        txtSortUser.Focus();
                        result = false;
                    }
                    else if (StrCommon.HaveEMChar(txtSortUser.Text))
                    {
                        //メッセージを output
                        Control.MessageControl.OutPutMessage(
                            msg.GetMessage(
                            "3",
                            5,
                            EnumMsgTypeID.ERR.ToString()));


                        // The user name and password share message 5 when StrCommon.HaveEMChar
                        // returns true, and the user name is checked before the password.
                        txtSortUser.BackColor = Color.Red;
                        txtSortUser.Focus();
                        result = false;
                    }
                    else if (StrCommon.HaveEMChar(txtSortPass.Text))
                    {
                        //メッセージを output
                        Control.MessageControl.OutPutMessage(
                            msg.GetMessage(
                            "3",
                            5,
                            EnumMsgTypeID.ERR.ToString()));

                        txtSortPass.BackColor = Color.Red;
                        txtSortPass.Focus();
                        result = false;
                    }
                    

                   
                }

            }
            catch (Exception ex)
            {
                // An exception is only logged, with no message box, and returns false, so
                // btnSave_Click neither saves nor closes.
                result = false;
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                            ex.StackTrace + "\r\n" +
                                            "[メッセージ]" +
                                            ex.Message);
            }
            return result;
        }

        /// <summary>
        /// テキスト違いの処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの引数</param>
        private void txtSortPortNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Keys outside '0' to '9' are suppressed, except backspace (0x8), which is allowed so
            // the user can still delete digits.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                //削除文字以外、処理を行います
                if (e.KeyChar != 0x8)
                {
                    // Handled set to true stops the character from reaching the text box; this
                    // filter only sees typed keys, not text set from code.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// ソート参照ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの引数</param>
        private void btnSortLocal_Click(object sender, System.EventArgs e)
        {
            try
            {
                //フォルダ参照処理
                FolderBrowserDialog folderDlg = new FolderBrowserDialog();    // フォルダブラウザオブジェクト作成
                folderDlg.Description = rm.GetString("STR3_DES_1");        // ダイアログの上部に表示する説明テキスト
                // Starting at MyComputer lets the user pick a folder on any drive.
                folderDlg.RootFolder = Environment.SpecialFolder.MyComputer; // マイコンピュータのエントリは消せません
                                                                             // ユーザーが選択したフォルダの表示
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result replaces the path; cancelling the browser keeps the
                    // previous root folder.
                    this.txtSortLocal.Text = folderDlg.SelectedPath;
                }

                // The dialog is released after use whether or not a folder was chosen, as long as
                // no exception was thrown before this line.
                folderDlg.Dispose();
            }
            catch (Exception ex)
            {
                // Errors while browsing are only logged, and the root folder text is left
                // unchanged.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error,
                                             ex.StackTrace + "\r\n" +
                                             "[メッセージ]" +
                                             ex.Message);
            }
        }
    }
}
