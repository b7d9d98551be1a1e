using System;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;

using SortManagerSetting.Control;
using SortManagerSetting.Common;
using DRADEVIO.SortDataControls.DataAccess;

namespace SortManagerSetting
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class frmVersion : Form
    {
      
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private static ResourceManager rm = InternalDataControlSingleton.GetInstance().RM;

        /// <summary>
        /// バージョン情報画面の初期化
        /// </summary>
        public frmVersion()
        {
            InitializeComponent();

        }

        /// <summary>
        /// 「OK」ボタンを押したら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// バージョン情報画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVersion_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = rm.GetString("STR27_FRM_1");

                this.btnOK.Text = rm.GetString("STR27_BTN_1");

                //バーション番号
                string _vnumber = Application.ProductVersion;

                //製品名
                string _appName = Application.ProductName;

                //企業名
                string _appCompany = Application.CompanyName;

                this.lblProductIntroduction.Text = rm.GetString("STR27_LBL_3");

                this.lklUrl.Text = rm.GetString("STR27_LKL_1");

                this.lblHelp.Text = rm.GetString("STR27_LBL_4");

                this.lklHelpUrl.Text = rm.GetString("STR27_LKL_2");

                //著作権情報
                string appcopyright, appdescription;
                // Attributes are read from the entry assembly, the executable that started the
                // process, not necessarily from the assembly holding this form.
                Assembly myAssemInfo = System.Reflection.Assembly.GetEntryAssembly();

                // Each part defaults to "-" when its attribute is missing, and only the first
                // attribute found is used.
                appcopyright = "-";
                //アセンブリの著作権情報が取得できる
                Object[] objcopyrights = myAssemInfo.GetCustomAttributes(
                            typeof(AssemblyCopyrightAttribute), false);
                if ((objcopyrights != null) && (objcopyrights.Length > 0))
                {
                    appcopyright = ((AssemblyCopyrightAttribute)objcopyrights[0]).Copyright;
                }

                appdescription = "-";
                //アセンブリの説明が取得できる
                Object[] objdescription = myAssemInfo.GetCustomAttributes(
                            typeof(AssemblyDescriptionAttribute), false);
                if ((objdescription != null) && (objdescription.Length > 0))
                {
                    appdescription = ((AssemblyDescriptionAttribute)objdescription[0]).Description;
                }

                this.lblVersion.Text = "Version " + _vnumber;

                this.lblCopyright.Text = appcopyright + appdescription;

                this.lblProductname.Text = rm.GetString("STR27_LBL_1");
            }
            catch (Exception ex)
            {
                //ログを出力する
                InternalDataControlSingleton.GetInstance().Output(EnumSortApLogOutputType.Error, ex.StackTrace + "\r\n[メッセージ]" + ex.Message);
            }

        }

        /// <summary>
        /// 製品サポートページに飛ぶ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkVisited is set before the open attempt, so it stays set even if opening fails.
            // The designer uses the same blue for visited and unvisited links.
            this.lklUrl.LinkVisited = true;

            try
            {
                // The displayed text itself is started, so the resource string must be something
                // the shell can open, such as a web address. Any failure is swallowed with no
                // message or log.
                System.Diagnostics.Process.Start(this.lklUrl.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 製品よくある質問に飛ぶ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklHelpUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This works the same way as the product link: it is marked visited first, then its
            // shown text is opened.
            this.lklHelpUrl.LinkVisited = true;

            try
            {
                // Failures to open are ignored here as well, so a bad resource string gives no
                // feedback.
                System.Diagnostics.Process.Start(this.lklHelpUrl.Text);
            }
            catch
            {

            }
        }
       
    }
}
