using DRADEVIO.CommonControl.Control;
using SortManagerSetting.Control;
using SortManagerSetting.Definition;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Version
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public class frmVersion : System.Windows.Forms.Form
    {

        //項番35「仕分機対応(ライセンス管理共通化、OEM対応)」
        //LisenceControl.csにて定義
        private LisenceControl m_lisenceControl = new LisenceControl();


        #region コントロール初期化

        /// <summary>
        /// リソースの名簿
        /// </summary>
        static private System.Resources.ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmVersion()
        {
            // Captions are not set here; they are filled in frmVersion_Load.
            InitializeComponent();
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        private void frmVersion_Load(object sender, System.EventArgs e)
        {

            // Errors are logged, not shown. The dialog still opens with whatever was set before
            // the failure.
            try
            {
                //ライセンス管理対応
                // OEM対応は製品名に仕様書に従い、初期化する
                InitLisenceNoticeCompornet();

                // 「仕分け名人バージョン情報(STR15_FRM_1))
                this.Text = rm.GetString("STR15_FRM_1");

                //製品バージョンを取得
                string strVersion = System.Windows.Forms.Application.ProductVersion;
                // Product and company names come from the running application's assembly metadata.
                // The company name is read but not displayed.
                string strName = System.Windows.Forms.Application.ProductName;
                string strComName = System.Windows.Forms.Application.CompanyName;

                lblProductname.Text = strName;
                lblProductIntroduction.Text = rm.GetString("STR15_LBL_2");
                lklUrl.Text = rm.GetString("STR15_LNK_1");
                lblHelp.Text = rm.GetString("STR15_LBL_3");
                lklHelpUrl.Text = rm.GetString("STR15_LNK_2");

                //AssemblyCopyrightの取得
                Assembly myAssembly = Assembly.GetEntryAssembly();
                // "-" is the fallback when the attribute is absent.
                String strCopyrightInfo = "-";
                object[] attributeInfo =
                (object[])myAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if ((attributeInfo != null) && (attributeInfo.Length != 0))
                {
                    strCopyrightInfo = ((AssemblyCopyrightAttribute)attributeInfo[0]).Copyright;
                }

                //AssemblyDescriptionの取得
                String strDescription = "-";
                object[] attributeInfoDescription =
                (object[])myAssembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if ((attributeInfoDescription != null) && (attributeInfoDescription.Length != 0))
                {
                    strDescription = ((AssemblyDescriptionAttribute)attributeInfoDescription[0]).Description;
                }

                // The version label is the resource caption, a space, then ProductVersion.
                lblVersion.Text = rm.GetString("STR15_LBL_1") + " " + strVersion; //「製品バージョン」(STR15_LBL_1)
                lblCopyright.Text = strCopyrightInfo + strDescription;


            }
            catch (System.Exception ex)
            {
                // Logs the stack trace followed by the message, on a new line after a bracketed
                // tag.
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

        }

        /// <summary>
        /// Sets the trial notice and the license button caption from the registration state. It is
        /// called again after the registration dialog closes, so the display reflects any new
        /// registration.
        /// </summary>
        private void InitLisenceNoticeCompornet()
        {

          //未登録場合、残り日数と試用中の文言を表示する
          if (!m_lisenceControl.IsRegisterd())
          {

                //残日数を求める
                int nRemainTrialDays = m_lisenceControl.CalcRemainTrialDays();

                // Only a positive day count is shown, passed as format argument 0 to the resource
                // string. Zero or negative remaining days leave the notice blank.
                if (nRemainTrialDays > 0)
                {
                    //文言を作る
                    this.label1.Text = String.Format(rm.GetString("STR15_LBL_4"), nRemainTrialDays); 
                }
                else
                {
                    // Clears the designer placeholder text when the trial has no days left.
                    this.label1.Text = "";
                }

                // Unregistered state: the button offers registration and is made visible.
                this.buttonLicense.Text = rm.GetString("STR15_BTN_1"); 
                this.buttonLicense.Visible = true;
            }

            //登録済みの場合は、製品ライセンスを閉じるのみ
            else
            {
                // Registered state: the trial notice is cleared and only the button caption
                // changes.
                this.label1.Text = "";

                this.buttonLicense.Text = rm.GetString("STR15_BTN_3");
            }

        }


        /// <summary>
        /// ＯＫボタンクリック時の処理
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Closes the dialog with no other side effect.
            Close();
        }

        /// <summary>
        /// 「製品紹介ページ」クリック時の処理
        /// </summary>
        private void lklUrl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link visited before launching, even if the launch fails.
            lklUrl.LinkVisited = true;
            try
            {
                // The link text, loaded from resources, is passed to the shell as-is. Any launch
                // error is ignored.
                System.Diagnostics.Process.Start(this.lklUrl.Text);
            }
            catch
            { 
            }
        }

        /// <summary>
        /// よくある質問ページのの処理
        /// </summary>
        private void lklHelpUrl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Same pattern as the product link, using the help link's text.
            this.lklHelpUrl.LinkVisited = true;
            try
            {
                System.Diagnostics.Process.Start(this.lklHelpUrl.Text);                         
            }
            catch
            {               
            }
        }

        /// <summary>
        /// 製品ライセンス_「XXX」ボタンのイベント処理
        /// </summary>
        private void buttonLicense_Click(object sender, EventArgs e)
        {

                    //「登録」ボタンの場合
                    if (!this.m_lisenceControl.IsRegisterd())
                    {
                        //ライセンス登録画面の呼出
                        frmLicense oLicenseForm = new frmLicense(false);
                        // Registration runs modally. The registration state is checked again only
                        // after the dialog closes.
                        oLicenseForm.ShowDialog();

                        //ライセンス登録後の状態で表示を更新する
                        InitLisenceNoticeCompornet();
                    }
            
                    else //登録済みの場合、製品ライセンスを閉じるのみの処理
                    {
                        //ライセンス画面を表示
                        frmLicenseDialog frmLicense = new frmLicenseDialog();
                        // Registered users only get the license dialog. The notice area is not
                        // refreshed on this path.
                        frmLicense.ShowDialog();
                    }
        }


        #endregion


       /// <summary>
       /// Clean up any resources being used.
       /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases components only when it was set.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVersion));
            this.lblProductname = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblProductIntroduction = new System.Windows.Forms.Label();
            this.lklUrl = new System.Windows.Forms.LinkLabel();
            this.lklHelpUrl = new System.Windows.Forms.LinkLabel();
            this.lblHelp = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonLicense = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProductname
            // 
            this.lblProductname.AutoSize = true;
            this.lblProductname.Location = new System.Drawing.Point(237, 20);
            this.lblProductname.Name = "lblProductname";
            this.lblProductname.Size = new System.Drawing.Size(41, 12);
            this.lblProductname.TabIndex = 0;
            this.lblProductname.Text = "製品名";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(237, 39);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(74, 12);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "製品バージョン";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(237, 58);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(81, 12);
            this.lblCopyright.TabIndex = 0;
            this.lblCopyright.Text = "コピーライト情報";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(606, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "閉じる(&C)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(21, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(194, 142);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // lblProductIntroduction
            // 
            this.lblProductIntroduction.AutoSize = true;
            this.lblProductIntroduction.Location = new System.Drawing.Point(237, 77);
            this.lblProductIntroduction.Name = "lblProductIntroduction";
            this.lblProductIntroduction.Size = new System.Drawing.Size(53, 12);
            this.lblProductIntroduction.TabIndex = 0;
            this.lblProductIntroduction.Text = "製品紹介";
            // 
            // lklUrl
            // 
            this.lklUrl.ActiveLinkColor = System.Drawing.Color.Black;
            this.lklUrl.AutoSize = true;
            this.lklUrl.LinkColor = System.Drawing.Color.Blue;
            this.lklUrl.Location = new System.Drawing.Point(237, 98);
            this.lklUrl.Name = "lklUrl";
            this.lklUrl.Size = new System.Drawing.Size(83, 12);
            this.lklUrl.TabIndex = 3;
            this.lklUrl.TabStop = true;
            this.lklUrl.Text = "製品紹介ページ";
            this.lklUrl.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lklUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklUrl_LinkClicked);
            // 
            // lklHelpUrl
            // 
            this.lklHelpUrl.ActiveLinkColor = System.Drawing.Color.Black;
            this.lklHelpUrl.AutoSize = true;
            this.lklHelpUrl.LinkColor = System.Drawing.Color.Blue;
            this.lklHelpUrl.Location = new System.Drawing.Point(236, 136);
            this.lklHelpUrl.Name = "lklHelpUrl";
            this.lklHelpUrl.Size = new System.Drawing.Size(93, 12);
            this.lklHelpUrl.TabIndex = 4;
            this.lklHelpUrl.TabStop = true;
            this.lklHelpUrl.Text = "よくある質問ページ";
            this.lklHelpUrl.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lklHelpUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklHelpUrl_LinkClicked);
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(236, 117);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(29, 12);
            this.lblHelp.TabIndex = 8;
            this.lblHelp.Text = "質問";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(416, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "［試用中(残り試用期間：13日)］";
            // 
            // buttonLicense
            // 
            this.buttonLicense.Location = new System.Drawing.Point(581, 15);
            this.buttonLicense.Name = "buttonLicense";
            this.buttonLicense.Size = new System.Drawing.Size(100, 23);
            this.buttonLicense.TabIndex = 1;
            this.buttonLicense.UseVisualStyleBackColor = true;
            this.buttonLicense.Click += new System.EventHandler(this.buttonLicense_Click);
            // 
            // frmVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 187);
            this.Controls.Add(this.lklHelpUrl);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.lklUrl);
            this.Controls.Add(this.lblProductIntroduction);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonLicense);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblProductname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "仕分け名人バージョン情報";
            this.Load += new System.EventHandler(this.frmVersion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Designer container, checked for null before disposal.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblProductname;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblProductIntroduction;
        private System.Windows.Forms.LinkLabel lklUrl;
        private System.Windows.Forms.LinkLabel lklHelpUrl;
        private System.Windows.Forms.Label lblHelp;
        /// <summary>
        /// Trial notice label. The designer text is placeholder that InitLisenceNoticeCompornet
        /// always replaces.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonLicense;






    }



}
