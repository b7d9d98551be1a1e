/*
 * Takes a license key typed into six boxes and registers it by running an external license tool,
 * using keys already stored in the current user's registry. On load it checks the current license
 * through LisenceControl, shows first-run or trial-expired messages, loads the stored server and
 * upgrade keys, and then sets the labels, choosing the prompt by whether a server key was found.
 * The register button checks and joins the boxes, puts the typed key together with the stored
 * keys, and acts on the tool's exit code: it closes with OK, shows a message, or keeps the new key
 * and resets the form for another entry. m_LicenseKey and m_LicenseKeyUpg are the state shared by
 * all these steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using DRADEVIO.CommonControl.Control;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using System.Diagnostics;
using SortManagerSetting.Definition;

namespace SortManagerSetting.Forms.Version
{
    public partial class frmLicense : Form
    {

        #region フィールド

        /// <summary>
        /// メッセージ管理用データアクセス
        /// </summary>
        private static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;
        /// <summary>
        /// サーバライセンスキー名の格納先キー
        /// </summary>
        private const string m_conStrKey = @"Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人";
        /// <summary>
        /// サーバライセンスキー名
        /// </summary>
        private const string m_conLicense = "LicenseKey";
        /// <summary>
        /// サーバアップライセンスキー値の格納先キー
        /// </summary>
        private const string m_conLicenseUpg = "LicenseKeyUpg";
        /// <summary>
        /// 画面表示用メッセージ管理用リソース
        /// </summary>
        static private System.Resources.ResourceManager rm = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;
        /// <summary>
        /// 初回起動か否か
        /// </summary>
        private bool m_IsFirst;
        /// <summary>
        /// 試用期間切れか否か
        /// </summary>
        private bool m_IsTrialOver;
        /// <summary>
        /// レジストリに保存されているサーバのライセンスキー
        /// </summary>
        private string m_LicenseKey;
        /// <summary>
        /// レジストリに保存されているサーバアップライセンスキー
        /// </summary>
        private string m_LicenseKeyUpg;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化を行う。
        /// </summary>
        /// <param name="IsFirst">初回起動か否か</param>
        public frmLicense(bool IsFirst)
        {
            // Stored before InitializeComponent and read only in frmLicense_Load, where it decides
            // whether the first-run message is shown.
            m_IsFirst = IsFirst;

            InitializeComponent();
        }

        #endregion
           #region privateメソッド
        /// <summary>
        /// 初期化
        /// </summary>
        private void InitStrings()
        {
            // フォーム名の初期化
            this.Text = rm.GetString("STR16_FRM_1");
            // ライセンスキーの初期化
            this.labelLicenseKey.Text = rm.GetString("STR16_LBL_1");

            // The prompt depends on m_LicenseKey, so this must run after
            // LoadLicensKeysFromRegistry or after a registration has set the field; when the form
            // is shown again after exit code 9, it switches to the additional-license text.
            if (m_LicenseKey != null)
            {
                // ライセンス認証済の場合
                // サーバアプリの追加ライセンス認証用のメッセージを設定
                this.labelMessage.Text = rm.GetString("STR16_LBL_8");
            }
            else
            {
                // ライセンス未認証の場合
                // サーバアプリのライセンス認証用のメッセージを設定
                this.labelMessage.Text = rm.GetString("STR16_LBL_7");
            }
            // プロキシボタンの設定
            this.buttonProxy.Text = rm.GetString("STR16_BTN_1");
            // 認証ボタンの設定
            this.buttonRegister.Text = rm.GetString("STR16_BTN_2");
            // キャンセルボタンの設定
            this.buttonCancel.Text = rm.GetString("STR16_BTN_3");

            // 入力項目の入力値
            textBoxLicenseKey1.Text = "";
            // Clearing all six boxes means that after a registration the form starts with empty
            // input, so the next key must be typed in full.
            textBoxLicenseKey2.Text = "";
            textBoxLicenseKey3.Text = "";
            textBoxLicenseKey4.Text = "";
            textBoxLicenseKey5.Text = "";
            textBoxLicenseKey6.Text = "";

        }
        /// <summary>
        /// プロキシボタンを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonProxy_Click(object sender, EventArgs e)
        {
            // The proxy dialog is shown modally and its result is not checked; registration
            // happens only when the user presses the register button.
            frmProxy frm = new frmProxy();
            frm.ShowDialog();
        }

        /// <summary>
        /// 認証ボタンを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRegister_Click(object sender, EventArgs e)
        {
            String licenseKey = null;

            //入力チェック
            if (!ValidateInputAndBuildKey(out licenseKey))
            {
                // エラーメッセージの出力
                MessageControl.OutPutMessage(msg.GetMessage("16", 1));
                // Returning here skips the try/finally below, so empty boxes cause no tool run, no
                // cursor change and no exit-code handling.
                return;
            }

            // エラーコード取得領域を初期化
            int result = -1;
            // Every exit from this try passes through finally, including the return after codes 9
            // and 10, so the switch there is the one place that reacts to result.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // ライセンス認証に使用するキー情報の格納先
                List<String> licenseKeys = new List<String>();

                // ライセンスキー登録がある場合は認証用のキーに格納
                if (m_LicenseKey != null)
                {
                    // The stored server key goes first and the stored upgrade key second, and that
                    // order is kept when the list is joined with commas for the tool.
                    licenseKeys.Add(m_LicenseKey);
                }

                // ライセンスキー登録がある場合は認証用のキーに格納
                if (m_LicenseKeyUpg != null)
                {
                    // Cases for the count check below: no stored keys gives [typed]; only a server
                    // key gives [server, typed]; both stored gives [server, upgrade], and the
                    // typed key is not sent.
                    licenseKeys.Add(m_LicenseKeyUpg);
                }

                // ライセンス認証用のキーにセットするキーが足りない場合
                if (licenseKeys.Count < 2)
                {
                    // 入力パラメータから取得したキーを追加
                    licenseKeys.Add(licenseKey);
                }

                // ライセンスコントロールを使用してライセンス認証
                result = ExecuteLisenceRegistCommand(licenseKeys.ToArray(), (60 * 1000) * 3);

                // エラーコードに応じた認証処理を判定
                if (result == 9)
                {
                    // サーバライセンスに登録処理
                    m_LicenseKey = licenseKey;
                }
                else if (result == 10)
                {
                    // サーバアップグレードライセンスに登録処理
                    m_LicenseKeyUpg = licenseKey;
                }
                // The timeout above is (60 * 1000) * 3 = 180000 ms, three minutes. This return
                // still runs finally, where result picks the outcome; for 9 and 10 the typed key
                // is already kept in the matching field.
                return;
            }
            catch (Exception)
            {
                // Any exception from starting or waiting on the tool, or from the steps before it,
                // becomes -1 and falls to the default error message.
                result = -1;
            }
            finally
            {
                Cursor.Current = Cursors.Default;

                // エラーコードに応じた認証処理を判定
                switch (result)
                {
                    // Exit code 0 ends the dialog with DialogResult.OK, so the caller can tell a
                    // registration apart from a cancel.
                    case 0:
                        // [OK] ボタンが押された場合
                        DialogResult = DialogResult.OK;
                        // フォームを閉じる
                        this.Close();
                        break;

                    case 3:
                        // メッセージ出力
                        MessageControl.OutPutMessage(msg.GetMessage("16", 5));
                        break;

                    // Codes 9 and 10 keep the form open: it is hidden, pending messages are
                    // processed, InitStrings clears the boxes and refreshes the prompt from the
                    // updated m_LicenseKey, and the form is shown again for the next key.
                    case 9:
                    case 10:
                        //以下共通処理
                        this.Hide();
                        Application.DoEvents();
                        InitStrings();
                        this.Show();
                        break;

                    // Any other code, including -1 from a failed run, shows the general failure
                    // message.
                    default:
                        // メッセージ出力
                        MessageControl.OutPutMessage(msg.GetMessage("16", 2));
                        break;
                }

            }
        }
        
        /// <summary>
        /// 入力チェックを行い、可能であればキーを生成
        /// </summary>
        /// <param name="licenseKey"></param>
        /// <returns></returns>
        private Boolean ValidateInputAndBuildKey(out String licenseKey)
        {
            // Assigned first because an out parameter must be set on every return path; callers
            // get null whenever false is returned.
            licenseKey = null;

            // ライセンスキー1から順にテキストボックスの値を取得
            if ((textBoxLicenseKey1.Text == null) || (textBoxLicenseKey1.Text.Equals("")))
            {
                return false;
            }

            if ((textBoxLicenseKey2.Text == null) || (textBoxLicenseKey2.Text.Equals("")))
            {
                return false;
            }

            if ((textBoxLicenseKey3.Text == null) || (textBoxLicenseKey3.Text.Equals("")))
            {
                return false;
            }

            if ((textBoxLicenseKey4.Text == null) || (textBoxLicenseKey4.Text.Equals("")))
            {
                return false;
            }
            if ((textBoxLicenseKey5.Text == null) || (textBoxLicenseKey5.Text.Equals("")))
            {
                return false;
            }
            if ((textBoxLicenseKey6.Text == null) || (textBoxLicenseKey6.Text.Equals("")))
            {
                return false;
            }

            // 入力された値を使用して、ライセンスキーを生成
            licenseKey = textBoxLicenseKey1.Text + textBoxLicenseKey2.Text + textBoxLicenseKey3.Text +
                         textBoxLicenseKey4.Text + textBoxLicenseKey5.Text + textBoxLicenseKey6.Text;

            // The boxes are joined with no separators; each box is limited to four characters by
            // MaxLength, so six full groups make one 24-character key without hyphens.
            return true;
        }

        /// <summary>
        /// キャンセルボタンを押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // フォームを閉じる
            Close();
        }

        /// <summary>
        /// 表示前イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLicense_Load(object sender, EventArgs e)
        {
            // Only the two license exceptions are caught here; an invalid license is ignored so
            // the user can still enter a key, and any other exception leaves this handler.
            try
            {
                // ライセンスコントロールを使用してライセンスのアクティベート
                LisenceControl lisence = new LisenceControl();
                lisence.ValidateLisence();
            }
            catch (OutOfDateTrialException)
            {
                // 試用期間切れの場合
                m_IsTrialOver = true;
            }
            catch (InvalidLisenceException)
            {
                // 無効なライセンスの場合
            }

            // 初回起動の場合
            if (m_IsFirst)
            {
                // メッセージ出力
                MessageControl.OutPutMessage(msg.GetMessage("16", 3));

            }
            // 試用期間切れの場合
            if (m_IsTrialOver)
            {
                // メッセージ出力
                MessageControl.OutPutMessage(msg.GetMessage("16", 4));
            }

            //レジストリからライセンスキーを取得
            LoadLicensKeysFromRegistry();

            // 初期化
            InitStrings();
        }


        /// <summary>
        /// レジストリからライセンスキーを取得
        /// レジストリに登録されていない場合はNULL値が取得される
        /// 取得範囲はCurrentUser\Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人
        /// サーバライセンスレジストリ：CurrentUser\Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人\LicenseKey
        /// サーバアップライセンスレジストリ：CurrentUser\Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人\LicenseKeyUpg
        /// </summary>
        /// <returns>なし</returns>
        protected void LoadLicensKeysFromRegistry()
        {
            try
            {
                // 指定されたサブキーを開く
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(m_conStrKey, false))
                {
                    // レジストリキーがNULLの場合
                    if (rk == null)
                    {
                        // A missing subkey leaves both key fields null, and so does a missing
                        // value under an existing subkey, since GetValue then returns null;
                        // InitStrings and buttonRegister_Click read null as no stored key.
                        return;
                    }

                    // ライセンスキー名に対して、登録されている値を取得する
                    this.m_LicenseKey = (string)rk.GetValue(m_conLicense);

                    // アップライセンスキー名に対して、登録されている値を取得する
                    this.m_LicenseKeyUpg = (string)rk.GetValue(m_conLicenseUpg);

                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors, including a stored value that is not a string and fails the cast, are
                // logged with the stack trace and not rethrown, so loading goes on with whatever
                // fields were already set.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, string.Format("レジストリキー取得に失敗しました[{0}]。\r\n{1}", m_conStrKey, ex.StackTrace));
            }
        }
        /// <summary>
        /// ライセンス登録コマンド実行
        /// </summary>
        /// <param name="licenseKeys">ライセンスキー</param>
        /// <param name="Timeout">終了待ちのタイムアウト(ミリ秒)</param>
        /// <returns>終了コード</returns>
        protected int ExecuteLisenceRegistCommand(string[] licenseKeys, int Timeout)
        {
            // ライセンス登録コマンド実行
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // 引数の区切りとなる空白と引用符はキーに含めない
            foreach (char c in string.Join(",", licenseKeys))
            {
                // Example: keys {"AB CD", "EF"} join to "AB CD,EF" and become "ABCD,EF", so the
                // whole key list stays one argument.
                if (!char.IsWhiteSpace(c) && c != '"')
                {
                    sb.Append(c);
                }
            }
            // The finished command line is the key list, then IN, then 2, separated by single
            // spaces, e.g. "K1,K2 IN 2".
            sb.Append(" ");
            sb.Append("IN"); //起動プロセスの引数
            sb.Append(" ");
            sb.Append("2");  // 使用する製品のID
            
            ProcessStartInfo pInfo = new ProcessStartInfo(GetLicenseManagementToolFileName(), sb.ToString());
            // With UseShellExecute false the executable is started directly, and CreateNoWindow
            // keeps a console window from appearing.
            pInfo.CreateNoWindow = true;
            pInfo.UseShellExecute = false;
            Process p = Process.Start(pInfo);
            // The wait is limited to Timeout milliseconds; the exit code read next is the only
            // result passed back to buttonRegister_Click.
            p.WaitForExit(Timeout);
            int iExitCode = p.ExitCode;
            p.Close();
            // The logged arguments contain the license keys as they were sent.
            InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Info, string.Format("ExitCode=[{0}],CommandArgs=[{1}]", iExitCode, pInfo.Arguments));
            return iExitCode;
        }
        /// <summary>
        /// ライセンス管理ツールはインストールパッケージに同梱している為、絶対パスで渡していないです。
        /// </summary>
        /// <returns>ファイル名称</returns>
        protected string GetLicenseManagementToolFileName()
        {
            // A bare file name leaves finding the tool to the platform's process-start search
            // rules.
            return "LicenseManagement_install.exe";
        }
        #endregion
    }
}
