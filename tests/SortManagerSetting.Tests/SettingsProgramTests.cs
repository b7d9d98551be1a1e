/*
 * Tests the settings program's main window and its screens against the registry, the setting files
 * and locally started services. Each test sets the licence install date for its span and opens the
 * main window. It registers Dialogs scripts for the screens a menu or button opens, then checks
 * the recorded message texts and the files written. Some tests change machine-wide state (registry
 * root folder and log port, PATH, ComSpec) and set it back afterwards. All of them rely on test
 * parallelization being off, because they share the program folder and its singleton.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.LogManager.DataAccess;
using Microsoft.Win32;
using SortManagerSetting.Forms.Log;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.Professional.SortScanSetting;
using SortManagerSetting.Forms.Professional.SystemSetting;
using SortManagerSetting.Forms.Version;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.Utility;
using Xunit;

namespace SortManagerSetting.Tests
{
    public class SettingsProgramTests
    {
        /// <summary>
        /// Two folders above the program folder; the build output and the helper scripts under
        /// stubs are found from here.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(App.Base, "..", ".."));

        [Fact]
        public void MainWindowShowsTheLicenceStateOfTheRegistry()
        {
            // With an install date 4 days back the label shows 10 days left, so the trial the
            // window counts is 14 days from the install date.
            using (new Licence(DateTime.Now.AddDays(-4)))
            {
                frmMain main = App.Start();
                Assert.Equal("試用期間 残り10日", App.Get<Label>(main, "lblLicense").Text);
                Assert.True(main.IsLicenseAvaliable());
                main.Close();
            }
            // 20 days back is 6 days past that trial, yet the label shows 0 rather than a negative
            // count, and the licence is no longer usable.
            using (new Licence(DateTime.Now.AddDays(-20)))
            {
                frmMain main = App.Start();
                Assert.Equal("試用期間 残り0日", App.Get<Label>(main, "lblLicense").Text);
                Assert.False(main.IsLicenseAvaliable());
                main.Close();
            }
        }

        [Fact]
        public void ScreensRejectWrongFieldsSaveAndTheMainSaveMergesTheStagedSettings()
        {
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                // The first save with an empty MFP port must be refused with the 1 to 65535
                // message while the screen stays open, so the script can correct the port and save
                // again.
                dialogs.On<frmScanConnection>(f =>
                {
                    App.Get<UserControlNumericTextBox>(f, "txtMFPPort").Text = "";
                    App.Click(f, "btnSave");
                    App.Get<UserControlNumericTextBox>(f, "txtMFPPort").Text = "50001";
                    App.Get<UserControlNumericTextBox>(f, "txtPanelServicePort").Text = "50081";
                    App.Click(f, "btnSave");
                });
                App.Get<ToolStripMenuItem>(main, "menuScanConnection").PerformClick();
                Assert.Contains("複合機のポート番号は1～65535を入力して下さい。", dialogs.Messages);
                // One panel service port is written to two files: the setup application's server
                // port and the panel manager's listening port.
                Assert.Contains("<ServerPortNo>50081</ServerPortNo>", File.ReadAllText(App.Base + "SetupApplicationSetting.xml"));
                Assert.Contains("<ListtenPort>50081</ListtenPort>", File.ReadAllText(App.Base + "MfpPanelManagerOpenApiSetting.xml"));

                dialogs.On<frmMailServer>(f =>
                {
                    // An empty SMTP host is refused first; the second save, with host and sender
                    // filled in, writes the sender into NoticeSetting.xml.
                    App.Get<TextBox>(f, "txtSmtpAddress").Text = "";
                    App.Click(f, "btnSave");
                    App.Get<TextBox>(f, "txtSmtpAddress").Text = "127.0.0.1";
                    App.Get<TextBox>(f, "txtSmtpFrom").Text = "sort@example.com";
                    App.Click(f, "btnSave");
                });
                App.Get<ToolStripMenuItem>(main, "menuMailServer").PerformClick();
                Assert.Contains("SMTPサーバーを入力して下さい。", dialogs.Messages);
                string notice = File.ReadAllText(App.Base + "Data/NoticeSetting.xml");
                Assert.Contains("sort@example.com", notice);

                // A wizard stages its settings in the temporary folder; the main window's save merges them.
                Directory.CreateDirectory(App.Base + "TemporarySetting");
                // The staged copy differs only in the sender. Finding that sender in Data after
                // the main save shows the merge came from the staged folder, which the save then
                // removes.
                File.WriteAllText(App.Base + "TemporarySetting/NoticeSetting.xml", notice.Replace("sort@example.com", "staged@example.com"));
                App.Click(main, "btnSave");
                Assert.Contains("staged@example.com", File.ReadAllText(App.Base + "Data/NoticeSetting.xml"));
                Assert.False(Directory.Exists(App.Base + "TemporarySetting"));
                main.Close();
            }
        }

        [Fact]
        public void PanelIconScreenListsTheShippedIconsAndSavesTheChoice()
        {
            string[] icons = null;
            using (new Kept(App.Base + "Data/ProfessionalSetting.xml"))
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                dialogs.On<frmPanelIcon>(f =>
                {
                    DataGridView list = App.Get<DataGridView>(f, "dgvIconList");
                    // Icon names are read from the first cell of each row and sorted, so the check
                    // does not depend on row order.
                    icons = list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).OrderBy(n => n).ToArray();
                    // Assigns the Rule icon to the fourth panel button; the saved file is expected
                    // to hold icon ID 3 with Rule.pnl.
                    App.Get<DataGridView>(f, "dgvPanelButtonList").Rows[3].Selected = true;
                    list.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Rule").Selected = true;
                    App.Click(f, "btnSet");
                    App.Click(f, "btnSave");
                });
                App.Get<ToolStripMenuItem>(main, "menuPanelIcon").PerformClick();
                main.Close();
                // No message box appeared, so the set and the save went through without a
                // complaint.
                Assert.Empty(dialogs.Messages);
                Assert.Equal(new[] { "Button", "Folder", "Rule" }, icons);
                // Carriage returns are removed so the expected newline and indent match however
                // the file's line ends were written.
                Assert.Contains("<IconID>3</IconID>\n        <IconFileName>Rule.pnl</IconFileName>", File.ReadAllText(App.Base + "Data/ProfessionalSetting.xml").Replace("\r", ""));
            }
        }

        [Fact]
        public void SortLogViewReadsTheSortLogFiles()
        {
            DateTime today = DateTime.Today;
            // The sort log view reads SortLog/<year><month>/<day>.csv, so the file is named from
            // today's date and its row is dated today, where a search with the screen's defaults
            // finds it.
            string folder = App.Base + "SortLog/" + today.ToString("yyyyMM");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, today.ToString("dd") + ".csv"),
                "Date,Type,CheckFolder,SortFolder,PreFileName,AfterFileName,Notice,Result,MFPName\r\n" +
                "\"" + today.ToString("yyyy/MM/dd") + " 10:00:00\",\"1\",\"/in\",\"/out\",\"a.pdf\",\"b.pdf\",\"\",\"0\",\"MFP1\"\r\n", Encoding.ASCII);
            // Starts at -1, so a script that never ran fails the check differently from a search
            // that found no rows.
            int sortRows = -1;
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                dialogs.On<frmSortLogView>(f =>
                {
                    App.Click(f, "btnSearch");
                    sortRows = App.Get<DataGridView>(f, "lstLogList").Rows.Count;
                    f.Close();
                });
                App.Get<ToolStripMenuItem>(main, "menuSortLog").PerformClick();
                main.Close();
                Assert.Empty(dialogs.Messages);
            }
            Assert.Equal(1, sortRows);
        }

        [Fact]
        public void VersionShowsTheTrialDaysAndRegisteringAKeyGetsTheServersRefusal()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            // The build's SortManager folder is put first on the search path, separated with ':'
            // as on Unix; the old value is set back at the end.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "build", "SortManager") + ":" + path);
            string trial = null;
            // A local licence server script on port 8731, which the test expects to refuse the key
            // it is sent.
            using (new Server("python3", Path.Combine(Root, "stubs", "licenseserver", "licenseserver.py") + " --port 8731"))
            using (new Licence(DateTime.Now.AddDays(-4)))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                dialogs.On<frmVersion>(f =>
                {
                    // The version screen's trial text is formatted differently from the main
                    // window's label but gives the same count, 10 days for an install 4 days back.
                    trial = App.Get<Label>(f, "label1").Text;
                    App.Click(f, "buttonLicense");
                    f.Close();
                });
                dialogs.On<frmLicense>(f =>
                {
                    // Fills the six key boxes with AB11 to AB16.
                    for (int i = 1; i <= 6; i++)
                    {
                        App.Get<TextBox>(f, "textBoxLicenseKey" + i).Text = "AB1" + i;
                    }
                    App.Click(f, "buttonRegister");
                    f.Close();
                });
                App.Get<ToolStripMenuItem>(main, "menuVersion").PerformClick();
                main.Close();
                Assert.Equal("試用期間：残り10日", trial);
                Assert.Contains("ライセンスキーが正しくありません。", dialogs.Messages);
            }
            Environment.SetEnvironmentVariable("PATH", path);
        }

        [Fact]
        public void ServiceStartRunsTheFourServicesAndTheLogViewsReadTheSortServicesLogServer()
        {
            // The FTP service's root, and the log server on a port no log server of this process holds.
            string ftpRoot = Path.Combine(Path.GetTempPath(), "smc-ftproot-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ftpRoot);
            // The root folder, the log manager port and ComSpec are saved first and set back after
            // the window closes.
            string oldRoot = new RegCommon().GetRootFolder();
            int oldPort = new RegCommon().GetLogManagerPort();
            string comSpec = Environment.GetEnvironmentVariable("ComSpec");
            new RegCommon().SetRootFolder(ftpRoot);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\LogManager"))
            {
                key.SetValue("Port", App.FreePort());
            }
            // ComSpec is pointed at the cmd.sh script under stubs for the length of the test.
            Environment.SetEnvironmentVariable("ComSpec", Path.Combine(Root, "stubs", "cmd", "cmd.sh"));
            // The sort service's log database in the install folder: its own rows only, none left for a copy of the folder.
            string db = Path.Combine(Root, "build", "SortManager", "DB", "smc.sdf");
            // Deleted before and after the test, so the totals of 1 checked below count only the
            // rows this test inserts.
            File.Delete(db);
            string boxTotal = null, boxFile = null, faxTotal = null;
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                frmMain main = App.Start();
                // Before Start the state label reads stopped; after it, running, with a single
                // message saying the service started.
                Assert.Equal("停止中", App.Get<Label>(main, "lblServiceState").Text);
                App.Click(main, "btnStart");
                Assert.Equal("サービスを起動しました。", Assert.Single(dialogs.Messages));
                Assert.Equal("運用中", App.Get<Label>(main, "lblServiceState").Text);

                // The box service and the sort service's FAX sort write these rows through the log server.
                RemoteDataAccessFactory.GetInstance().Port = new RegCommon().GetLogManagerPort();
                // One box log row and one FAX log row are built with the fields the log server
                // stores; each log view should then show a total of 1.
                BoxLogDataSet box = new BoxLogDataSet();
                DataRow row = box.Tables[0].NewRow();
                row["Status"] = (byte)0; row["BoxNo"] = 7; row["MfpIPAddress"] = "127.0.0.1"; row["FileName"] = "scan.pdf"; row["Result"] = "OK";
                row["SaveFilename"] = "saved.pdf"; row["FileDate"] = DateTime.Now; row["FileSize"] = 10L; row["RegistDate"] = DateTime.Now;
                box.Tables[0].Rows.Add(row);
                FaxLogDataSet fax = new FaxLogDataSet();
                FaxLogDataSet.FaxLogRow faxRow = fax.FaxLog.NewFaxLogRow();
                faxRow.Status = 0; faxRow.ReceivedDate = DateTime.Now; faxRow.SenderFaxId = "0311112222"; faxRow.ReceiverMfpIP = "127.0.0.1";
                faxRow.SortFilePath = "fax.pdf"; faxRow.RegistDate = DateTime.Now;
                fax.FaxLog.AddFaxLogRow(faxRow);
                // The log server opens within the sort service's start.
                Assert.True(SortServiceRun.WaitFor(() =>
                {
                    try
                    {
                        return RemoteDataAccessFactory.GetInstance().CreateBoxLogDataAccess().Find("localhost", new BoxLogCondition()).Total == 0;
                    }
                    catch (System.Runtime.Remoting.RemotingException)
                    {
                        return false;
                    }
                }));
                // Inserted only once the server has answered above.
                RemoteDataAccessFactory.GetInstance().CreateBoxLogDataAccess().Insert("localhost", box);
                RemoteDataAccessFactory.GetInstance().CreateFaxLogDataAccess().Insert("localhost", fax);
                // The file name cell is looked up by the name of the grid's lscFileName column, so
                // the check follows that column wherever it sits.
                dialogs.On<frmBoxLogView>(f => { boxTotal = App.Get<Label>(f, "lblTotalNum").Text; boxFile = "" + App.Get<DataGridView>(f, "dgvBoxLogList").Rows[0].Cells[App.Get<DataGridViewColumn>(f, "lscFileName").Name].Value; f.Close(); });
                dialogs.On<frmFaxLogView>(f => { faxTotal = App.Get<Label>(f, "lblTotalNum").Text; f.Close(); });
                App.Get<ToolStripMenuItem>(main, "menuBoxLog").PerformClick();
                App.Get<ToolStripMenuItem>(main, "menuFaxLog").PerformClick();
                // The service is still running after both log views have opened and closed.
                Assert.True(ServiceUtil.IsServiceAlive());

                App.Click(main, "btnStop");
                // No FTP session is open (no session mutex), so the stop runs without asking.
                Assert.Equal(2, dialogs.Messages.Count);
                // The second message is the stop confirmation; the first is the start message.
                Assert.Equal("サービスを停止しました。", dialogs.Messages[1]);
                Assert.Equal("停止中", App.Get<Label>(main, "lblServiceState").Text);
                main.Close();
            }
            // Cleanup runs before the captured values are checked, so a wrong total does not leave
            // the registry, ComSpec or the database changed.
            Directory.Delete(ftpRoot);
            File.Delete(db);
            new RegCommon().SetRootFolder(oldRoot);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\LogManager"))
            {
                key.SetValue("Port", oldPort);
            }
            Environment.SetEnvironmentVariable("ComSpec", comSpec);
            Assert.Equal("1", boxTotal);
            Assert.Equal("scan.pdf", boxFile);
            Assert.Equal("1", faxTotal);
        }
    }
}
