/*
 * Dialog for the log setting: whether logs are kept and for how many days, held in the singleton's
 * ProfessionalDataAccess and written to ProfessionalSetting.xml in the data folder. The
 * constructor sets a Cancel result, applies the strings and puts 365 in the days box. Load then
 * replaces that with the stored values, enables the days box from the log flag and disables Save
 * while the service status is executing. Save runs the owner's license check and IsLogSetting,
 * copies the inputs into m_LogSetting, updates and writes the file, then closes with OK. An
 * exception in Load or Save is logged with its stack trace and message, and the dialog stays open.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Professional;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using SortManagerSetting.Properties;
using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.Professional.SystemSetting
{
    /// <summary>
    /// ログ情報設定の設定画面
    /// </summary>
    public class frmLog : Form
    {
        /// <summary>
        /// ResourceManagerクラスのインスタンスを生成
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// MessageDataAccessクラスのインスタンスを生成
        /// </summary>
        private static MessageDataAccess msg = InternalDataControlSingleton.GetInstance().MessageDataAccess;

        /// <summary>
        /// プロフェッショナル設定情報
        /// </summary>
        private ProfessionalDataAccess m_ProfessionalControlData;

        /// <summary>
        /// ログ情報設定
        /// </summary>
        private LogSetting m_LogSetting;

        /// <summary>
        /// 保持ファイル
        /// </summary>
        private string m_SettingFile = AppDomain.CurrentDomain.BaseDirectory + EnumFolderName.DataFolderName.ToString() + "/ProfessionalSetting.xml";

        /// <summary>
        /// 画面ID
        /// </summary>
        private const string SCREEN_ID = "10";

        #region frmLog

        /// <summary>
        /// frmLogの初期化を行います。
        /// </summary>
        public frmLog()
        {
            //コンポーネントの初期化
            InitializeComponent();
            // The icon is set here in the constructor rather than at load time.
            Icon = Resources.start;

            //終了ステータスを設定
            DialogResult = System.Windows.Forms.DialogResult.Cancel;

            //画面ボタン・ラベルの文字列を初期化する
            InitString();

            //ログ保存期間の初期値
            this.txtLogSize.Text = "365";
        }

        /// <summary>
        /// 設定画面の各文字列の初期化・翻訳を行います。
        /// </summary>
        private void InitString()
        {
            //「ログ情報設定」
            this.Text = rm.GetString("STR10_FRM_1");
            //「ログ保存期間」
            this.lblLogSize.Text = rm.GetString("STR10_LBL_1");
            //「日」
            this.lblHundred.Text = rm.GetString("STR10_LBL_2");
            //「●『ログ保存期間』に設定された期間、ログを保存します。
            //●『ログ保存期間』に『0』を設定すると、ログの削除が行われません。」
            this.lblMsg.Text = rm.GetString("STR10_LBL_3");
            //「保存」
            this.btnSave.Text = rm.GetString("STR10_BTN_1");
            //「キャンセル」
            this.btnCancel.Text = rm.GetString("STR10_BTN_2");
        }

        #endregion

        #region 画面ボタン
        /// <summary>
        /// 画面ボタンの保存ボタンを押下した場合のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Needs the dialog to be shown with the main form as its owner.
            if (!((Main.frmMain)Owner).IsLicenseAttested()) return;

            try
            {
                // IsLogSetting returns true when the input is valid, the reverse of
                // frmFTP.CheckError.
                if (!IsLogSetting()) return;

                //入力された項目より各設定を更新する。
                m_LogSetting.IsLogFunction = this.chkLogFunction.Checked;
                // An empty box can only reach here with logging off, and then SaveDays keeps its
                // stored value; otherwise the text is parsed, for example "365" to 365, and 0
                // means logs are not deleted.
                if (this.txtLogSize.Text.Length > 0)
                {
                    m_LogSetting.SaveDays = Int32.Parse(this.txtLogSize.Text);
                }

                //取得したログ情報を更新
                m_ProfessionalControlData.UpdateLogSetting(m_LogSetting);

                // The setting is updated before the file is written; if the write throws, the
                // catch logs it and the dialog stays open.
                m_ProfessionalControlData.ProfessionalSettingDataSave(m_SettingFile);

                //終了ステータスを設定
                DialogResult = System.Windows.Forms.DialogResult.OK;

                //画面を閉じる
                Close();
            }
            catch (Exception ex)
            {
                //ログ出力処理
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]"
                                                                    + ex.Message);
            }
        }

        /// <summary>
        /// 画面ボタンのキャンセルボタンを押下した場合のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //終了ステータスを設定
            DialogResult = System.Windows.Forms.DialogResult.Cancel;

            //画面を閉じる
            Close();
        }
        #endregion

        /// <summary>
        /// 画面表示時の行う前処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLog_Load(object sender, EventArgs e)
        {
            // The data access is assigned here, so Save relies on Load having run first.
            try
            {
                //プロフェッショナル設定情報の取得
                this.m_ProfessionalControlData = InternalDataControlSingleton.GetInstance().ProfessionalDataAccess;

                //ログ情報設定情報の取得
                this.m_LogSetting = this.m_ProfessionalControlData.SelectLogSetting();

                //取得したログ情報を設定
                this.chkLogFunction.Checked = m_LogSetting.IsLogFunction;

                // Set explicitly because assigning an unchanged Checked value raises no
                // CheckedChanged event.
                if (this.chkLogFunction.Checked == true)
                {
                    this.txtLogSize.Enabled = true;
                }
                else
                {
                    this.txtLogSize.Enabled = false;
                }
                // This overwrites the constructor's default of 365 with the stored value.
                this.txtLogSize.Text = m_LogSetting.SaveDays.ToString();

                //動作中の場合は保存を押下できないようにする
                if (InternalDataControlSingleton.GetInstance().SortManagerService == (int)EnumExecStatus.Execing)
                {
                    //起動状態の場合は保存できないようにする
                    btnSave.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                //ログ出力処理
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]"
                                                                    + ex.Message);
            }

        }

        /// <summary>
        /// chkLogFunction CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLogFunction_CheckedChanged(object sender, EventArgs e)
        {
            // Clears an error colour left by a failed save, so toggling the checkbox removes the
            // mark.
            this.txtLogSize.BackColor = System.Drawing.Color.Empty;

            if (this.chkLogFunction.Checked == true)
            {
                this.txtLogSize.Enabled = true;
            }
            else
            {
                this.txtLogSize.Enabled = false;
            }
        }

        /// <summary>
        /// ログ情報設定の入力チェック
        /// </summary>
        /// <returns>
        /// true：エラーなし
        /// false:エラー発生
        /// </returns>
        private bool IsLogSetting()
        {
            // Reset first, so a box marked by an earlier attempt is cleared when it now passes.
            this.txtLogSize.BackColor = System.Drawing.Color.Empty;

            //ログ機能を使用する
            if (this.chkLogFunction.Checked == true)
            {
                //未入力
                if (String.IsNullOrEmpty(this.txtLogSize.Text.Trim()))
                {
                    //ログ保存期間を入力してください。
                    MessageUtil.outErrMsg(txtLogSize, SCREEN_ID, 1); //メッセージによって、バックカラーの設定を行います。
                    // False means an error, and the save is abandoned.
                    return false;
                }
            }

            // With logging off, any content passes, including an empty box.
            return true;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-generated cleanup of the component container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblHundred = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblLogSize = new System.Windows.Forms.Label();
            this.chkLogFunction = new System.Windows.Forms.CheckBox();
            this.txtLogSize = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(12, 66);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(335, 45);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "●『ログ保存期間』に設定された期間、ログを保存します。\r\n\r\n●『ログ保存期間』に『0』を設定すると、ログの削除が行われません。";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(271, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblHundred
            // 
            this.lblHundred.AutoSize = true;
            this.lblHundred.Location = new System.Drawing.Point(193, 37);
            this.lblHundred.Name = "lblHundred";
            this.lblHundred.Size = new System.Drawing.Size(17, 12);
            this.lblHundred.TabIndex = 0;
            this.lblHundred.Text = "日";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(190, 114);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblLogSize
            // 
            this.lblLogSize.AutoSize = true;
            this.lblLogSize.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLogSize.Location = new System.Drawing.Point(33, 37);
            this.lblLogSize.Name = "lblLogSize";
            this.lblLogSize.Size = new System.Drawing.Size(77, 12);
            this.lblLogSize.TabIndex = 0;
            this.lblLogSize.Text = "ログ保存期間：";
            // 
            // chkLogFunction
            // 
            this.chkLogFunction.AutoSize = true;
            this.chkLogFunction.Location = new System.Drawing.Point(14, 12);
            this.chkLogFunction.Name = "chkLogFunction";
            this.chkLogFunction.Size = new System.Drawing.Size(118, 16);
            this.chkLogFunction.TabIndex = 1;
            this.chkLogFunction.Text = "ログ情報を保存する";
            this.chkLogFunction.UseVisualStyleBackColor = true;
            this.chkLogFunction.CheckedChanged += new System.EventHandler(this.chkLogFunction_CheckedChanged);
            // 
            // txtLogSize
            // 
            this.txtLogSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLogSize.Location = new System.Drawing.Point(116, 34);
            this.txtLogSize.MaxLength = 3;
            this.txtLogSize.MaxValue = null;
            this.txtLogSize.MinValue = null;
            this.txtLogSize.Name = "txtLogSize";
            this.txtLogSize.Size = new System.Drawing.Size(71, 19);
            this.txtLogSize.TabIndex = 2;
            this.txtLogSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 149);
            this.Controls.Add(this.txtLogSize);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblHundred);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblLogSize);
            this.Controls.Add(this.chkLogFunction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ログ情報設定";
            this.Load += new System.EventHandler(this.frmLog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblHundred;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblLogSize;
        private System.Windows.Forms.CheckBox chkLogFunction;
        /// <summary>
        /// MaxLength 3 limits the retention period to at most 999 days.
        /// </summary>
        private SortManagerSetting.UserControls.Custom.UserControlNumericTextBox txtLogSize;

        #endregion
    }
}
