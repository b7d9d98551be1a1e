using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;
using DRADEVIO.Box.BoxManager;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortManager.DataModels;
using DRADEVIO.SortDataModels.Panel;
using MfpStub;
using SortManagerSetting.Forms.Box;
using SortManagerSetting.Forms.Common.Box;
using SortManagerSetting.Forms.Common.MFP;
using SortManagerSetting.Forms.Common.Rename;
using SortManagerSetting.Forms.Common.Sort;
using SortManagerSetting.Forms.Main;
using SortManagerSetting.UserControls.Custom;
using SortManagerSetting.UserControls.Detail;
using SortManagerSetting.UserControls.List;
using Xunit;

namespace SortManagerSetting.Tests
{
    /// <summary>The box wizard (main window's btnBox) and the box screens that reach the device.</summary>
    public class BoxWizardTests
    {
        /// <summary>The device stand-in's boxes (its TCP box interface on a free port, as the registry gives it).</summary>
        private static MfpBox Boxes(out string root)
        {
            // A fresh folder per call, so box folders and password files written by one test never
            // reach another.
            root = Path.Combine(Path.GetTempPath(), "box-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            int port = App.FreePort();
            RegCommon reg = new RegCommon();
            reg.SetTCPPort(port);
            // The box protocol tries the SSL port first; nothing answers there.
            reg.SetSSLPort(App.FreePort());
            reg.SetTempFileRootPath(Path.Combine(root, "temp"));
            // Box n is the folder root/n with its password in root/n.password, as the tests write
            // them below.
            MfpBox box = new MfpBox(root, "127.0.0.1", port, "MFP-01");
            box.Start();
            return box;
        }

        /// <summary>
        /// The box wizard sets box 12 (user authentication on the device's external server, a rename rule of the
        /// box number and the user name, an FTP destination, the send-error notice); the box service and the sort
        /// service started on the saved settings then fetch a document from that box on the device and sort it,
        /// renamed, to the destination.
        /// </summary>
        [Fact]
        public void BoxWizardSettingsSortADocumentOfTheBoxToItsFtpDestination()
        {
            string root, dest = Path.Combine(Path.GetTempPath(), "boxdest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dest);
            int destPort = App.FreePort();
            using (MfpDevice device = new MfpDevice("127.0.0.1", 50082, 50001, "1/3.6", "MFP-01", "0011223344AA"))
            using (Boxes(out root))
            using (Server.Ftp(destPort, dest))
            using (new Kept(App.Base + "Data/PanelSetting.xml", App.Base + "Data/SortSetting.xml", App.Base + "Data/BOXSortSetting.xml", App.Base + "Data/ReNameSetting.xml"))
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                // The two lines become the two rows of the external server list; the second,
                // LDAP-1, is the one picked below and asserted as ExAuthServer.
                File.WriteAllLines(Path.Combine(root, "exauth.txt"), new[] { "AD-SERVER,1,1", "LDAP-1,5,0" });
                device.SetupFunctionVersion = "6/3.5";
                device.Applications = new MfpApplications("", "12345678", "MFP-01");
                device.Start();
                // Every handler below is registered before the btnBox click, because the screens
                // open while that click runs.
                frmMain main = App.Start();
                dialogs.On<frmMFP>(f =>
                {
                    f.txtMFPName.Text = "MFP-01";
                    f.txtIPAddress.Text = "127.0.0.1";
                    f.btnOK.PerformClick();
                });
                // The servers come from the device after the screen shows; the second one is taken.
                dialogs.On<frmExternalServer>(f =>
                {
                    // A Forms timer ticks on the UI thread inside the dialog's message loop, so it
                    // can read the grid once the device's rows have arrived; it polls every 100
                    // ms.
                    Timer wait = new Timer { Interval = 100 };
                    wait.Tick += delegate
                    {
                        if (f.gvExServerList.Rows.Count < 2 || !f.btnConnectEnd.Enabled) return;
                        wait.Stop();
                        // Row 1 is the second server, LDAP-1.
                        f.gvExServerList.CurrentCell = f.gvExServerList.Rows[1].Cells[0];
                        f.btnConnectEnd.PerformClick();
                    };
                    wait.Start();
                });
                dialogs.On<frmBoxDetail>(f =>
                {
                    UserControlBoxDetail detail = App.Get<UserControlBoxDetail>(f, "ucBoxDetail");
                    App.Get<UserControlNumericTextBox>(detail, "txtBoxNo").Text = "12";
                    App.Get<TextBox>(detail, "txtBoxPass").Text = "1234";
                    App.Get<RadioButton>(detail, "rbtnPersonal").Checked = true;
                    detail.chkUserAuth.Checked = true;
                    App.Get<ComboBox>(detail, "cmbUserAuthType").SelectedValue = 1;
                    App.Get<TextBox>(detail, "txtUserName").Text = "taro";
                    App.Get<TextBox>(detail, "txtUserPassword").Text = "secret";
                    // Opens frmExternalServer, handled above; it must run before btnRgst so the
                    // registered box carries the server.
                    App.Click(detail, "btnSetupExServerName");
                    App.Click(f, "btnRgst");
                });
                dialogs.On<frmRename>(f =>
                {
                    App.Get<TextBox>(f, "txtRenameRuleName").Text = "ByBox";
                    CheckedListBox items = App.Get<CheckedListBox>(f, "clbRenameItemList");
                    items.SetItemChecked(items.FindStringExact("ボックス番号"), true);
                    items.SetItemChecked(items.FindStringExact("ボックスユーザ名称"), true);
                    App.Get<ComboBox>(f, "cmbFileNameDelimiter").SelectedValue = (int)EnumDelimiterNo.AtMark;
                    App.Get<CheckBox>(f, "chkIsAvailable").Checked = true;
                    App.Get<TextBox>(f, "txtMaxNum").Text = "4";
                    App.Click(f, "btnRegister");
                });
                dialogs.On<frmSort>(f =>
                {
                    App.Get<TextBox>(f, "txtSortName").Text = "BoxDestination";
                    FtpDestination(f, destPort);
                });
                dialogs.On<frmBox>(f =>
                {
                    // The pages go in a fixed order: MFP, box, rename, sort, notice. Each btnNext
                    // leaves a page whose btnNew opened its screen, handled above.
                    App.Click(App.Get<UserControlMFPRegister>(f, "userControlMFPRegister1"), "btnNew");
                    App.Click(f, "btnNext");
                    App.Click(App.Get<UserControlBoxRegister>(f, "userControlBoxRegister1"), "btnNew");
                    App.Click(App.Get<UserControlBoxList>(f, "userControlBoxList1"), "btnValid");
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
                    notice.chkEnabled.Checked = false;
                    notice.chkSendErrorNotice.Checked = true;
                    // Saving shows the confirmation that is asserted after main closes.
                    App.Click(f, "btnSave");
                    // Closing the wizard lets the btnBox click return, so the assertions run only
                    // after the save.
                    f.Close();
                });
                App.Click(main, "btnBox");
                main.Close();
                Assert.Contains("設定を保存します。よろしいですか？", dialogs.Messages);
                string panel = File.ReadAllText(App.Base + "Data/PanelSetting.xml");
                Assert.Contains("<MFPSpecKey>1</MFPSpecKey>", panel);
                Assert.Contains("<BOXNo>12</BOXNo>", panel);
                Assert.Contains("<ExAuthServer>LDAP-1</ExAuthServer>", panel);
                Assert.Contains("<IsSendErrorNotice>true</IsSendErrorNotice>", panel);
                string sort = File.ReadAllText(App.Base + "Data/SortSetting.xml");
                string boxSort = File.ReadAllText(App.Base + "Data/BOXSortSetting.xml");
                Assert.Contains("<BoxNo>12</BoxNo>", boxSort);
                // The box is sorted to the destination it was given.
                string id = boxSort.Substring(boxSort.IndexOf("<SortInfoID>") + 12, 18);
                Assert.Contains("<ID>" + id + "</ID>", sort);
                Assert.Contains("BoxDestination", sort);

                // A document in box 12 of the device reaches the destination through the box and sort services.
                Directory.CreateDirectory(Path.Combine(root, "12"));
                // The password must match the 1234 the wizard registered for box 12.
                File.WriteAllText(Path.Combine(root, "12.password"), "1234");
                // A name of its own: the box service skips a file whose name the box log already holds for the box.
                File.WriteAllText(Path.Combine(root, "12", "S" + Guid.NewGuid().ToString("N").Substring(0, 7) + ".PDF"), "%PDF box 12");
                // The user and password must match the ones entered in the box detail for user
                // authentication.
                File.WriteAllText(Path.Combine(root, "users.txt"), "taro,secret");
                using (new SortServiceRun())
                {
                    BoxManagerService box = new BoxManagerService();
                    // OnStart is protected, so reflection runs the service in this process without
                    // the service control manager; it gets an empty argument array.
                    typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new string[0] });
                    try
                    {
                        // On failure the message lists the files the destination does hold.
                        Assert.True(SortServiceRun.WaitForUpload(Path.Combine(dest, "0012@taro.PDF")), string.Join(",", Directory.GetFiles(dest)));
                        Assert.Equal("%PDF box 12", File.ReadAllText(Path.Combine(dest, "0012@taro.PDF")));
                    }
                    finally
                    {
                        // In finally, so the box service stops even when an assertion fails,
                        // before SortServiceRun stops the sort service.
                        typeof(ServiceBase).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, null);
                    }
                }
            }
        }

        /// <summary>
        /// The box wizard's copy of an MFP (MFP-01, box 12 sorted to a destination) to another device (MFP-02)
        /// saves the copy with the box's sort destination.
        /// </summary>
        [Fact]
        public void CopiedMfpIsSavedWithTheBoxSortOfTheOriginal()
        {
            using (MfpDevice device = new MfpDevice("127.0.0.1", 50082, 50001, "1/3.6", "MFP-02", "0011223344BB"))
            using (new Kept(App.Base + "Data/PanelSetting.xml", App.Base + "Data/SortSetting.xml", App.Base + "Data/BOXSortSetting.xml", App.Base + "Data/ReNameSetting.xml",
                App.Base + "Data/ScanSortSetting.xml", App.Base + "Data/FAXTSISortSetting.xml", App.Base + "Data/FAXTransferSortSetting.xml", App.Base + "Data/NoticeSetting.xml"))
            using (new Licence(DateTime.Now))
            using (Dialogs dialogs = new Dialogs())
            {
                device.SetupFunctionVersion = "6/3.5";
                device.Applications = new MfpApplications("", "12345678", "MFP-02");
                device.Start();
                frmMain main = App.Start();
                // The original MFP-01, its box 12 and its SORT_COPY destination go straight into
                // the program's in-memory data, so only the copy goes through the screens.
                SortManagerSetting.Control.InternalDataControl data = SortManagerSetting.Control.InternalDataControlSingleton.GetInstance();
                MFPInfo mfp = new MFPInfo { MFPName = "MFP-01", IPAddress = "127.0.0.1", DeviceID = "MFP-01", MFPSpecKey = 1 };
                mfp.BOXList.Add(new BOXInfo { BOXNo = 12, BOXPassword = "1234" });
                mfp.BOXSetting.IsRenameEnable = false;
                mfp.BOXSetting.IsNoticeEnable = false;
                data.PanelControlDataAccess.PanelSetting.MFPList.Add(mfp);
                data.SortDataAccess.SortSetting.SortList.Add(new DRADEVIO.SortDataModels.Sort.SortInfo { ID = "SORT_COPY", SortName = "CopyDestination" });
                data.SortDataAccess.BoxSortSetting.BoxSortList.Add(new DRADEVIO.SortDataModels.Sort.BoxSortInfo { DeviceID = "MFP-01", BoxNo = 12, SortInfoID = "SORT_COPY" });
                dialogs.On<frmMFP>(f =>
                {
                    f.txtMFPName.Text = "MFP-02";
                    f.txtIPAddress.Text = "127.0.0.2";
                    f.btnOK.PerformClick();
                });
                dialogs.On<frmBox>(f =>
                {
                    // The copy asks for the new device on frmMFP, answered above with MFP-02 at
                    // 127.0.0.2.
                    App.Click(App.Get<UserControlMFPRegister>(f, "userControlMFPRegister1"), "btnCopy");
                    f.Close();
                });
                App.Click(main, "btnBox");
                main.Close();
                string boxSort = File.ReadAllText(App.Base + "Data/BOXSortSetting.xml");
                Assert.Contains("<MFPName>MFP-02</MFPName>", File.ReadAllText(App.Base + "Data/PanelSetting.xml"));
                // \s* lets the serializer's line breaks and indentation sit between the elements
                // while still requiring DeviceID, BoxNo and SortInfoID in one entry in that order.
                Assert.Matches("<DeviceID>MFP-02</DeviceID>\\s*<BoxNo>12</BoxNo>\\s*<SortInfoID>SORT_COPY</SortInfoID>", boxSort);
            }
        }

        /// <summary>The sort screen set to an FTP destination on 127.0.0.1 (user mfp, password secret, passive).</summary>
        internal static void FtpDestination(frmSort f, int port)
        {
            // Shared with FaxWizardTests, whose caller fills the FTP folder first, because
            // btnRegister here registers the destination with whatever the screen then holds.
            App.Get<RadioButton>(f, "rdbUseFTP").Checked = true;
            App.Get<TextBox>(f, "txtHostName").Text = "127.0.0.1";
            App.Get<TextBox>(f, "txtPortNum").Text = port.ToString();
            App.Get<TextBox>(f, "txtFTPUserName").Text = "mfp";
            App.Get<TextBox>(f, "txtFTPPassword").Text = "secret";
            App.Get<CheckBox>(f, "chkPassiveMode").Checked = true;
            App.Click(f, "btnRegister");
        }

        /// <summary>
        /// The box check screen as UserControlMFPRegister opens it (the FAX wizard's box check, once the four
        /// services run since the last save): each box's answer from the device, a refused login with its error.
        /// </summary>
        [Fact]
        public void BoxCheckListsEachBoxsAnswerFromTheDeviceWithItsRefusal()
        {
            string root;
            using (Boxes(out root))
            using (Dialogs dialogs = new Dialogs())
            {
                // Starting and closing the main window sets up the program's state before the
                // screen is built directly.
                App.Start().Close();
                foreach (int box in new[] { 12, 13 })
                {
                    Directory.CreateDirectory(Path.Combine(root, box.ToString()));
                    // Both boxes get password 1234 on the device; box 13 is registered below with
                    // 9999, so its login is refused.
                    File.WriteAllText(Path.Combine(root, box + ".password"), "1234");
                }
                MFPInfo mfp = new MFPInfo { MFPName = "MFP-01", IPAddress = "127.0.0.1", DeviceID = "MFP-01", MFPSpecKey = 1 };
                mfp.BOXList.Add(new BOXInfo { BOXNo = 12, BOXPassword = "1234" });
                mfp.BOXList.Add(new BOXInfo { BOXNo = 13, BOXPassword = "9999" });
                string[] lines = null;
                dialogs.On<frmBoxProgress>(f =>
                {
                    Timer wait = new Timer { Interval = 100 };
                    wait.Tick += delegate
                    {
                        // btnClose is enabled once every box has been checked; the results are
                        // copied before the click, while the list still holds them.
                        if (!f.btnClose.Enabled) return;
                        wait.Stop();
                        lines = new string[f.lstResult.Items.Count];
                        f.lstResult.Items.CopyTo(lines, 0);
                        f.btnClose.PerformClick();
                    };
                    wait.Start();
                });
                using (frmBoxProgress progress = new frmBoxProgress(mfp, 0))
                {
                    progress.ShowDialog();
                }
                // Box 12 answers OK; box 13 shows the device's refusal with its error code.
                Assert.Equal(new[] { "12: OK", "13: (127.0.0.1:13)BoxLogin ErrorCode: 21" }, lines);
            }
        }
    }

    /// <summary>
    /// The sort service (028) started in this process on the program's Data folder, as a save restarts it,
    /// with the device's job port and the log server's port free ones; stopped when disposed.
    /// </summary>
    internal sealed class SortServiceRun : IDisposable
    {
        /// <summary>
        /// A field initialiser runs before the constructor body, so the file is kept before the
        /// constructor overwrites it.
        /// </summary>
        private readonly Kept m_Kept = new Kept(App.Base + "SortManagerOpenApiSetting.xml");

        public SortServiceRun()
        {
            // FileMode.Create replaces any existing file.
            using (FileStream stream = new FileStream(App.Base + "SortManagerOpenApiSetting.xml", FileMode.Create))
            {
                // A free listening port keeps the service from clashing with other listeners.
                new XmlSerializer(typeof(OpenAPISetting)).Serialize(stream, new OpenAPISetting { ListtenPort = App.FreePort(), OpenAPILogFilePath = "SortManagerOpenApiLog" });
            }
            App.LogServerPort();
            // Starts the sort service on the Data folder's settings; Dispose stops it.
            DRADEVIO.SortManager.Controls.InternalDataControlSingleton.GetInstance().Initialize();
        }

        /// <summary>Waits up to 20 s for the condition.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            // At most 200 tries of 100 ms, about 20 s; the condition is checked once more after
            // the loop, so the result is false only if it never held.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>Waits for the file to hold its bytes: the FTP server makes the file before the upload's data arrives.</summary>
        public static bool WaitForUpload(string path)
        {
            // Length > 0 skips the empty file that exists before the upload's data arrives.
            return WaitFor(() => File.Exists(path) && new FileInfo(path).Length > 0);
        }

        public void Dispose()
        {
            // The service stops before its settings file is restored, so it no longer runs on the
            // file this class wrote.
            DRADEVIO.SortManager.Controls.InternalDataControlSingleton.GetInstance().StopService();
            m_Kept.Dispose();
        }
    }
}
