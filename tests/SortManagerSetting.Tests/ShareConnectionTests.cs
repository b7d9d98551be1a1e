/*
 * Checks a network share destination's connection test against a local Samba share. The same
 * screen is tested with the right password and then a wrong one. The recorded messages must be a
 * success, a logon failure, and then the prompt raised on closing the unfinished destination
 * screen.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DRADEVIO.CommonControl.Tests;
using SortManagerSetting.Forms.Common.Sort;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.Other;
using SortManagerSetting.UserControls.Custom;
using Xunit;

namespace SortManagerSetting.Tests
{
    /// <summary>The connection test of a share destination, against Debian's Samba on 127.0.0.1.</summary>
    public class ShareConnectionTests
    {
        [Fact]
        public void ShareDestinationsConnectionTestLogsInWithTheGivenPassword()
        {
            // The watched folder under /tmp is handed to the wizard as a backslash path, so
            // /tmp/share-test-x is entered as \\tmp\share-test-x.
            string watched = "/tmp/share-test-" + Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(watched);
            using (SambaShare samba = new SambaShare())
            using (new Kept())
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                WizardTests.WatchFolder(dialogs, "\\" + watched.Replace('/', '\\'));
                dialogs.On<frmSort>(f =>
                {
                    App.Get<RadioButton>(f, "rdbUseNetworkFolder").Checked = true;
                    App.Get<TextBox>(f, "txtNetworkFolderPass").Text = @"\\127.0.0.1\share";
                    App.Get<TextBox>(f, "txtNetworkUserName").Text = samba.User;
                    // The same screen is tested twice, so the password is the only difference
                    // between the success and the failure.
                    foreach (string password in new[] { "secret", "wrong" })
                    {
                        App.Get<TextBox>(f, "txtNetworkPassword").Text = password;
                        App.Click(f, "btnNetworkConnectionTest");
                    }
                    f.Close();
                });
                dialogs.On<frmOther>(f =>
                {
                    WizardTests.NewSort(f);
                    f.Close();
                });
                App.Click(main, "btnOther");
                main.Close();
                // The third message is the prompt about unsaved settings, which Dialogs answers
                // with its default Yes.
                Assert.Equal(new[] { "接続に成功しました。", "接続に失敗しました。Logon failure", "設定が完了していません。保存せずに終了しますか？" }, dialogs.Messages);
            }
            Directory.Delete(watched);
        }
    }
}
