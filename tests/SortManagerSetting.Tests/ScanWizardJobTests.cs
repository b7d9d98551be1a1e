/*
 * Drives the settings program end to end against local servers, then checks that the sort service
 * acts on what the program saved. A scripted device, two pyftpdlib FTP servers (the watched upload
 * folder and the destination) and an aiosmtpd mailbox are started first. Each screen is then
 * answered by a Dialogs script registered before the click that opens it. After the windows close,
 * the test reads the saved XML files, writes the sort service's listening port, starts that
 * service in this process, runs a scan job, and polls for the renamed file and the notice mail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortManager.DataModels;
using MfpStub;
using SortManagerSetting.Forms.Common.MFP;
using SortManagerSetting.Forms.Common.Notice;
using SortManagerSetting.Forms.Common.Rename;
using SortManagerSetting.Forms.Common.Sort;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.Forms.Professional.SortScanSetting;
using SortManagerSetting.Forms.Professional.SystemSetting;
using SortManagerSetting.Forms.Scan;
using SortManagerSetting.UserControls.Detail;
using Xunit;

namespace SortManagerSetting.Tests
{
    /// <summary>The scan wizard (MFP, use button, rename rule, FTP destination with its test, notice) and the sort service (028) on the settings it saved.</summary>
    public class ScanWizardJobTests
    {
        [Fact]
        public void ScanWizardSettingsSortAScanRenamedToTheFtpDestinationWithItsMailNotice()
        {
            // A fresh folder for each run under the temp directory, so files left by another run
            // cannot satisfy the checks below.
            string root = Path.Combine(Path.GetTempPath(), "scanjob-" + Guid.NewGuid().ToString("N"));
            string watch = Path.Combine(root, "watch"), dest = Path.Combine(root, "dest"), mail = Path.Combine(root, "mail");
            // The mail folder gets the new, cur and tmp subfolders of a Maildir, which the
            // aiosmtpd Mailbox handler writes into; received messages are read from new at the
            // end.
            foreach (string folder in new[] { watch, dest, Path.Combine(mail, "new"), Path.Combine(mail, "cur"), Path.Combine(mail, "tmp") })
            {
                Directory.CreateDirectory(folder);
            }
            // Each port comes from binding port 0 on loopback and releasing it, so it was free
            // when asked. The four serve the watched FTP, the destination FTP, SMTP and the sort
            // service's job listener.
            int watchPort = App.FreePort(), destPort = App.FreePort(), smtpPort = App.FreePort(), jobPort = App.FreePort();
            // The FTP service's root (the device uploads there) and the log server's port of the sort service.
            new RegCommon().SetRootFolder(watch);
            // Writes a free log server port to the registry only when this process has no log
            // server channel yet, so an already open log server keeps its port.
            App.LogServerPort();
            string data = App.Base + "Data/";
            // The device the settings program registers its application with; the files listed
            // next are the settings this test rewrites.
            using (MfpDevice device = new MfpDevice("127.0.0.1", 50082, 50001, "1/3.6", "0011223344AA", "0011223344AA"))
            using (new Kept(data + "PanelSetting.xml", data + "SortSetting.xml", data + "ScanSortSetting.xml", data + "ReNameSetting.xml",
                data + "NoticeSetting.xml", data + "APSetting.xml", data + "ProfessionalSetting.xml", App.Base + "SortManagerOpenApiSetting.xml"))
            {
                // Set before Start so the device answers with these values; it begins with a
                // single application, numbered 1.
                device.SetupFunctionVersion = "6/3.5";
                device.Applications = new MfpApplications("1:SCAN:Scan One:1/3.6", "12345678", "0011223344AA");
                device.Start();
            // The watched FTP server serves the folder just set as the FTP service's root, so the
            // scan job's upload lands where the sort service looks. Each Server waits a moment
            // after starting its process.
            using (Server.Ftp(watchPort, watch))
            using (new Server("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + smtpPort + " -c aiosmtpd.handlers.Mailbox " + mail))
            using (Server.Ftp(destPort, dest))
            {
                // An install date of today keeps the licence usable for the whole test. Dialogs is
                // created before the main window, so every screen opened later is answered.
                using (new Licence(DateTime.Now))
                using (Dialogs dialogs = new Dialogs())
                {
                    // The first Start in the process writes the service registry entries and loads
                    // the settings; later calls only open a new main window.
                    frmMain main = App.Start();
                    // Registered before the menu click, because the click opens the screen modally
                    // and returns only after the script has saved and closed it. The SMTP host and
                    // port point at the local aiosmtpd.
                    dialogs.On<frmMailServer>(f =>
                    {
                        App.Get<TextBox>(f, "txtSmtpAddress").Text = "127.0.0.1";
                        App.Get<TextBox>(f, "txtSmtpPortNo").Text = smtpPort.ToString();
                        App.Get<TextBox>(f, "txtSmtpFrom").Text = "sort@example.com";
                        App.Click(f, "btnSave");
                    });
                    App.Get<ToolStripMenuItem>(main, "menuMailServer").PerformClick();
                    // The panel shows the use buttons (the sort goes by button).
                    dialogs.On<frmPanel>(f =>
                    {
                        // The panel settings go to PanelSetting.xml, which the wizard later
                        // extends with the Sales button.
                        App.Get<TextBox>(f, "txtButtonName").Text = "Sort";
                        App.Get<RadioButton>(f, "rdbScanSortDisplayUseButton").Checked = true;
                        App.Click(f, "btnSave");
                    });
                    App.Get<ToolStripMenuItem>(main, "menuPanel").PerformClick();

                    // The MFP screen the wizard opens is answered with this name, the loopback
                    // address and the administrator password the device accepts.
                    App.AnswerMfp(dialogs, "MFP-01", "127.0.0.1");
                    dialogs.On<frmApplication>(f =>
                    {
                        // The application the wizard registers on the device. After that the
                        // device lists numbers 1 and 2, and the scan job below uses 2.
                        f.txtApplicationName.Text = "Sort";
                        f.btnOK.PerformClick();
                    });
                    dialogs.On<frmRename>(f =>
                    {
                        App.Get<TextBox>(f, "txtRenameRuleName").Text = "ByText";
                        CheckedListBox items = App.Get<CheckedListBox>(f, "clbRenameItemList");
                        items.SetItemChecked(0, true);
                        App.Get<ComboBox>(f, "cmbFileNameDelimiter").SelectedValue = (int)EnumDelimiterNo.AtMark;
                        App.Click(f, "btnRegister");

                    });
                    dialogs.On<frmSort>(f =>
                    {
                        // The destination is the second FTP server, with the user and password
                        // that Server.Ftp gives it. The connection test runs before registering,
                        // and its success message is checked after the windows close.
                        App.Get<TextBox>(f, "txtSortName").Text = "FtpDestination";
                        App.Get<RadioButton>(f, "rdbUseFTP").Checked = true;
                        App.Get<TextBox>(f, "txtHostName").Text = "127.0.0.1";
                        App.Get<TextBox>(f, "txtPortNum").Text = destPort.ToString();
                        App.Get<TextBox>(f, "txtFTPUserName").Text = "mfp";
                        App.Get<TextBox>(f, "txtFTPPassword").Text = "secret";
                        App.Get<CheckBox>(f, "chkPassiveMode").Checked = true;
                        App.Click(f, "btnFTPConnectionTest");
                        App.Click(f, "btnRegister");
                    });
                    // The notice screens nest: the notice screen's new-group button leads to the
                    // group screen, and that screen's add button leads to the address screen. Each
                    // script finishes before the script that opened its screen continues.
                    dialogs.On<frmMailAddress>(f =>
                    {
                        App.Get<TextBox>(f, "txtMailAddress").Text = "clerk@example.com";
                        App.Click(f, "btnRgst");
                    });
                    dialogs.On<frmNoticeGroup>(f =>
                    {
                        f.txtGroupName.Text = "Clerks";
                        App.Click(f, "btnMailAdd");
                        App.Click(f, "btnRgst");
                    });
                    dialogs.On<frmNotice>(f =>
                    {
                        App.Click(f, "btnGroupNew");
                        CheckedListBox groups = App.Get<CheckedListBox>(f, "chlistGroup");
                        // FindStringExact returns -1 when no group named Clerks was made, and
                        // checking index -1 throws; Dialogs records the exception and fails the
                        // test when it is disposed.
                        groups.SetItemChecked(groups.FindStringExact("Clerks"), true);
                        App.Get<TextBox>(f, "txtNoticeName").Text = "ScanNotice";
                        App.Get<TextBox>(f, "txtMessageTitle").Text = "Scan sorted";
                        App.Click(f, "btnRgst");
                    });
                    // The wizard's pages are walked in order with Next: MFP, use button, rename,
                    // sort, notice. On each page New opens the matching screen scripted above, and
                    // Add attaches what it made.
                    dialogs.On<frmScan>(f =>
                    {
                        UserControlMFPRegister mfp = App.Get<UserControlMFPRegister>(f, "userControlMFPRegister1");
                        App.Click(mfp, "btnNew");
                        App.Click(f, "btnNext");
                        UserControlUseButtonRegister useButton = App.Get<UserControlUseButtonRegister>(f, "userControlUseButtonRegister1");
                        useButton.txtName.Text = "Sales";
                        useButton.btnNew.PerformClick();
                        // Selects the last row, where the button just created is expected, so Add
                        // attaches that button and not an older one.
                        useButton.lstUseButton.Rows[useButton.lstUseButton.Rows.Count - 1].Selected = true;
                        useButton.btnAdd.PerformClick();
                        App.Click(f, "btnNext");
                        UserControlRenameRuleRegister rename = App.Get<UserControlRenameRuleRegister>(f, "userControlRenameRuleRegister1");
                        rename.chkEnabled.Checked = true;
                        rename.btnNew.PerformClick();
                        rename.btnAdd.PerformClick();
                        App.Click(f, "btnNext");
                        App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnNew");
                        App.Click(App.Get<UserControlSortRegister>(f, "userControlSortRegister1"), "btnAdd");
                        App.Click(f, "btnNext");
                        UserControlNoticeRegister notice = App.Get<UserControlNoticeRegister>(f, "userControlNoticeRegister1");
                        notice.chkEnabled.Checked = true;
                        App.Click(notice, "btnNew");
                        App.Click(notice, "btnAdd");
                        // After saving, the MFP option and the application buttons register the
                        // application on the device, which brings the success message checked
                        // below.
                        App.Click(f, "btnSave");
                        App.Get<RadioButton>(f, "rdbMPF").PerformClick();
                        App.Click(mfp, "btnApplicationName");
                        App.Click(mfp, "btnApplicationRegister");
                        f.Close();
                    });
                    // Returns only once the wizard's script has closed the wizard.
                    App.Click(main, "btnScan");
                    main.Close();
                    // The FTP connection test got the code's success message (37/8).
                    Assert.Contains(SortManagerSetting.Control.InternalDataControlSingleton.GetInstance().MessageDataAccess.GetMessage("37", 8).Message, dialogs.Messages);
                    // The wizard's message that the application was registered on the device.
                    Assert.Contains("複合機にアプリケーションを登録しました。", dialogs.Messages);
                }
                // Checked after Dialogs is disposed, so a failed script is reported first. Number
                // 2 is the application the wizard added to the device's original 1.
                Assert.Equal(new[] { "1", "2" }, device.Applications.Numbers);
                // The button is sorted to the FTP destination under the rule and notice the wizard made.
                string panel = File.ReadAllText(data + "PanelSetting.xml"), sort = File.ReadAllText(data + "SortSetting.xml");
                string rules = File.ReadAllText(data + "ReNameSetting.xml"), notices = File.ReadAllText(data + "NoticeSetting.xml");
                // Returns the text after the first <tag> up to the next '<'. For
                // "<SortInfoID>4</SortInfoID>", IndexOf finds the '<', adding the tag length plus
                // 2 skips "<SortInfoID>", and Split leaves "4". Only the first occurrence is read.
                Func<string, string, string> value = (xml, tag) => xml.Substring(xml.IndexOf("<" + tag + ">") + tag.Length + 2).Split('<')[0];
                Assert.Contains("<ScanBtnName>Sales</ScanBtnName>", panel);
                // Ties the panel's sort ID to the entry named FtpDestination. The literal newline
                // and six-space indent must match the serialized layout exactly.
                Assert.Contains("<ID>" + value(panel, "SortInfoID") + "</ID>\n      <SortName>FtpDestination</SortName>\n      <ProtocolType>2</ProtocolType>", sort);
                Assert.Contains("<PortNo>" + destPort + "</PortNo>", sort);
                // The rename rule and the notice are matched to the panel's IDs in the same way.
                Assert.Contains("<ID>" + value(panel, "ReNameIDFile") + "</ID>\n      <ReName>ByText</ReName>", rules);
                Assert.Contains("<FileNameDelimiter>" + (int)EnumDelimiterNo.AtMark + "</FileNameDelimiter>", rules);
                Assert.Contains("<NoticeInfoID>" + value(panel, "NoticeInfoID") + "</NoticeInfoID>\n      <NoticeInfoName>ScanNotice</NoticeInfoName>", notices);
                Assert.Contains("<MailAddress>clerk@example.com</MailAddress>", notices);
                // The SMTP port typed on the mail server screen is stored with the notice
                // settings.
                Assert.Contains("<SMTPPort>" + smtpPort + "</SMTPPort>", notices);

                // The sort service starts on these settings (the save restarts it) and sorts a scan of the button.
                using (FileStream stream = new FileStream(App.Base + "SortManagerOpenApiSetting.xml", FileMode.Create))
                {
                    // Written before Initialize below, so the sort service starts listening on
                    // jobPort, which the scan job's device connects to.
                    new XmlSerializer(typeof(OpenAPISetting)).Serialize(stream, new OpenAPISetting { ListtenPort = jobPort, OpenAPILogFilePath = "SortManagerOpenApiLog" });
                }
                // Starts the sort service's own singleton, not the settings program's, in this
                // process on the saved settings.
                DRADEVIO.SortManager.Controls.InternalDataControlSingleton.GetInstance().Initialize();
                try
                {
                    // Runs the scan against a device object on jobPort and uploads the PDF to the
                    // watched FTP server as user mfp, where the sort service picks it up.
                    new MfpScanJob
                    {
                        // ApplicationNo 2 is the application the wizard registered, and ButtonNo 1
                        // is the Sales button; the custom values carry the rename text INVOICE.
                        ApplicationNo = "2", SessionId = "S201", JobId = "201", ButtonNo = "1", FileType = "1",
                        CustomValues = new List<KeyValuePair<string, string[]>>
                        {
                            new KeyValuePair<string, string[]>("CTL_RENFILE", new[] { "0", "5" }),
                            new KeyValuePair<string, string[]>("CTL_RENFILE_ANY1", new[] { "INVOICE" }),
                        },
                    }.Run(new MfpDevice("127.0.0.1", jobPort, App.FreePort(), "1/3.6", "0011223344AA", "0011223344AA"), "127.0.0.1", watchPort, "mfp", "secret",
                        new Dictionary<string, byte[]> { { "_0001.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 201") } });
                    // Polls up to 200 times at 100 ms, about 20 seconds, until the renamed file
                    // exists and a message has reached the Maildir's new folder.
                    string sorted = Path.Combine(dest, "INVOICE@Sales.pdf"), received = null;
                    for (int i = 0; i < 200 && (received == null || !File.Exists(sorted)); i++)
                    {
                        System.Threading.Thread.Sleep(100);
                        received = Directory.GetFiles(Path.Combine(mail, "new")).Select(File.ReadAllText).FirstOrDefault();
                    }
                    // The sorted file keeps the uploaded bytes; only its name changes.
                    Assert.Equal("%PDF-1.4 201", File.ReadAllText(sorted));
                    // The notice mail goes to the group's address, with the notice's message title
                    // as its subject.
                    Assert.Contains("To: clerk@example.com", received);
                    Assert.Contains("Subject: Scan sorted", received);
                }
                finally
                {
                    // Stops the service even when an assertion fails, so its listener does not
                    // stay up for the next test.
                    DRADEVIO.SortManager.Controls.InternalDataControlSingleton.GetInstance().StopService();
                }
            }
            }
        }
    }
}
