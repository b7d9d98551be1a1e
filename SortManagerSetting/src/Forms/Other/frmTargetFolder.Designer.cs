using SortManagerSetting.Utility;

namespace SortManagerSetting.Forms.Other
{
    public class frmTargetFolder : System.Windows.Forms.Form
    {
        DRADEVIO.SortDataModels.Sort.OtherFileinfo m_OtherFileinfo;
        System.Collections.Generic.List<DRADEVIO.SortDataModels.Sort.OtherFileinfo> m_OtherFileList;
        System.Collections.Generic.List<DRADEVIO.SortDataModels.Panel.MFPInfo> m_MFPInfoList;

        /// <summary>
        /// 新規登録時のコンストラクタ
        /// </summary>
        /// <param name="list">監視フォルダ・他FAX受信BOXリスト</param>
        /// <param name="mfpInfoList">MFPリスト</param>
        public frmTargetFolder(System.Collections.Generic.List<DRADEVIO.SortDataModels.Sort.OtherFileinfo> list, System.Collections.Generic.List<DRADEVIO.SortDataModels.Panel.MFPInfo> mfpInfoList)
        {
            InitializeComponent();

            m_OtherFileinfo = new DRADEVIO.SortDataModels.Sort.OtherFileinfo();
            m_OtherFileList = list;
            m_MFPInfoList = mfpInfoList;

            Initialize();
        }

        /// <summary>
        /// 変更時のコンストラクタ
        /// </summary>
        /// <param name="info">監視フォルダ・他FAX受信BOX情報</param>
        /// <param name="list">監視フォルダ・他FAX受信BOXリスト</param>
        /// <param name="mfpInfoList">MFPリスト</param>
        public frmTargetFolder(DRADEVIO.SortDataModels.Sort.OtherFileinfo info, System.Collections.Generic.List<DRADEVIO.SortDataModels.Sort.OtherFileinfo> list, System.Collections.Generic.List<DRADEVIO.SortDataModels.Panel.MFPInfo> mfpInfoList)
        {
            InitializeComponent();

            m_OtherFileinfo = info;
            m_OtherFileList = list;
            m_MFPInfoList = mfpInfoList;

            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            //アイコン設定
            Icon = Properties.Resources.start;

            //文言設定
            InitStrings();

            //画面コントロール初期化
            this.userControlTargetFolder1.SetDisplayType(SortManagerSetting.Definition.EnumTargetFolderDisplayType.TargetFolder);

            if (!string.IsNullOrEmpty(m_OtherFileinfo.CheckFolder))
            {
                this.userControlTargetFolder1.txtFolderPath.Text = m_OtherFileinfo.CheckFolder;
            }
            else
            {
                string path = Utility.StringUtil.GetFolderPath(m_OtherFileinfo.SMBInfo.HostName, m_OtherFileinfo.SMBInfo.FilePath);
                this.userControlTargetFolder1.txtFolderPath.Text = path;
            }

            this.userControlTargetFolder1.txtUserName.Text = m_OtherFileinfo.SMBInfo.UserName;
            this.userControlTargetFolder1.txtPassword.Text = m_OtherFileinfo.SMBInfo.Password;

            this.chkIsRealTime.Checked = m_OtherFileinfo.IsRealTime;
            txtCheckInterval.Text = m_OtherFileinfo.CheckInterval.ToString();
            CheckEnable();
        }

        /// <summary>
        /// 文言設定
        /// </summary>
        private void InitStrings()
        {
            //コントロール文言設定
            this.userControlTargetFolder1.InitStrings();

            //文言設定
            this.Text = _RM.GetString("STR47_FRM_1");
            this.lblCheckInterval.Text = _RM.GetString("STR47_LBL_5");
            this.btnRegister.Text = _RM.GetString("STR47_BTN_3");
            this.btnCancel.Text = _RM.GetString("STR47_BTN_4");
            this.chkIsRealTime.Text = _RM.GetString("STR47_CHK_1");
        }

        /// <summary>
        /// 入力情報の取得
        /// </summary>
        /// <returns>監視フォルダ・他FAX受信BOX情報</returns>
        public DRADEVIO.SortDataModels.Sort.OtherFileinfo GetInfo()
        {
            return m_OtherFileinfo;
        }

        /// <summary>
        /// 使用の可否
        /// </summary>
        private void CheckEnable()
        {
            if (this.chkIsRealTime.Checked)
            {
                this.txtCheckInterval.Enabled = false;
            }
            else
            {
                this.txtCheckInterval.Enabled = true;
            }
        }

        private void btnRegister_Click(object sender, System.EventArgs e)
        {
            if (CheckError())
            {
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <remarks>
        /// 本メソッドは登録・変更ボタン押下イベントよりコールされます
        /// </remarks>
        /// <returns>エラーの場合true</returns>
        private bool CheckError()
        {
            this.userControlTargetFolder1.txtFolderPath.BackColor = System.Drawing.Color.Empty;
            this.userControlTargetFolder1.txtUserName.BackColor = System.Drawing.Color.Empty;
            this.txtCheckInterval.BackColor = System.Drawing.Color.Empty;

            //フォルダパスチェック
            if (this.userControlTargetFolder1.IsFolderPathError())
            {
                return true;
            }

            string folderPath = SortManagerSetting.Utility.StringUtil.GetFixedPathStringFormat(this.userControlTargetFolder1.txtFolderPath.Text.ToUpper());

            //自分自身を除外して、同一の監視フォルダ、他FAX受信BOXが登録されているか
            string srcStr;
            if (!string.IsNullOrEmpty(m_OtherFileinfo.CheckFolder))
            {
                srcStr = SortManagerSetting.Utility.StringUtil.GetFixedPathStringFormat(m_OtherFileinfo.CheckFolder.ToUpper());
            }
            else
            {
                srcStr = Utility.StringUtil.GetFolderPath(m_OtherFileinfo.SMBInfo.HostName, m_OtherFileinfo.SMBInfo.FilePath);
                if (srcStr != null)
                {
                    srcStr = srcStr.ToUpper();
                }
            }

            if (srcStr != folderPath)
            {
                //監視フォルダと重複
                foreach (DRADEVIO.SortDataModels.Sort.OtherFileinfo otherFileInfo in m_OtherFileList)
                {
                    string srcFolderPath = Utility.StringUtil.GetFolderPath(otherFileInfo.SMBInfo.HostName, otherFileInfo.SMBInfo.FilePath);
                    if ((otherFileInfo.CheckFolder != null && SortManagerSetting.Utility.StringUtil.GetFixedPathStringFormat(otherFileInfo.CheckFolder.ToUpper()) == folderPath) || (srcFolderPath != null && srcFolderPath.ToUpper() == folderPath))
                    {
                        //既に同じフォルダパスが登録されています。フォルダパスを確認して下さい。
                        SortManagerSetting.Control.MessageControl.OutPutMessage(msg.GetMessage("47", 6));
                        this.userControlTargetFolder1.txtFolderPath.Focus();

                        //エラーBGカラー設定
                        this.userControlTargetFolder1.txtFolderPath.BackColor = SortManagerSetting.Definition.ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                        return true;
                    }
                }
                //FAX転送先BOXと重複
                foreach (DRADEVIO.SortDataModels.Panel.MFPInfo mfpInfo in m_MFPInfoList)
                {
                    if (mfpInfo.FAXTransferSetting != null)
                    {
                        string faxTransferFolderPath = Utility.StringUtil.GetFolderPath(mfpInfo.FAXTransferSetting.SMBInfo.HostName, mfpInfo.FAXTransferSetting.SMBInfo.FilePath);
                        if ((mfpInfo.FAXTransferSetting.CheckFolder != null && SortManagerSetting.Utility.StringUtil.GetFixedPathStringFormat(mfpInfo.FAXTransferSetting.CheckFolder.ToUpper()) == folderPath) || (faxTransferFolderPath != null && faxTransferFolderPath.ToUpper() == folderPath))
                        {
                            SortManagerSetting.Control.MessageControl.OutPutMessage(msg.GetMessage("47", 7));
                            this.userControlTargetFolder1.txtFolderPath.Focus();

                            //エラーBGカラー設定
                            this.userControlTargetFolder1.txtFolderPath.BackColor = SortManagerSetting.Definition.ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                            return true;
                        }
                    }
                }
            }

            if (!this.chkIsRealTime.Checked)
            {
                //監視間隔入力チェック
                if (string.IsNullOrEmpty(this.txtCheckInterval.Text.Trim()))
                {
                    //監視間隔を入力して下さい。
                    SortManagerSetting.Control.MessageControl.OutPutMessage(msg.GetMessage("47", 3));
                    this.txtCheckInterval.Focus();

                    //エラーBGカラー設定
                    this.txtCheckInterval.BackColor = SortManagerSetting.Definition.ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }

                if (int.Parse(this.txtCheckInterval.Text) < 1)
                {
                    //監視間隔が取得出来ません。監視間隔に1以上設定して下さい。
                    SortManagerSetting.Control.MessageControl.OutPutMessage(msg.GetMessage("47", 4));
                    this.txtCheckInterval.Focus();

                    //エラーBGカラー設定
                    this.txtCheckInterval.BackColor = SortManagerSetting.Definition.ConstDefinitions.BACKCOLOR_CHECK_ERROR;
                    return true;
                }
            }

            return false;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void chkIsRealTime_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckEnable();
        }

        private void frmTargetFolder_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                //パスがネットワーク情報かチェックする
                if (!Utility.StringUtil.IsNetworkFolderPath(this.userControlTargetFolder1.txtFolderPath.Text))
                {
                    //ローカル/マップされたドライブは監視フォルダとして登録する
                    m_OtherFileinfo.CheckFolder = this.userControlTargetFolder1.txtFolderPath.Text;
                    m_OtherFileinfo.SMBInfo.HostName = null;
                    m_OtherFileinfo.SMBInfo.FilePath = null;
                }
                else
                {
                    //ネットワーク上の共有フォルダが指定されていた場合、従来通りSMB情報として登録する
                    m_OtherFileinfo.SMBInfo.HostName = Utility.StringUtil.GetHostName(this.userControlTargetFolder1.txtFolderPath.Text);
                    m_OtherFileinfo.SMBInfo.FilePath = Utility.StringUtil.GetFilePath(this.userControlTargetFolder1.txtFolderPath.Text);
                    m_OtherFileinfo.CheckFolder = null;
                }

                m_OtherFileinfo.SMBInfo.UserName = this.userControlTargetFolder1.txtUserName.Text;
                m_OtherFileinfo.SMBInfo.Password = this.userControlTargetFolder1.txtPassword.Text;
                m_OtherFileinfo.IsRealTime = this.chkIsRealTime.Checked;
                m_OtherFileinfo.CheckInterval = string.IsNullOrEmpty(this.txtCheckInterval.Text) ? 1 : int.Parse(this.txtCheckInterval.Text);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.chkIsRealTime = new System.Windows.Forms.CheckBox();
            this.lblCheckInterval = new System.Windows.Forms.Label();
            this.userControlTargetFolder1 = new SortManagerSetting.UserControls.Custom.UserControlTargetFolder();
            this.txtCheckInterval = new SortManagerSetting.UserControls.Custom.UserControlNumericTextBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(533, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(452, 160);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 9;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // chkIsRealTime
            // 
            this.chkIsRealTime.AutoSize = true;
            this.chkIsRealTime.Location = new System.Drawing.Point(12, 137);
            this.chkIsRealTime.Name = "chkIsRealTime";
            this.chkIsRealTime.Size = new System.Drawing.Size(81, 16);
            this.chkIsRealTime.TabIndex = 7;
            this.chkIsRealTime.Text = "IsRealTime";
            this.chkIsRealTime.UseVisualStyleBackColor = true;
            this.chkIsRealTime.CheckedChanged += new System.EventHandler(this.chkIsRealTime_CheckedChanged);
            // 
            // lblCheckInterval
            // 
            this.lblCheckInterval.AutoSize = true;
            this.lblCheckInterval.Location = new System.Drawing.Point(147, 138);
            this.lblCheckInterval.Name = "lblCheckInterval";
            this.lblCheckInterval.Size = new System.Drawing.Size(75, 12);
            this.lblCheckInterval.TabIndex = 5;
            this.lblCheckInterval.Text = "CheckInterval";
            // 
            // userControlTargetFolder1
            // 
            this.userControlTargetFolder1.Location = new System.Drawing.Point(12, 12);
            this.userControlTargetFolder1.Name = "userControlTargetFolder1";
            this.userControlTargetFolder1.Size = new System.Drawing.Size(597, 117);
            this.userControlTargetFolder1.TabIndex = 6;
            // 
            // txtCheckInterval
            // 
            this.txtCheckInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCheckInterval.Location = new System.Drawing.Point(236, 135);
            this.txtCheckInterval.MaxLength = 3;
            this.txtCheckInterval.MaxValue = new System.Nullable<long>(((long)(999)));
            this.txtCheckInterval.MinValue = new System.Nullable<long>();
            this.txtCheckInterval.Name = "txtCheckInterval";
            this.txtCheckInterval.Size = new System.Drawing.Size(50, 19);
            this.txtCheckInterval.TabIndex = 8;
            this.txtCheckInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTargetFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 195);
            this.Controls.Add(this.userControlTargetFolder1);
            this.Controls.Add(this.lblCheckInterval);
            this.Controls.Add(this.chkIsRealTime);
            this.Controls.Add(this.txtCheckInterval);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTargetFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmTargetFolder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTargetFolder_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRegister;
        private UserControls.Custom.UserControlNumericTextBox txtCheckInterval;
        private System.Windows.Forms.CheckBox chkIsRealTime;
        private System.Windows.Forms.Label lblCheckInterval;
        private UserControls.Custom.UserControlTargetFolder userControlTargetFolder1;

        static System.Resources.ResourceManager _RM = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().RM;

        static DRADEVIO.SortDataControls.DataAccess.MessageDataAccess msg = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().MessageDataAccess;
    }
}
