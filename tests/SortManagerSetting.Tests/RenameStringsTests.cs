/*
 * Opens the Other wizard from the main window, adds a target folder and enables a rename rule. In
 * the rename screen it reads the date format list, checks the item named by the given text,
 * selects date type 9 and reads the sample before cancelling. The captured values are asserted
 * once the windows are closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SortManagerSetting.Forms.Common.Rename;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.Other;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.UserControls.Detail;
using Xunit;

namespace SortManagerSetting.Tests
{
    /// <summary>The texts the rename rule screen reads by computed keys (STR32_CMB_n).</summary>
    public class RenameStringsTests
    {
        [Fact]
        public void RenameRuleScreenListsTheDateFormatsAndItsSampleShowsTheChosenOne()
        {
            // Filled inside the handler and asserted after the using block, once the dialogs are
            // answered and the main window is closed.
            string[] formats = null;
            string sample = null;
            using (new Kept())
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                WizardTests.WatchFolder(dialogs, @"\\127.0.0.1\scan\in");
                dialogs.On<frmRename>(f =>
                {
                    ComboBox dates = App.Get<ComboBox>(f, "cmbDateFormat");
                    // GetItemText gives the text shown for each entry, not the bound item.
                    formats = dates.Items.Cast<object>().Select(dates.GetItemText).ToArray();
                    CheckedListBox items = App.Get<CheckedListBox>(f, "clbRenameItemList");
                    items.SetItemChecked(items.FindStringExact("ファイル更新日付"), true);
                    // The 028 date type YYYY_MM_DD (EnumDateRenameElement.YearMonthDayLong).
                    dates.SelectedValue = 9;
                    sample = App.Get<TextBox>(f, "txtFileRenameSample").Text;
                    // Cancel leaves the rule unsaved.
                    App.Click(f, "btnCancel");
                });
                dialogs.On<frmOther>(f =>
                {
                    App.Click(App.Get<UserControlTargetFolderRegister>(f, "userControlTargetFolderRegister1"), "btnNew");
                    App.Click(f, "btnNext");
                    UserControlRenameRuleRegister rename = App.Get<UserControlRenameRuleRegister>(f, "userControlRenameRuleRegister1");
                    rename.chkEnabled.Checked = true;
                    // Opens the rename screen, which the handler above answers.
                    rename.btnNew.PerformClick();
                    f.Close();
                });
                App.Click(main, "btnOther");
                main.Close();
            }
            // Eighteen date formats, of which the first three are checked by their text.
            Assert.Equal(18, formats.Length);
            Assert.Equal(new[] { "YYYYMMDD", "YYYYMM", "YYYY" }, formats.Take(3));
            Assert.Equal("YYYY年MM月DD日", sample);
        }
    }
}
