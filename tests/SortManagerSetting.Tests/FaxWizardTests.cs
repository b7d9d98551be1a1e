using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortManager.DataModels;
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
    /// The FAX-TSI and FAX-transfer wizards save their settings; the sort service (028), started on
    /// them, sorts a FAX of the device's box to the destination the wizard set.
    /// </summary>
    public class FaxWizardTests
    {
        private static readonly string[] Saved = { "PanelSetting", "SortSetting", "ReNameSetting", "FAXTSISortSetting", "FAXTransferSortSetting", "FaxSenderSetting", "NoticeSetting", "BOXSortSetting", "ScanSortSetting" };

        private static Kept KeepSettings()
        {
            return new Kept(Saved.Select(s => App.Base + "Data/" + s + ".xml").Concat(new[] { App.Base + "SortManagerOpenApiSetting.xml" }).ToArray());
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

        /// <summary>The next address book: a new sender ACME of the FAX ID, then the button that ends the book.</summary>
        private static void AddSender(Dialogs dialogs, string faxId, string end)
        {
            dialogs.On<frmAddress>(f =>
            {
                App.Get<TextBox>(f, "txtFaxID").Text = faxId;
                App.Get<TextBox>(f, "txtCompanyName").Text = "ACME";
                App.Click(f, "btnRegister");
            });
            dialogs.On<frmAddressBook>(f =>
            {
                App.Click(f, "btnNew");
                App.Click(f, end);
            });
        }

        /// <summary>The next destination made on frmSort: a folder of the test's FTP server.</summary>
        private static void SortTo(Dialogs dialogs, string name, int port, string folder)
        {
            dialogs.On<frmSort>(f =>
            {
                App.Get<TextBox>(f, "txtSortName").Text = name;
                App.Get<TextBox>(f, "txtFTPFolderPass").Text = folder;
                BoxWizardTests.FtpDestination(f, port);
            });
        }

        /// <summary>
        /// The sort service started on the saved settings, on the FAX edition (the installer's
        /// SetApplicationProduct): each FAX is put into the box of the device at the address and
        /// signalled as the box service does; each must reach its file under the destination root.
        /// </summary>
        private static void Receive(string address, int box, Dictionary<string, string> faxes)
        {
            string temp = Path.Combine(Path.GetTempPath(), "faxbox-" + Guid.NewGuid().ToString("N")), folder = Path.Combine(temp, address, box.ToString());
            Directory.CreateDirectory(folder);
            new RegCommon().SetTempFileRootPath(temp);
            LisenceCommon licence = new LisenceCommon();
            EnumApplicationProduct product = licence.GetApplicationProduct();
            licence.SetApplicationProduct(EnumApplicationProduct.FAXTransfer);
            try
            {
                using (new SortServiceRun())
                {
                    foreach (string fax in faxes.Keys)
                    {
                        File.WriteAllText(Path.Combine(folder, fax), "fax " + fax);
                        using (EventWaitHandle handle = EventWaitHandle.OpenExisting(@"Global\SMC_" + address + "_" + box))
                        {
                            handle.Set();
                        }
                    }
                    foreach (KeyValuePair<string, string> fax in faxes)
                    {
                        SortServiceRun.WaitForUpload(fax.Value);
                        Assert.Equal("fax " + fax.Key, File.ReadAllText(fax.Value));
                    }
                }
            }
            finally
            {
                licence.SetApplicationProduct(product);
            }
        }

        [Fact]
        public void TsiWizardSavesASenderBoxWhoseFaxTheServiceSortsToItsDestination()
        {
            string dest = Path.Combine(Path.GetTempPath(), "faxdest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dest, "tsi"));
            int port = App.FreePort();
            using (MfpDevice device = Device("FAX-TSI"))
            using (KeepSettings())
            using (new Licence(DateTime.Now))
            using (Server.Ftp(port, dest))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                // The box's sender comes from the address book the box detail opens.
                AddSender(dialogs, "0455556666", "btnSelect");
                dialogs.On<frmBoxDetail>(f =>
                {
                    App.Click(App.Get<UserControlBoxDetail>(f, "ucBoxDetail"), "btnFaxNo");
                    App.Click(f, "btnRgst");
                });
                SortTo(dialogs, "TsiDestination", port, "tsi");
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

                // The device's box of the sender (a FAX-TSI box) is sorted by the entry of its sender.
                PanelControlDataAccess panel = new PanelControlDataAccess();
                FaxSenderDataAccess senders = new FaxSenderDataAccess();
                Assert.True(panel.Initialize() && senders.Initialize());
                FAXSenderInfo sender = senders.GetFAXSenderInfoList().Single(s => s.FAXID == "0455556666");
                Assert.Equal("ACME", sender.CompanyName);
                BOXInfo box = panel.PanelSetting.MFPList.Single(m => m.MFPName == "FAX-TSI").BOXList.Single(b => b.FAXSenderID == sender.FAXSenderID);
                Receive("127.0.0.2", box.BOXNo, new Dictionary<string, string> { { "tsidoc.pdf", Path.Combine(dest, "tsi", "tsidoc.pdf") } });
            }
        }

        [Fact]
        public void FaxTransferWizardSavesDestinationsBySenderAndDefaultThatTheServiceSortsTo()
        {
            string dest = Path.Combine(Path.GetTempPath(), "faxdest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dest, "FaxAcme"));
            Directory.CreateDirectory(Path.Combine(dest, "FaxDefault"));
            int port = App.FreePort();
            using (MfpDevice device = Device("FAX-TRANS"))
            using (KeepSettings())
            using (new Licence(DateTime.Now))
            using (Server.Ftp(port, dest))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                // The sender is entered in the main window's address book, which the transfer wizard lists.
                AddSender(dialogs, "0466667777", "btnSave");
                App.Click(main, "btnAddressBook");
                dialogs.On<frmDestination>(f =>
                {
                    App.Get<RadioButton>(f, "rdbMemoryBOX").Checked = true;
                    App.Click(f, "btnRgst");
                });
                dialogs.On<frmFax>(f =>
                {
                    RegisterMfp(dialogs, f, "FAX-TRANS", "127.0.0.3");
                    App.Click(App.Get<UserControlMFPRegister>(f, "userControlMFPRegister1"), "btnFAXSetting");
                    App.Click(f, "btnNext");
                    App.Get<UserControlRenameRuleRegister>(f, "userControlRenameRuleRegister1").chkEnabled.Checked = false;
                    App.Click(f, "btnNext");
                    DataGridView rows = App.Get<UserControlAddressList>(f, "userControlAddressList1").lstFaxID;
                    UserControlSortRegister register = App.Get<UserControlSortRegister>(f, "userControlSortRegister1");
                    foreach (string[] destination in new[] { new[] { "0466667777", "FaxAcme" }, new[] { "FAX番号未指定", "FaxDefault" } })
                    {
                        rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == destination[0]).Cells[0];
                        SortTo(dialogs, destination[1], port, destination[1]);
                        App.Click(register, "btnNew");
                        App.Click(register, "btnAdd");
                        // A new destination's ID is the second it is made in (frmSort): the next is made in the next second, as a user would.
                        Thread.Sleep(1000);
                    }
                    App.Click(f, "btnNext");
                    App.Get<UserControlNoticeRegister>(f, "userControlNoticeRegister1").chkEnabled.Checked = false;
                    App.Click(f, "btnSave");
                    f.Close();
                });
                App.Click(main, "btnFax");
                main.Close();
                Assert.Contains("設定を保存します。よろしいですか？", dialogs.Messages);

                // The service finds the sender by the FAX ID in the file name (date_sender_receiver_page)
                // and sorts by that sender's entry, a FAX from a sender not in the book by the default sender's.
                PanelControlDataAccess panel = new PanelControlDataAccess();
                Assert.True(panel.Initialize());
                BOXInfo box = panel.PanelSetting.MFPList.Single(m => m.MFPName == "FAX-TRANS").BOXList.Single(b => b.BOXUsed == 2);
                Receive("127.0.0.3", box.BOXNo, new Dictionary<string, string>
                {
                    { "20261214_0466667777_0299990000_0001.pdf", Path.Combine(dest, "FaxAcme", "20261214_0466667777_0299990000_0001.pdf") },
                    { "20261214_0499999999_0288880000_0001.pdf", Path.Combine(dest, "FaxDefault", "20261214_0499999999_0288880000_0001.pdf") },
                });
            }
        }

        /// <summary>
        /// The transfer destination screen (as the transfer wizard's MFP page opens it) of a device without a
        /// BOX 0: a memory box password and format changed after the box detail are the ones registered.
        /// </summary>
        [Fact]
        public void DestinationRegistersTheMemoryBoxPasswordAndFormatChangedAfterTheBoxDetail()
        {
            MFPInfo mfp = new MFPInfo { MFPName = "FAX-DEST" };
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                App.Start().Close();
                dialogs.On<frmBoxDetail>(f => App.Click(f, "btnRgst"));
                dialogs.On<frmDestination>(f =>
                {
                    App.Get<RadioButton>(f, "rdbMemoryBOX").Checked = true;
                    App.Get<TextBox>(f, "txtMemoryPass").Text = "1111";
                    App.Get<RadioButton>(f, "rbtnPdf").Checked = true;
                    App.Click(f, "btnDetailSet");
                    App.Get<TextBox>(f, "txtMemoryPass").Text = "2222";
                    App.Get<RadioButton>(f, "rbtnTiff").Checked = true;
                    App.Click(f, "btnRgst");
                });
                using (frmDestination destination = new frmDestination(mfp, new List<MFPInfo> { mfp }))
                {
                    Assert.Equal(DialogResult.OK, destination.ShowDialog());
                }
            }
            BOXInfo box = mfp.BOXList.Single(b => b.BOXNo == 0);
            Assert.Equal("2222", box.BOXPassword);
            Assert.Equal(2, box.BOXFileFormat);
        }

        /// <summary>
        /// The transfer destination screen of a device with a BOX 0, its transfer box or a box of another use,
        /// cancelled after the box detail: the device's BOX 0 keeps its password and format.
        /// </summary>
        [Fact]
        public void DestinationCancelledAfterTheBoxDetailLeavesTheDevicesBox0AsItWas()
        {
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                App.Start().Close();
                dialogs.On<frmBoxDetail>(f => App.Click(f, "btnRgst"));
                dialogs.On<frmDestination>(f =>
                {
                    App.Get<RadioButton>(f, "rdbMemoryBOX").Checked = true;
                    App.Get<TextBox>(f, "txtMemoryPass").Text = "2222";
                    App.Get<RadioButton>(f, "rbtnTiff").Checked = true;
                    App.Click(f, "btnDetailSet");
                    App.Click(f, "btnCancel");
                });
                foreach (int used in new[] { 2, 0 })
                {
                    MFPInfo mfp = new MFPInfo { MFPName = "FAX-DEST", FAXTransferSetting = new FAXTransferSetting { FAXTransferType = 1 } };
                    mfp.BOXList.Add(new BOXInfo { BOXNo = 0, BOXUsed = used, BOXPassword = "1111", BOXFileFormat = 1 });
                    using (frmDestination destination = new frmDestination(mfp, new List<MFPInfo> { mfp }))
                    {
                        Assert.Equal(DialogResult.Cancel, destination.ShowDialog());
                    }
                    Assert.Equal("1111", mfp.BOXList[0].BOXPassword);
                    Assert.Equal(1, mfp.BOXList[0].BOXFileFormat);
                }
            }
        }
    }
}
