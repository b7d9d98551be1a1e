/*
 * Runs the panel service in process and talks to it as an MFP over 127.0.0.1. The PanelService
 * fixture prepares the install folder with copied data files, a registered MFP, sort settings and
 * the panel listen port. It writes the FTP service's registry values, keeps that port open with a
 * bare listener, starts the service through OnStart and creates the MfpDevice aimed at the panel
 * port. As an xUnit class fixture it is built once and shared by every test in PanelServiceTests.
 * Each test therefore ends its sessions with a disconnect report and restores in finally any
 * singleton setting it changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.ScanMfpPanelManager;
using DRADEVIO.ScanMfpPanelManager.Control;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.ReName;
using MfpStub;
using Microsoft.Win32;
using Xunit;

namespace DRADEVIO.ScanMfpPanelManager.Tests
{
    /// <summary>
    /// The panel service as it starts (its install folder holding the settings a user made: a registered MFP, a
    /// local sort folder, the FTP service's registry values), with the MFP stand-in on 127.0.0.1.
    /// </summary>
    public class PanelService : IDisposable
    {
        /// <summary>
        /// The MFP's node, written as its MAC address, used by the device and found in the names of
        /// category path files.
        /// </summary>
        public const string Node = "0011223344BB";
        public readonly string Folder;
        /// <summary>
        /// The local sort folder of S01, whose subfolders are listed as categories; one test also
        /// serves it as the FTP destination root.
        /// </summary>
        public readonly string SortRoot = Path.Combine(Path.GetTempPath(), "panel-sort-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// FtpPort is the FTP service's port from the registry. DestinationPort is the S02
        /// destination, which is served during only one test.
        /// </summary>
        public readonly int FtpPort = FreePort();
        public readonly int DestinationPort = FreePort();
        public readonly MfpDevice Device;
        /// <summary>
        /// This listener is only started and stopped, never accepting, so FtpPort looks occupied to
        /// the service while the tests run.
        /// </summary>
        private readonly TcpListener m_Ftp;

        /// <summary>The service's own start, as mono-service calls it.</summary>
        private class Service : DradeVioScanMfpPanelManager
        {
            public void Start()
            {
                // OnStart is protected, so it is reached through the subclass; the service gets no
                // start arguments.
                OnStart(new string[0]);
            }
        }

        public PanelService()
        {
            // The test output folder, with exactly one trailing '/', serves as the install folder.
            Folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            string data = Path.Combine(Folder, "Data");
            Directory.CreateDirectory(data);
            // The data files come from the DataAccess project's Data folder two levels up and
            // overwrite copies left by an earlier run.
            foreach (string file in Directory.GetFiles(Path.Combine(Folder, "..", "..", "DRADEVIO.SortDataControls.DataAccess", "Data")))
            {
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)), true);
            }
            foreach (string name in new[] { "ScanSortSetting.xml", "SortSetting.xml" })
            {
                File.Delete(Path.Combine(data, name));
            }
            // Confirms write the category path files here, and CategoryFiles looks in this folder.
            Directory.CreateDirectory(Path.Combine(Folder, "CategoryInfo"));
            Directory.CreateDirectory(Path.Combine(SortRoot, "Orders"));
            Directory.CreateDirectory(Path.Combine(SortRoot, "Invoices"));

            // The settings program's work: the MFP with its application No 1, its scan sort folder, its use button
            // Sales sorting to an FTP destination.
            Edit(Path.Combine(data, "PanelSetting.xml"), x =>
            {
                // DeviceID DEV01 ties the MFP to S01 through ScanSortSetting. The registration of
                // application No 1 makes Connect("1") succeed, while No 9 is refused.
                x.Element("MFPList").Add(new XElement("MFPInfo",
                    new XElement("MACAddress", Node), new XElement("IPAddress", "127.0.0.1"), new XElement("DeviceID", "DEV01"),
                    new XElement("MFPDeviceID", "MFP-T-01"), new XElement("IsStudyFunction", "false"),
                    new XElement("RegistrationList", new XElement("RegistrationInfo", new XElement("MACAddress", Node), new XElement("APNo", "1"),
                        new XElement("UseButtonList", new XElement("string", "Sales")))),
                    new XElement("ScanSetting", new XElement("IsRenameEnable", "false"))));
                // The Sales button sorts to S02.
                x.Element("UseButtonList").Add(new XElement("UseButton", new XElement("ScanBtnName", "Sales"), new XElement("SortInfoID", "S02")));
            });
            // S01 sorts to the local folder SortRoot. S02 sends to the FTP server at
            // DestinationPort, passive and anonymous.
            File.WriteAllText(Path.Combine(data, "SortSetting.xml"), new XElement("SortSetting", new XElement("SortList",
                new XElement("SortInfo", new XElement("ID", "S01"), new XElement("ProtocolType", "0"), new XElement("LocalPath", SortRoot)),
                new XElement("SortInfo", new XElement("ID", "S02"), new XElement("ProtocolType", "2"), new XElement("FTPInfo", new XElement("HostName", "127.0.0.1"),
                    new XElement("PortNo", DestinationPort), new XElement("IsPassive", "true"), new XElement("IsAnonymous", "true"))))).ToString());
            // Display is 0 here; the use-button tests switch it to 2 on the live singleton and
            // back.
            File.WriteAllText(Path.Combine(data, "ScanSortSetting.xml"), new XElement("ScanSortSetting", new XElement("IsScanFunction", "true"),
                new XElement("ScanSortDisplay", "0"), new XElement("IsStudyFunction", "false"), new XElement("CategoryListType", "1"), new XElement("MaxSortLayerFolder", "9"),
                new XElement("ScanSortList", new XElement("ScanSortInfo", new XElement("DeviceID", "DEV01"), new XElement("SortInfoID", "S01")))).ToString());
            int panelPort = FreePort();
            // The element is spelled ListtenPort in the file, and the device is later pointed at
            // this port.
            Edit(Path.Combine(Folder, "MfpPanelManagerOpenApiSetting.xml"), x => x.Element("ListtenPort").Value = panelPort.ToString());

            // The FTP service's values, and the FTP service listening on its port.
            RegCommon reg = new RegCommon();
            reg.SetPortNo(FtpPort.ToString());
            reg.SetUserName("scan");
            reg.SetPassword("secret");
            reg.SetPassive(true);
            reg.SetAnonymous(false);
            reg.SetProxy(false);
            // The address is written straight under the FTP key and is answered as Address.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\FTP"))
            {
                key.SetValue("IPAddress", "127.0.0.1");
            }
            m_Ftp = new TcpListener(IPAddress.Loopback, FtpPort);
            m_Ftp.Start();
            Environment.SetEnvironmentVariable("ComSpec", Path.GetFullPath(Path.Combine(Folder, "..", "..", "stubs", "cmd", "cmd.sh")));

            // The service starts before the device exists, so it already listens on panelPort when
            // tests connect.
            new Service().Start();
            // Version "1/3.5" and MFP-T-01 match the registered MFP. The service's calls to the
            // device go to a separate free port.
            Device = new MfpDevice("127.0.0.1", panelPort, FreePort(), "1/3.5", "MFP-T-01", Node);
        }

        public void Dispose()
        {
            m_Ftp.Stop();
            Directory.Delete(SortRoot, true);
        }

        /// <summary>
        /// Loads the XML file, lets change edit the root element in memory, and saves it back over
        /// the same file.
        /// </summary>
        private static void Edit(string file, Action<XElement> change)
        {
            XElement x = XElement.Load(file);
            change(x);
            x.Save(file);
        }

        /// <summary>
        /// Binding port 0 makes the system pick an unused port, which is read and then released. A
        /// test uses it to aim the FTP port at a closed one.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    public class PanelServiceTests : IClassFixture<PanelService>
    {
        private readonly PanelService m_Service;
        private readonly MfpDevice m_Device;

        public PanelServiceTests(PanelService service)
        {
            // The fixture is shared, so m_Device is the one device all tests send through.
            m_Service = service;
            m_Device = service.Device;
        }

        private static string At(XElement answer, string path)
        {
            XElement e = answer;
            foreach (string name in path.Split('/'))
            {
                e = e == null ? null : e.Element(name);
            }
            return (string)e;
        }

        private string Connect(string applicationNo)
        {
            XElement answer = m_Device.Send("DevReqExtConnect", m_Device.Header(applicationNo, null), new XElement("Langcode", "1"));
            // Returns one string for both outcomes: the session ID on ResultInfo 1, otherwise the
            // error description.
            return At(answer, "Result/ResultInfo") == "1" ? At(answer, "Session/ID") : At(answer, "Result/ErrorInfo/Description");
        }

        /// <summary>The category screen, its list, and the confirm of one category with the file name typed.</summary>
        private XElement ChooseCategory(string session, string name, string fileName)
        {
            // Asks for the category screen (event Type 1) and for entries 1 to 99. It then picks
            // the ID of the entry whose Name matches, where Single throws unless exactly one does.
            // It confirms that entry with the file name as the FileName custom value.
            XElement screen = m_Device.Send("DevReqExtGetScreen", m_Device.Header("1", session), new XElement("EventInfo", new XElement("Type", "1")), new XElement("Langcode", "1"));
            XElement data = m_Device.Send("DevReqExtGetData", m_Device.Header("1", session), screen.Element("Screen"),
                new XElement("ObtainCondition", new XElement("Start", "1"), new XElement("Length", "99")));
            string node = data.Element("CategoryList").Elements("Category").Where(c => (string)c.Element("Name") == name).Select(c => (string)c.Element("ID")).Single();
            return m_Device.Send("DevReqExtConfirmSetting", m_Device.Header("1", session), new XElement("JobTicket", new XElement("ID", "")), new XElement("CategoryNode", node),
                new XElement("CustomValue", new XElement("ValueListList", new XElement("ValueList", new XElement("ID", "FileName"), new XElement("Value", fileName)))));
        }

        private string[] CategoryFiles()
        {
            // Only files whose names contain the node count, so files of other MFPs are ignored.
            return Directory.GetFiles(Path.Combine(m_Service.Folder, "CategoryInfo"), "*" + PanelService.Node + "*");
        }

        [Fact]
        public void ConnectOpensASessionAndAnUnregisteredApplicationIsRefused()
        {
            string session = Connect("1");
            // A session ID is sixteen digits.
            Assert.Matches("^[0-9]{16}$", session);
            // Application No 9 has no registration, so the description of the refusal comes back
            // instead of an ID.
            Assert.Equal("このアプリケーションは登録されていません。", Connect("9"));
            m_Device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", "MFP-T-01")));
        }

        [Fact]
        public void CategoryScreenListsTheSortFoldersAndConfirmWritesTheCategoryPathFile()
        {
            string session = Connect("1");
            XElement screen = m_Device.Send("DevReqExtGetScreen", m_Device.Header("1", session), new XElement("EventInfo", new XElement("Type", "1")), new XElement("Langcode", "1"));
            Assert.Equal("CAT_01_00", At(screen, "Screen/ID"));
            XElement data = m_Device.Send("DevReqExtGetData", m_Device.Header("1", session), screen.Element("Screen"),
                new XElement("ObtainCondition", new XElement("Start", "1"), new XElement("Length", "99")));
            // The two SortRoot subfolders follow a fixed first entry.
            Assert.Equal(new[] { "次へ", "Invoices", "Orders" }, data.Element("CategoryList").Elements("Category").Select(c => (string)c.Element("Name")));

            Assert.Equal("1", At(ChooseCategory(session, "Orders", "scan"), "Result/ResultInfo"));
            // What the sort service reads for this session's scan.
            Assert.Equal("Orders", new CategoryDataAccess().LoadCategoryPathFile(session, PanelService.Node, "CAT_01_00_01"));

            // A 62-character file name is refused with the length message.
            XElement refused = ChooseCategory(session, "Invoices", new string('x', 62));
            Assert.Equal("2", At(refused, "Result/ResultInfo"));
            Assert.Equal("入力された文字列が長すぎます。", At(refused, "Result/ErrorInfo/Description"));
            // The refused confirm wrote no second file.
            Assert.Single(CategoryFiles());
            m_Device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", "MFP-T-01")));
        }

        [Fact]
        public void UseButtonScreenListsTheMfpsButtonsAndConfirmChecksTheButtonsFtpDestination()
        {
            // The panel shows the use buttons (ScanSortDisplay 2); the destination is Debian's FTP server.
            InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay = 2;
            // pyftpdlib serves SortRoot on DestinationPort, the host and port S02 points at. The
            // sleep gives it time to start listening.
            Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + m_Service.DestinationPort + " -d " + m_Service.SortRoot) { UseShellExecute = false });
            try
            {
                System.Threading.Thread.Sleep(1500);
                string session = Connect("1");
                // FirstEvent supplies the opening event; with display 2 the first screen is the
                // use-button screen JOB_00.
                XElement screen = m_Device.Send("DevReqExtGetScreen", m_Device.Header("1", session), MfpPanelSession.FirstEvent(), new XElement("Langcode", "1"));
                Assert.Equal("JOB_00", At(screen, "Screen/ID"));
                XElement ticket = m_Device.Send("DevReqExtGetData", m_Device.Header("1", session), screen.Element("Screen"),
                    new XElement("ObtainCondition", new XElement("Start", "1"), new XElement("Length", "99"))).Element("JobTicketData").Element("JobTicketList").Element("JobTicket");
                Assert.Equal("Sales", (string)ticket.Element("Name"));
                // Returns the confirm's error description, or null on success because At finds no
                // ErrorInfo.
                Func<string> confirm = () => At(m_Device.Send("DevReqExtConfirmSetting", m_Device.Header("1", session), new XElement("JobTicket", ticket.Element("ID")), new XElement("CategoryNode", ""),
                    new XElement("CustomValue", new XElement("ValueListList", new XElement("ValueList", new XElement("ID", "FileName"), new XElement("Value", "scan"))))), "Result/ErrorInfo/Description");
                Assert.Null(confirm());
                ftp.Kill();
                ftp.WaitForExit();
                // With the server gone, the confirm fails on reaching the destination, which is
                // named as an ftp URI of host and port with a trailing '/'.
                Assert.Equal("フォルダを参照できません。\nftp://127.0.0.1:" + m_Service.DestinationPort + "/", confirm());
                m_Device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", "MFP-T-01")));
            }
            finally
            {
                // The fixture is shared, so the display setting is reset and the server killed
                // whatever the asserts did.
                InternalDataControlSingleton.GetInstance().SortDataAccess.ScanSortSetting.ScanSortDisplay = 0;
                if (!ftp.HasExited)
                {
                    ftp.Kill();
                }
            }
        }

        [Fact]
        public void ApplicationConfigurationGivesTheFtpServiceAsTheScanTarget()
        {
            string session = Connect("1");
            XElement ftp = m_Device.Send("DevReqExtGetApplicationConfiguration", m_Device.Header("1", session)).Element("ImageTransferProtocolSetting");
            // Type 2 and the fields come from the registry values and the FTP key's address that
            // the fixture wrote.
            Assert.Equal("2", (string)ftp.Element("Type"));
            Assert.Equal(new[] { "127.0.0.1", m_Service.FtpPort.ToString(), "scan", "secret", "True", "1" },
                new[] { "Address", "PortNo", "User", "Password", "Passive", "Anonymous" }.Select(n => (string)ftp.Element("FtpConfiguration").Element(n)));

            // With no FTP service listening on its port, the device gets the error, not a target without an address.
            InternalDataControlSingleton.GetInstance().ApplicationSetting.FTPPortNo = PanelService.FreePort();
            // FreePort releases the port it picks, so nothing listens there.
            try
            {
                XElement refused = m_Device.Send("DevReqExtGetApplicationConfiguration", m_Device.Header("1", session));
                Assert.Equal("2", At(refused, "Result/ResultInfo"));
                Assert.Null(refused.Element("ImageTransferProtocolSetting"));
            }
            finally
            {
                // Restored for the tests that follow on the shared fixture.
                InternalDataControlSingleton.GetInstance().ApplicationSetting.FTPPortNo = m_Service.FtpPort;
            }
            m_Device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", "MFP-T-01")));
        }

        [Fact]
        public void UseButtonListEndsAtItsLastTicketAndTheTicketsCustomScreenOpensWithRenameOnAndAnEmptyRenameList()
        {
            // The panel shows the use buttons (ScanSortDisplay 2); the rename settings hold no scan elements.
            InternalDataControl data = InternalDataControlSingleton.GetInstance();
            data.SortDataAccess.ScanSortSetting.ScanSortDisplay = 2;
            // The original list is kept so it can be put back in finally.
            List<RenameElement> elements = data.SortDataAccess.ReNameSetting.ScanRenameElementList;
            data.SortDataAccess.ReNameSetting.ScanRenameElementList = new List<RenameElement>();
            try
            {
                string session = Connect("1");
                // The MFP has rename on (set after the connect, which reloads the panel settings).
                data.PanelControlDataAccess.GetMFPInfo("1", PanelService.Node).ScanSetting.IsRenameEnable = true;
                XElement screen = m_Device.Send("DevReqExtGetScreen", m_Device.Header("1", session), MfpPanelSession.FirstEvent(), new XElement("Langcode", "1"));
                // The one button, asked for in pages of one: the first page is the last.
                XElement tickets = m_Device.Send("DevReqExtGetData", m_Device.Header("1", session), screen.Element("Screen"),
                    new XElement("ObtainCondition", new XElement("Start", "1"), new XElement("Length", "1"))).Element("JobTicketData");
                // With only the Sales button and Length 1, the first page already holds the last
                // ticket, so EndFlag is 1.
                Assert.Equal("1", (string)tickets.Element("EndFlag"));

                string ticket = (string)tickets.Element("JobTicketList").Element("JobTicket").Element("ID");
                // Event Type 2 names the current screen and the chosen ticket as Source. The
                // custom screen's ID is CST_ followed by the ticket ID.
                XElement custom = m_Device.Send("DevReqExtGetScreen", m_Device.Header("1", session), new XElement("EventInfo", new XElement("Type", "2"),
                    new XElement("Screen", new XElement("ID", At(screen, "Screen/ID"))), new XElement("Source", new XElement("ID", ticket))), new XElement("Langcode", "1"));
                Assert.Equal("1", At(custom, "Result/ResultInfo"));
                Assert.Equal("CST_" + ticket, At(custom, "Screen/ID"));
                m_Device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", "MFP-T-01")));
            }
            finally
            {
                // Both changes are undone on the shared singleton, even after a failed assert.
                data.SortDataAccess.ScanSortSetting.ScanSortDisplay = 0;
                data.SortDataAccess.ReNameSetting.ScanRenameElementList = elements;
            }
        }

        [Fact]
        public void DisconnectEndsTheSessionAndDropsItsCategoryPathFile()
        {
            string session = Connect("1");
            ChooseCategory(session, "Orders", "scan");
            // The confirm left at least one category path file for this node.
            Assert.NotEmpty(CategoryFiles());

            m_Device.Send("DevRptExtDisconnect", new XElement("Session", new XElement("ID", session)), new XElement("DeviceInformation", new XElement("DeviceID", "MFP-T-01")));
            // The disconnect removed this node's category path files.
            Assert.Empty(CategoryFiles());
            XElement after = m_Device.Send("DevReqExtGetScreen", m_Device.Header("1", session), new XElement("EventInfo", new XElement("Type", "1")));
            // The session is gone, so a request under its ID gets ResultInfo 2.
            Assert.Equal("2", At(after, "Result/ResultInfo"));
        }
    }
}
