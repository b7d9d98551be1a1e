/*
 * Each test drives the notice or folder-rule screens through their modal windows. It first
 * registers scripts on a Dialogs for the window types it expects, then opens a screen with
 * ShowDialog or clicks a main-window button. The Dialogs timer hands each new window to its script
 * and answers every message box with Answer, keeping the box's text. Values read inside scripts
 * are kept in locals the lambdas capture and are asserted only after the modal call returns.
 * App.Start runs first in each test, so the settings singleton is initialized before any screen is
 * built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.ReName;
using SortManagerSetting.Forms.Common.Notice;
using SortManagerSetting.Forms.Common.Rename;
using SortManagerSetting.Forms.Common.Sort;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.Other;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.UserControls.Detail;
using Xunit;

namespace SortManagerSetting.Tests
{
    /// <summary>The jobs of the wizards beyond opening them.</summary>
    public class WizardJobsTests
    {
        /// <summary>
        /// A notice import whose file names an existing group, answered No at the overwrite prompt, leaves that
        /// group as it was, also after a row of the file has made a new group.
        /// </summary>
        [Fact]
        public void NoticeImportLeavesAnExistingGroupAloneWhenOverwriteIsRefused()
        {
            // A Guid in "N" form (32 hex digits, no dashes) gives each run its own import file in
            // the temp folder.
            string import = Path.Combine(Path.GetTempPath(), "notice-import-" + Guid.NewGuid().ToString("N") + ".csv");
            // The first row names a group that does not exist yet; the second names SalesGroup,
            // which the screen already holds, so only the second row raises the overwrite prompt.
            File.WriteAllText(import, "NewGroup,9000,new@example.com\r\nSalesGroup,9000,added@example.com\r\n");
            // The existing group starts with one address; the final assertion expects exactly that
            // address, so the address from the file's second row must not have been added.
            NoticeGroupInfo sales = new NoticeGroupInfo { GroupID = "NTG_SALES", GroupName = "SalesGroup", Port = 9000 };
            sales.NoticeMailList.Add(new NoticeMailInfo("sales@example.com"));
            // This stays null unless the frmNotice script runs; if it does not run, the later
            // Select fails instead of passing by accident.
            List<NoticeGroupInfo> groups = null;
            // No is the answer to every message box the test meets, including the overwrite
            // prompt.
            using (Dialogs dialogs = new Dialogs() { Answer = DialogResult.No })
            using (FileDialogs files = new FileDialogs())
            {
                // Only the initialization App.Start performs is needed, so the main window is
                // closed at once.
                App.Start().Close();
                dialogs.On<frmNotice>(f =>
                {
                    // The path is handed to FileDialogs just before Import is clicked.
                    files.Path = import;
                    App.Click(f, "btnImport");
                    // The screen's working list is read by reflection, because its file import
                    // changes that list before anything is saved.
                    groups = App.Get<List<NoticeGroupInfo>>(f, "m_TempNoticeGroupList");
                    f.Close();
                });
                // The screen is built directly on the one existing group and an empty notice list.
                using (frmNotice notice = new frmNotice(new List<NoticeGroupInfo> { sales }, new List<NoticeFolderSetting>()))
                {
                    notice.ShowDialog();
                }
            }
            // The kept group stays first and the group made from the file is appended after it.
            Assert.Equal(new[] { "SalesGroup", "NewGroup" }, groups.Select(g => g.GroupName).ToArray());
            Assert.Equal("sales@example.com", groups[0].GetNoticeMailAddressStrings());
        }

        [Fact]
        public void NoticeGroupWithAMailAddressAndAPopupTargetIsSavedWithItsNotice()
        {
            // The three data files the wizard's save can write are handed to Kept for this test.
            using (new Kept(App.Base + "Data/OtherSortSetting.xml", App.Base + "Data/SortSetting.xml", App.Base + "Data/NoticeSetting.xml"))
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                WizardTests.WatchFolder(dialogs, @"\\127.0.0.1\scan\notice");
                // The sort destination is registered as a network folder; the UNC path is typed
                // into txtNetworkFolderPass.
                dialogs.On<frmSort>(f =>
                {
                    App.Get<TextBox>(f, "txtSortName").Text = "NoticeDestination";
                    App.Get<RadioButton>(f, "rdbUseNetworkFolder").Checked = true;
                    App.Get<TextBox>(f, "txtNetworkFolderPass").Text = @"\\127.0.0.1\scan\out";
                    App.Click(f, "btnRegister");
                });
                dialogs.On<frmMailAddress>(f =>
                {
                    App.Get<TextBox>(f, "txtMailAddress").Text = "sales@example.com";
                    App.Click(f, "btnRgst");
                });
                dialogs.On<frmPopup>(f =>
                {
                    App.Get<RadioButton>(f, "rdbHostName").Checked = true;
                    App.Get<TextBox>(f, "txtHostName").Text = "pc-sales";
                    App.Click(f, "btnRgst");
                });
                // The mail and PC adds open windows that the frmMailAddress and frmPopup scripts
                // above answer, so those scripts must be registered before this screen appears.
                dialogs.On<frmNoticeGroup>(f =>
                {
                    f.txtGroupName.Text = "SalesGroup";
                    App.Click(f, "btnMailAdd");
                    App.Click(f, "btnPCAdd");
                    App.Get<TextBox>(f, "txtPort").Text = "9000";
                    App.Click(f, "btnRgst");
                });
                dialogs.On<frmNotice>(f =>
                {
                    App.Click(f, "btnGroupNew");
                    // The group just created is checked as the first item of the list, so the
                    // notice is tied to a group.
                    App.Get<CheckedListBox>(f, "chlistGroup").SetItemChecked(0, true);
                    App.Get<TextBox>(f, "txtNoticeName").Text = "SalesNotice";
                    App.Get<TextBox>(f, "txtMessageTitle").Text = "Sorted";
                    App.Click(f, "btnRgst");
                });
                // The wizard is walked step by step with Next: a target folder, the rename rule
                // switched off, a sort destination, then the notice step switched on.
                dialogs.On<frmOther>(f =>
                {
                    App.Click(App.Get<UserControlTargetFolderRegister>(f, "userControlTargetFolderRegister1"), "btnNew");
                    App.Click(f, "btnNext");
                    App.Get<UserControlRenameRuleRegister>(f, "userControlRenameRuleRegister1").chkEnabled.Checked = false;
                    App.Click(f, "btnNext");
                    App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnNew");
                    App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnAdd");
                    App.Click(f, "btnNext");
                    UserControlNoticeRegister notice = App.Get<UserControlNoticeRegister>(f, "userControlNoticeRegister1");
                    notice.chkEnabled.Checked = true;
                    App.Click(notice, "btnNew");
                    App.Click(notice, "btnAdd");
                    // Saving raises the confirmation box, which the default Yes answer accepts.
                    App.Click(f, "btnSave");
                    f.Close();
                });
                App.Click(main, "btnOther");
                main.Close();
                // Only the save confirmation may appear: any message raised by one of the screens
                // would add a second entry.
                Assert.Equal(new[] { "設定を保存します。よろしいですか？" }, dialogs.Messages.ToArray());
                string notices = File.ReadAllText(App.Base + "Data/NoticeSetting.xml");
                Assert.Contains("SalesGroup", notices);
                Assert.Contains("sales@example.com", notices);
                Assert.Contains("pc-sales", notices);
                // The port is matched with its element tags, because a bare "9000" could also
                // occur in other text in the file.
                Assert.Contains("<Port>9000</Port>", notices);
                Assert.Contains("SalesNotice", notices);
            }
        }

        /// <summary>
        /// A group that a notice uses is kept when deleted, also where another group's name holds its name
        /// (the notice screen as the notice step opens it, on the saved groups and notices).
        /// </summary>
        [Fact]
        public void NoticeGroupThatANoticeUsesIsNotDeleted()
        {
            // The second group's name begins with the first group's name. The notice refers to the
            // first group by its ID, GRP_1.
            var groups = new System.Collections.Generic.List<DRADEVIO.SortDataModels.Notice.NoticeGroupInfo> {
                new DRADEVIO.SortDataModels.Notice.NoticeGroupInfo { GroupID = "GRP_1", GroupName = "Sales" },
                new DRADEVIO.SortDataModels.Notice.NoticeGroupInfo { GroupID = "GRP_2", GroupName = "SalesTeam" } };
            var notice = new DRADEVIO.SortDataModels.Notice.NoticeFolderSetting { NoticeInfoName = "SalesNotice" };
            notice.GroupIDList.Add("GRP_1");
            // -1 cannot be a count, so the assertion fails if the script never ran.
            int left = -1;
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                App.Start().Close();
                dialogs.On<frmNotice>(f =>
                {
                    // "Sales", the first group, is selected as the screen opens.
                    App.Click(f, "btnGroupDelete");
                    // A count of 2 means neither group was removed by the refused delete.
                    left = App.Get<CheckedListBox>(f, "chlistGroup").Items.Count;
                    App.Click(f, "btnCancel");
                });
                using (frmNotice notices = new frmNotice(groups, new System.Collections.Generic.List<DRADEVIO.SortDataModels.Notice.NoticeFolderSetting> { notice }))
                {
                    notices.ShowDialog();
                }
                // The message says the notice group is in use and cannot be deleted.
                Assert.Contains("この通知グループは使用されているため、削除できません。", dialogs.Messages);
                Assert.Equal(2, left);
            }
        }

        /// <summary>
        /// The folder rule screen (as a file rule's rename screen opens it, on the wizard's rules and relations)
        /// lists the folder rule made with its New; the rule is kept when deleted while it is set there, and
        /// while the relation of a registered file rule names it.
        /// </summary>
        [Fact]
        public void FolderRuleScreenListsANewFolderRuleAndKeepsItWhileItIsUsed()
        {
            // Both folder-rule screens are given these same lists, so the second screen sees what
            // the first one added.
            List<ReNameList> rules = new List<ReNameList>();
            List<RenameRelation> relations = new List<RenameRelation>();
            RenameRelation first = new RenameRelation { ReNameFileID = "REN_FIRST" };
            List<string[]> listed = new List<string[]>();
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                App.Start().Close();
                dialogs.On<frmFolderRulePart>(f =>
                {
                    App.Get<TextBox>(f, "txtFolderRuleName").Text = "DateFolder";
                    // Checking the first folder item gives the new rule at least one item to
                    // register.
                    App.Get<CheckedListBox>(f, "clbFolderItemList").SetItemChecked(0, true);
                    App.Click(f, "btnRegister");
                });
                dialogs.On<frmFolderRule>(f =>
                {
                    // New opens frmFolderRulePart, whose script registers DateFolder; the grid is
                    // captured right after it closes.
                    App.Click(f, "btnNew");
                    listed.Add(f.dgvResisteredRule.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
                    // Set assigns DateFolder to this file rule's relation, so the Delete that
                    // follows is refused.
                    App.Click(f, "btnSet");
                    App.Click(f, "btnDelete");
                    listed.Add(f.dgvResisteredRule.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
                    App.Click(f, "btnRegister");
                });
                using (frmFolderRule folders = new frmFolderRule(new ReNameList { ID = "REN_FIRST" }, rules, first, relations, EnumRenameType.Other))
                {
                    folders.ShowDialog();
                }
                // The file rule is registered with its relation; the next file rule's screen deletes the folder rule.
                rules.Add(new ReNameList { ID = "REN_FIRST", ReName = "FirstRule", ReNameType = (int)EnumRenameType.Other });
                relations.Add(first);
                dialogs.On<frmFolderRule>(f =>
                {
                    App.Click(f, "btnDelete");
                    listed.Add(f.dgvResisteredRule.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
                    App.Click(f, "btnCancel");
                });
                // The second file rule's own relation names no folder rule; the Delete here is
                // refused because the first rule's relation does.
                using (frmFolderRule folders = new frmFolderRule(new ReNameList { ID = "REN_SECOND" }, rules, new RenameRelation { ReNameFileID = "REN_SECOND" }, relations, EnumRenameType.Other))
                {
                    folders.ShowDialog();
                }
                Assert.Equal(new[] { "DateFolder" }, listed[0]);
                Assert.Equal(new[] { "DateFolder" }, listed[1]);
                Assert.Equal(new[] { "DateFolder" }, listed[2]);
                // One refusal is expected from each screen, which makes two.
                Assert.Equal(2, dialogs.Messages.Count(m => m == "このフォルダルールは使用されているため、削除できません。"));
                // A folder rule is the entry with ReNameTarget 1; Single requires exactly one, and
                // the first relation must point at its ID.
                Assert.Equal(rules.Single(r => r.ReNameTarget == 1).ID, first.ReNameIDFolder);
            }
        }
    }
}
