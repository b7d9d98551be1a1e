/*
 * Shows the server license key stored in the current user's registry as six hyphen-separated
 * groups of four characters in a read-only box, with a button that closes the form.
 */
using System;
using Microsoft.Win32;
using System.Data;
using System.Windows.Forms;

namespace SortManagerSetting.Forms.Version
{
    public partial class frmLicenseDialog : Form
    {
        public frmLicenseDialog()
        {
            InitializeComponent();
        }

        private void frmLicenseDialog_Load(object sender, EventArgs e)
        {
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\SYVOZA JALNEVO\\SYVOZA JALNEVO 仕分け名人");
            string strKey = (string)rk.GetValue("LicenseKey");

            // Example: a stored value ABCDEFGHIJKLMNOPQRSTUVWX is shown as
            // ABCD-EFGH-IJKL-MNOP-QRST-UVWX, replacing the designer placeholder.
            tbLicenseCode.Text =  strKey.Substring(0,4) + "-" + strKey.Substring(4, 4) + "-"
                                + strKey.Substring(8,4) + "-" + strKey.Substring(12, 4) + "-"
                                + strKey.Substring(16, 4) + "-" + strKey.Substring(20, 4);


        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
