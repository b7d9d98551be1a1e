/*
 * Lets the user enter the BOX auto-fetch interval in minutes and hands it back to the caller of
 * this dialog. Both constructors build the designer controls and call Init, which loads the
 * on-screen texts from resources and presets DialogResult to Cancel; the second constructor also
 * pre-fills the current value. The register button checks the text and closes with OK, after which
 * the caller reads the number through GetInterval.
 */
using System;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;

namespace SortManagerSetting.Forms.Common.Box
{
    /// <summary>
    /// BOX自動取得 間隔設定フォーム
    /// </summary>
    public partial class frmInterval : Form
    {
        /// <summary> 画面機能ID </summary>
        private const string SCREEN_ID = "53";
        /// <summary> リソース構造体インスタンス </summary>
        private static System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;
        /// <summary> メッセージデータアクセスクラスインスタンス </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmInterval()
        {
            InitializeComponent();
            this.Icon = SortManagerSetting.Properties.Resources.start;

            Init();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="i">自動取得の間隔時間。</param>
        public frmInterval(int i)
        {
            InitializeComponent();
            this.Icon = SortManagerSetting.Properties.Resources.start;

            Init();
            // Pre-fills the box with the current interval, e.g. 30 shows as "30", so registering
            // it unchanged returns the same value.
            this.txtBoxInterval.Text = i.ToString();
        }

        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        /// <param name="sender">Event送信者</param>
        /// <param name="e">Eventデータ</param>
        private void btnRgst_Click(object sender, EventArgs e)
        {
            //入力エラー背景色元に戻す
            this.txtBoxInterval.BackColor = System.Drawing.Color.Empty;

            // Blank or whitespace-only input is rejected with message 1 of screen 53, and the box
            // is highlighted and focused so the user can correct it.
            if (this.txtBoxInterval.Text.Trim() == "")
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 1));
                this.txtBoxInterval.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtBoxInterval.Focus();
                return;
            }

            // The designer gives the numeric box a MaxValue of 1440 and no MinValue, so the lower
            // bound is checked here: "0" fails with message 2, while "1" passes.
            if (int.Parse(this.txtBoxInterval.Text) < 1)
            {
                MessageControl.OutPutMessage(msg.GetMessage(SCREEN_ID, 2));
                this.txtBoxInterval.BackColor = ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                this.txtBoxInterval.Focus();
                return;
            }
            // OK tells the caller that the value passed both checks and may be read.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender">Event送信者</param>
        /// <param name="e">Eventデータ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// コントロール初期化処理
        /// </summary>
        private void Init()
        {
            //リソースから文字列を取得する
            this.Text = rm.GetString("STR53_FRM_1");
            this.grbBoxInterval.Text = rm.GetString("STR53_GRB_1");
            this.lblBoxInterval.Text = rm.GetString("STR53_LBL_1");
            this.btnRgst.Text = rm.GetString("STR53_BTN_1");
            this.btnCancel.Text = rm.GetString("STR53_BTN_2");
            // Presets Cancel so that closing the window in any way other than a successful
            // register reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// BOX自動取得の間隔を返す。
        /// </summary>
        /// <returns>自動取得の間隔時間 (分)</returns>
        public int GetInterval()
        {
            // Meant to be read after the dialog returns OK; e.g. "15" yields 15 minutes.
            return int.Parse(this.txtBoxInterval.Text);
        }
    }
}
