using System;
using System.Linq;
using System.Windows.Forms;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;
using MfpStub;
using SortManagerSetting.Forms.Address;
using SortManagerSetting.Forms.Common.Box;
using SortManagerSetting.Forms.Common.MFP;
using SortManagerSetting.Forms.Common.Sort;
using SortManagerSetting.Forms.Fax;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.TSI;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.UserControls.Detail;
using SortManagerSetting.UserControls.List;
using Xunit;

namespace SortManagerSetting.Tests
{
    /// <summary>
    /// The FAX-TSI wizard saves what the sort service reads: the saved files are
    /// loaded as the service loads them (015's data access on the program's folder) and joined as it
    /// joins them (BoxEventManager, SortFolderControl).
    /// </summary>
    public class FaxWizardTests
    {
        private static readonly string[] Saved = { "PanelSetting", "SortSetting", "ReNameSetting", "FAXTSISortSetting", "FAXTransferSortSetting", "FaxSenderSetting", "NoticeSetting", "BOXSortSetting", "ScanSortSetting" };

        private static Kept KeepSettings()
        {
            return new Kept(Saved.Select(s => App.Base + "Data/" + s + ".xml").ToArray());
        }

        // Each test's MFP (name, address, device ID) and sender are its own: the program keeps what
        // earlier tests saved in memory, and refuses a second MFP or FAX ID of the same value.
        private static MfpDevice Device(string id)
        {
            MfpDevice device = new MfpDevice("127.0.0.1", 50083, 50001, "1/3.6", id, "0011223344AA");
            device.SetupFunctionVersion = "6/3.5";
            device.Applications = new MfpApplications("1:SCAN:Scan One:1/3.6", "12345678", id);
            device.Start();
            return device;
        }

        /// <summary>The MFP registered on the wizard's first page (frmMFP reads it from the device).</summary>
        private static void RegisterMfp(Dialogs dialogs, Form wizard, string id, string address)
        {
            App.AnswerMfp(dialogs, id, address);
            App.Click(App.Get<UserControlMFPRegister>(wizard, "userControlMFPRegister1"), "btnNew");
        }

        private static void SortTo(Dialogs dialogs, string name, string folder)
        {
            dialogs.On<frmSort>(f =>
            {
                App.Get<TextBox>(f, "txtSortName").Text = name;
                App.Get<RadioButton>(f, "rdbUseNetworkFolder").Checked = true;
                App.Get<TextBox>(f, "txtNetworkFolderPass").Text = folder;
                App.Click(f, "btnRegister");
            });
        }

        [Fact]
        public void TsiWizardSavesASenderBoxWithItsSortDestinationAsTheServiceReadsIt()
        {
            using (MfpDevice device = Device("FAX-TSI"))
            using (KeepSettings())
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                // The box's sender comes from the address book the box detail opens.
                dialogs.On<frmAddress>(f =>
                {
                    App.Get<TextBox>(f, "txtFaxID").Text = "0455556666";
                    App.Get<TextBox>(f, "txtCompanyName").Text = "ACME";
                    App.Click(f, "btnRegister");
                });
                dialogs.On<frmAddressBook>(f =>
                {
                    App.Click(f, "btnNew");
                    App.Click(f, "btnSelect");
                });
                dialogs.On<frmBoxDetail>(f =>
                {
                    App.Click(App.Get<UserControlBoxDetail>(f, "ucBoxDetail"), "btnFaxNo");
                    App.Click(f, "btnRgst");
                });
                SortTo(dialogs, "TsiDestination", @"\\127.0.0.1\fax\tsi");
                dialogs.On<frmTSI>(f =>
                {
                    RegisterMfp(dialogs, f, "FAX-TSI", "127.0.0.2");
                    App.Click(f, "btnNext");
                    App.Click(App.Get<UserControlBoxRegister>(f, "userControlBoxRegister1"), "btnNew");
                    App.Click(f, "btnNext");
                    App.Get<UserControlRenameRuleRegister>(f, "userControlRenameRuleRegister1").chkEnabled.Checked = false;
                    App.Click(f, "btnNext");
                    App.Get<UserControlBoxList>(f, "userControlBoxList1").lstBox.SelectAll();
                    App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnNew");
                    App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnAdd");
                    App.Click(f, "btnNext");
                    App.Get<UserControlNoticeRegister>(f, "userControlNoticeRegister1").chkEnabled.Checked = false;
                    App.Click(f, "btnSave");
                    f.Close();
                });
                App.Click(main, "btnTSI");
                main.Close();
                Assert.Contains("設定を保存します。よろしいですか？", dialogs.Messages);

                // The service takes a FAX-TSI box (BOXUsed 1) of the device to the entry of its sender.
                PanelControlDataAccess panel = new PanelControlDataAccess();
                SortDataAccess sort = new SortDataAccess();
                FaxSenderDataAccess senders = new FaxSenderDataAccess();
                Assert.True(panel.Initialize() && sort.Initialize() && senders.Initialize());
                MFPInfo mfp = panel.PanelSetting.MFPList.Single(m => m.MFPName == "FAX-TSI");
                FAXSenderInfo sender = senders.GetFAXSenderInfoList().Single(s => s.FAXID == "0455556666");
                Assert.Equal("ACME", sender.CompanyName);
                BOXInfo box = mfp.BOXList.Single(b => b.FAXSenderID == sender.FAXSenderID);
                Assert.Equal(1, box.BOXUsed);
                FAXTSISortInfo tsi = sort.FAXTSISortSetting.FAXTSISortList.Single(t => t.DeviceID == mfp.DeviceID && t.FAXSenderID == box.FAXSenderID);
                Assert.Equal("TsiDestination", sort.SelectSortInfo(tsi.SortInfoID).SortName);
            }
        }
    }
}
