/*
 * Drives the settings program's wizards end to end. Each test starts the app and registers
 * handlers on Dialogs that fill in and click through a form of a given type, then clicks a
 * main-window button and closes the main window. It then checks the shown messages and the XML
 * settings files under App.Base. Kept snapshots settings files and restores them on disposal, then
 * makes the program reload them. FileDialogs answers file dialogs from a timer by typing Path into
 * them. Every handler is registered before the click that opens its form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SortManagerSetting.Forms.Address;
using MfpStub;
using SortManagerSetting.Forms.Box;
using SortManagerSetting.Forms.Common.MFP;
using SortManagerSetting.Forms.Common.Sort;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.UserControls.Detail;
using SortManagerSetting.Forms.Fax;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.Other;
using SortManagerSetting.Forms.Scan;
using SortManagerSetting.Forms.TSI;
using Xunit;

namespace SortManagerSetting.Tests
{
    /// <summary>The wizards of the main window's six buttons.</summary>
    public class WizardTests
    {
        [Fact]
        public void EachWizardOpensFromTheMainWindow()
        {
            // Answering No to message boxes keeps any prompt from leading a wizard on to further
            // forms, so each wizard only opens and closes.
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs() { Answer = DialogResult.No })
            {
                frmMain main = App.Start();
                List<string> opened = new List<string>();
                // The handler records the form's type name and closes it at once, so each button
                // click returns before the next one is made.
                Action<Form> close = f => { opened.Add(f.GetType().Name); f.Close(); };
                // On returns the same Dialogs, which lets one close action be chained across all
                // six wizard types.
                dialogs.On<frmScan>(close).On<frmBox>(close).On<frmTSI>(close).On<frmFax>(close).On<frmOther>(close).On<frmAddressBook>(close);
                foreach (string button in new[] { "btnScan", "btnBox", "btnTSI", "btnFax", "btnOther", "btnAddressBook" })
                {
                    App.Click(main, button);
                }
                main.Close();
                // The order matters: the list must match the order of the clicks, which shows each
                // button opened its own wizard and no other.
                Assert.Equal(new[] { "frmScan", "frmBox", "frmTSI", "frmFax", "frmOther", "frmAddressBook" }, opened);
                // Nothing went wrong along the way: no message box was shown at all.
                Assert.Empty(dialogs.Messages);
            }
        }

        [Fact]
        public void AddressBookImportsACsvReportsItsBadLineExportsAndSaves()
        {
            // The folder name is fixed, not unique, so the input is rewritten and the old export
            // deleted on each run; the export assertion then reads only this run's output.
            string folder = Path.Combine(Path.GetTempPath(), "sortsetting-address");
            Directory.CreateDirectory(folder);
            string import = Path.Combine(folder, "in.csv"), export = Path.Combine(folder, "out.csv");
            // Two lines in code page 932: the first is complete, the second has an empty first
            // field (the FAX ID), so the import should reject it and report it with its text.
            File.WriteAllText(import, "0312345678,Acme,Sales,Tanaka\r\n,Acme,Sales,Sato\r\n", Encoding.GetEncoding(932));
            File.Delete(export);
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs() { Answer = DialogResult.No })
            using (FileDialogs files = new FileDialogs())
            {
                frmMain main = App.Start();
                dialogs.On<frmAddressBook>(f =>
                {
                    // Path is set just before each click, because FileDialogs clears it after
                    // answering one dialog.
                    files.Path = import;
                    App.Click(f, "btnImport");
                    files.Path = export;
                    App.Click(f, "btnExport");
                    App.Click(f, "btnSave");
                });
                App.Click(main, "btnAddressBook");
                main.Close();
                // The rejected line appears in the message exactly as it stood in the file, after
                // the fixed heading.
                Assert.Contains("取り込めない行がありました。\n\nFAX IDが空欄です：,Acme,Sales,Sato", dialogs.Messages);
                Assert.Contains("エクスポートが完了しました。", dialogs.Messages);
                // Only the accepted line is exported, in the same encoding and with its CRLF
                // ending.
                Assert.Equal("0312345678,Acme,Sales,Tanaka\r\n", File.ReadAllText(export, Encoding.GetEncoding(932)));
                // The saved sender file holds the imported FAX ID.
                Assert.Contains("<FAXID>0312345678</FAXID>", File.ReadAllText(App.Base + "Data/FaxSenderSetting.xml"));
            }
        }

        [Fact]
        public void AddressBookDeletesASenderWithItsTransferSortOnEveryMfp()
        {
            // Both files are changed by the delete and put back afterwards.
            using (new Kept(App.Base + "Data/FaxSenderSetting.xml", App.Base + "Data/FAXTransferSortSetting.xml"))
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                // Entries are added straight to the loaded data, not to the files: a sender and
                // one FAX transfer sort for it on each of two devices.
                SortManagerSetting.Control.InternalDataControl data = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance();
                data.FaxSenderDataAccess.FAXSenderSetting.FAXSenderList.Add(new DRADEVIO.SortDataModels.FaxSender.FAXSenderInfo { FAXSenderID = "FAX_DELETED", FAXID = "0377778888" });
                foreach (string device in new[] { "MFP-01", "MFP-02" })
                {
                    data.SortDataAccess.FAXTransferSortSetting.FAXTransferSortList.Add(new DRADEVIO.SortDataModels.Sort.FAXTransferSortInfo { DeviceID = device, FAXSenderID = "FAX_DELETED" });
                }
                dialogs.On<frmAddressBook>(f =>
                {
                    DataGridView rows = App.Get<DataGridView>(f, "dgvAddress");
                    // Column 4 holds the sender ID. The row for the added sender is found and its
                    // first cell made current, so the delete acts on that row; Single fails if
                    // there is not exactly one such row.
                    rows.CurrentCell = rows.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[4].Value == "FAX_DELETED").Cells[0];
                    App.Click(f, "btnDelete");
                    App.Click(f, "btnSave");
                });
                App.Click(main, "btnAddressBook");
                main.Close();
                // Both the sender and every transfer sort that named it are gone from the saved
                // files, not just the sort of one device.
                Assert.DoesNotContain("0377778888", File.ReadAllText(App.Base + "Data/FaxSenderSetting.xml"));
                Assert.DoesNotContain("FAX_DELETED", File.ReadAllText(App.Base + "Data/FAXTransferSortSetting.xml"));
            }
        }

        /// <summary>
        /// The Other wizard saves a watched folder with an FTP destination; the sort service started on the saved
        /// settings moves a file dropped into the folder to the destination.
        /// </summary>
        [Fact]
        public void OtherWizardSettingsSortAFileDroppedIntoTheWatchedFolder()
        {
            // Local paths are checked as Windows drive paths, which Mono has not: the folder is the share
            // \\tmp\<name>\in, which Mono (MONO_IOMAP) finds at /tmp/<name>/in.
            string name = "other-" + Guid.NewGuid().ToString("N"), watched = @"\\tmp\" + name + @"\in", dest = "/tmp/" + name + "/out";
            // The watched folder is created at its Unix path, while the wizard is given the share
            // form of the same place.
            Directory.CreateDirectory("/tmp/" + name + "/in");
            Directory.CreateDirectory(dest);
            // The FTP server serves dest on a free port, and the sort destination is pointed at
            // that port.
            int destPort = App.FreePort();
            using (Server.Ftp(destPort, dest))
            using (new Kept(App.Base + "Data/OtherSortSetting.xml", App.Base + "Data/SortSetting.xml"))
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                // Handlers for the forms the Other wizard opens: the watched folder, with
                // real-time watching on, and the new FTP destination.
                dialogs.On<frmTargetFolder>(f =>
                {
                    App.Get<UserControlTargetFolder>(f, "userControlTargetFolder1").txtFolderPath.Text = watched;
                    App.Get<CheckBox>(f, "chkIsRealTime").Checked = true;
                    App.Click(f, "btnRegister");
                });
                dialogs.On<frmSort>(f =>
                {
                    App.Get<TextBox>(f, "txtSortName").Text = "OtherDestination";
                    BoxWizardTests.FtpDestination(f, destPort);
                });
                dialogs.On<frmOther>(f =>
                {
                    NewSort(f);
                    // NewSort leaves the wizard on the sort page with the new destination made;
                    // btnAdd then adds it to the sort.
                    App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnAdd");
                    App.Click(f, "btnNext");
                    App.Get<UserControlNoticeRegister>(f, "userControlNoticeRegister1").chkEnabled.Checked = false;
                    App.Click(f, "btnSave");
                    f.Close();
                });
                App.Click(main, "btnOther");
                main.Close();
                // The only message is the save confirmation, so no step failed.
                Assert.Equal(new[] { "設定を保存します。よろしいですか？" }, dialogs.Messages.ToArray());
                string other = File.ReadAllText(App.Base + "Data/OtherSortSetting.xml");
                string sort = File.ReadAllText(App.Base + "Data/SortSetting.xml");
                // The share path is stored split: its first part as the host name and the rest as
                // the file path.
                Assert.Contains("<HostName>tmp</HostName>\n        <FilePath>" + name + "\\in</FilePath>", other);
                Assert.Contains("OtherDestination", sort);
                // The folder is sorted to the destination it was given.
                string id = other.Substring(other.IndexOf("<SortInfoID>") + 12, 18);
                Assert.Contains("<ID>" + id + "</ID>", sort);
                using (new SortServiceRun())
                {
                    // The file is written only after the service has started on the saved
                    // settings, so the service picks it up from the folder.
                    File.WriteAllText("/tmp/" + name + "/in/report.txt", "other");
                    // On failure the message lists what did reach the destination.
                    Assert.True(SortServiceRun.WaitForUpload(dest + "/report.txt"), string.Join(",", Directory.GetFiles(dest)));
                    Assert.Equal("other", File.ReadAllText(dest + "/report.txt"));
                }
            }
        }

        /// <summary>The next watched folder made on frmTargetFolder: the path.</summary>
        internal static void WatchFolder(Dialogs dialogs, string path)
        {
            // Registered before the wizard runs, so it fills the folder form whenever that form
            // opens next.
            dialogs.On<frmTargetFolder>(f =>
            {
                App.Get<UserControlTargetFolder>(f, "userControlTargetFolder1").txtFolderPath.Text = path;
                App.Click(f, "btnRegister");
            });
        }

        /// <summary>The Other wizard's new watched folder, no rename, and a new sort destination (frmSort).</summary>
        internal static void NewSort(frmOther f)
        {
            // Each page is filled and then left with btnNext; the order of pages is folder,
            // rename, sort.
            App.Click(App.Get<UserControlTargetFolderRegister>(f, "userControlTargetFolderRegister1"), "btnNew");
            App.Click(f, "btnNext");
            App.Get<UserControlRenameRuleRegister>(f, "userControlRenameRuleRegister1").chkEnabled.Checked = false;
            App.Click(f, "btnNext");
            App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnNew");
        }

        [Fact]
        public void ScanWizardRegistersTheMfpWithAUseButtonAndItsSortDestination()
        {
            // A stub device the wizard can reach on the local address, with machine name MFP-01.
            using (MfpDevice device = new MfpDevice("127.0.0.1", 50082, 50001, "1/3.6", "MFP-01", "0011223344AA"))
            using (new Kept(App.Base + "Data/PanelSetting.xml", App.Base + "Data/SortSetting.xml", App.Base + "Data/ScanSortSetting.xml"))
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                device.SetupFunctionVersion = "6/3.5";
                // The device already holds one application, numbered 1.
                device.Applications = new MfpApplications("1:SCAN:Scan One:1/3.6", "12345678", "MFP-01");
                device.Start();
                frmMain main = App.Start();
                // The MFP page gets the wrong password, which the device refuses.
                App.AnswerMfp(dialogs, "MFP-01", "127.0.0.1", "wrong");
                dialogs.On<frmSort>(f =>
                {
                    App.Get<TextBox>(f, "txtSortName").Text = "ScanDestination";
                    App.Get<RadioButton>(f, "rdbUseNetworkFolder").Checked = true;
                    App.Get<TextBox>(f, "txtNetworkFolderPass").Text = @"\\127.0.0.1\scan\sales";
                    App.Click(f, "btnRegister");
                });
                dialogs.On<frmScan>(f =>
                {
                    UserControlMFPRegister mfp = App.Get<UserControlMFPRegister>(f, "userControlMFPRegister1");
                    App.Click(mfp, "btnNew");
                    App.Click(f, "btnNext");
                    UserControlUseButtonRegister useButton = App.Get<UserControlUseButtonRegister>(f, "userControlUseButtonRegister1");
                    useButton.txtName.Text = "Sales";
                    useButton.btnNew.PerformClick();
                    // The row just made by btnNew is the last one; it is selected so btnAdd adds
                    // that use button.
                    useButton.lstUseButton.Rows[useButton.lstUseButton.Rows.Count - 1].Selected = true;
                    useButton.btnAdd.PerformClick();
                    App.Click(f, "btnNext");
                    App.Get<UserControlRenameRuleRegister>(f, "userControlRenameRuleRegister1").chkEnabled.Checked = false;
                    App.Click(f, "btnNext");
                    App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnNew");
                    App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnAdd");
                    App.Click(f, "btnNext");
                    App.Get<UserControlNoticeRegister>(f, "userControlNoticeRegister1").chkEnabled.Checked = false;
                    App.Click(f, "btnSave");
                    // After saving, the MFP option is chosen so the application can be registered
                    // on the device from the same form.
                    App.Get<RadioButton>(f, "rdbMPF").PerformClick();
                    // Registered under the name the wizard shows: the machine name, as none was set.
                    App.Click(mfp, "btnApplicationRegister");
                    f.Close();
                });
                App.Click(main, "btnScan");
                main.Close();
                // The application now stands on the device, and the saved MFP holds its button and state.
                // The page stayed open on the password the device refused (message 102/7).
                Assert.Contains("複合機に接続できませんでした。", dialogs.Messages);
                // Application 2 has been added to the one the device already had.
                Assert.Equal(new[] { "1", "2" }, device.Applications.Numbers);
                Assert.Contains("複合機にアプリケーションを登録しました。", dialogs.Messages);
                string panel = File.ReadAllText(App.Base + "Data/PanelSetting.xml");
                Assert.Contains("<MFPName>MFP-01</MFPName>", panel);
                // The saved MFP is marked as registered, and its use button is saved by name.
                Assert.Contains("<RegistrationState>1</RegistrationState>", panel);
                Assert.Contains("<string>Sales</string>", panel);
                Assert.Contains("ScanDestination", File.ReadAllText(App.Base + "Data/SortSetting.xml"));
            }
        }

    }

    /// <summary>Settings files a test changes, put back after it (the next run starts from them).</summary>
    internal sealed class Kept : IDisposable
    {
        /// <summary>
        /// Each path maps to its bytes, or to null if the file did not exist when the test began.
        /// </summary>
        private readonly Dictionary<string, byte[]> m_Files = new Dictionary<string, byte[]>();

        public Kept(params string[] files)
        {
            foreach (string file in files)
            {
                // A file that was missing is recorded as null, so Dispose deletes it rather than
                // leaving a file the test created.
                m_Files[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
            }
        }

        /// <summary>
        /// Order matters: staged settings are removed and files restored before the reload, so the
        /// program reads the restored contents.
        /// </summary>
        public void Dispose()
        {
            // What a wizard staged and did not merge goes too.
            if (Directory.Exists(App.Base + "TemporarySetting")) Directory.Delete(App.Base + "TemporarySetting", true);
            foreach (KeyValuePair<string, byte[]> file in m_Files)
            {
                if (file.Value == null) File.Delete(file.Key); else File.WriteAllBytes(file.Key, file.Value);
            }
            // The program holds what it loaded: it reloads the files, as it does after each save.
            SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().Initialize();
        }
    }

    /// <summary>Answers Mono's open and save file dialogs with Path.</summary>
    internal sealed class FileDialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread while messages are pumped, which includes
        /// the modal loop of an open file dialog.
        /// </summary>
        private readonly Timer m_Timer = new Timer { Interval = 100 };
        public string Path;

        public FileDialogs()
        {
            m_Timer.Tick += (s, e) =>
            {
                // Mono shows a file dialog as a form named DialogForm whose owner field refers to
                // the FileDialog.
                foreach (Form form in Application.OpenForms)
                {
                    FileDialog dialog = form.Visible && form.GetType().Name == "DialogForm" ? Field(form, "owner") as FileDialog : null;
                    if (dialog != null && Path != null)
                    {
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = Path;
                        // Path is cleared before the click, so later ticks leave further dialogs
                        // alone until a new Path is set; only one dialog is answered per tick.
                        Path = null;
                        ((Button)Field(dialog, "openSaveButton")).PerformClick();
                        return;
                    }
                }
            };
            m_Timer.Start();
        }

        /// <summary>
        /// The private field is looked up on each type up the base chain, because GetField does not
        /// return private fields declared on base classes. The result is null if no type declares
        /// it.
        /// </summary>
        private static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                System.Reflection.FieldInfo field = type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (field != null) return field.GetValue(owner);
            }
            return null;
        }

        /// <summary>
        /// Stopping the timer ends the answering; a Path still set is left unused.
        /// </summary>
        public void Dispose()
        {
            m_Timer.Stop();
            m_Timer.Dispose();
        }
    }
}
