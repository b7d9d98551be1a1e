using System;
using System.Windows.Forms;
using SortManagerSetting.Forms.Common.MFP;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.Scan;
using SortManagerSetting.UserControls.Detail;
using Xunit;

namespace SortManagerSetting.Tests
{
    /// <summary>The texts of Message/Jp/SetupAPMessage.xml that the screens ask for by screen id and number.</summary>
    public class MessageFileTests
    {
        [Fact]
        public void ScanWizardClosedWithAChangeAsksToSaveIt()
        {
            using (new Kept())
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs() { Answer = DialogResult.No })
            {
                frmMain main = App.Start();
                dialogs.On<frmApplication>(f =>
                {
                    f.txtApplicationName.Text = "Sort";
                    f.btnOK.PerformClick();
                });
                dialogs.On<frmScan>(f =>
                {
                    App.Click(App.Get<UserControlMFPRegister>(f, "userControlMFPRegister1"), "btnApplicationName");
                    f.Close();
                });
                App.Click(main, "btnScan");
                main.Close();
                // Message 20/20: the changed application name is offered for saving (No closes without it).
                Assert.Equal(new[] { "設定が変更されています。保存しますか？" }, dialogs.Messages.ToArray());
            }
        }
    }
}
