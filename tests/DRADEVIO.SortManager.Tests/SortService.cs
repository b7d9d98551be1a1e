/*
 * Builds one shared test environment in which the sort service starts inside the test domain. It
 * fixes the domain's base folder and creates a fresh temp tree of watch, destination, backup,
 * error and mail folders. It then starts Python FTP and SMTP servers and a TCP popup listener on
 * loopback ports, and writes every settings XML file and registry value the service is given. Only
 * after that does it call Initialize and start the device object. The order matters: the servers
 * and settings must exist before Initialize, and the device is created with the same job port that
 * WriteSettings stores as the service's listen port. Tests then poll the folders, the sort log,
 * the mail folder and Popups through the static and instance helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.FaxSender;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortManager.Controls;
using DRADEVIO.SortManager.DataModels;
using Microsoft.Win32;
using MfpStub;
using EnumProtocolType = DRADEVIO.SortManager.DataModels.EnumProtocolType;

namespace DRADEVIO.SortManager.Tests
{
    /// <summary>
    /// The sort service as its start joins it (InternalDataControl.Initialize), once per test domain, on
    /// settings written the way the settings program writes them, with the device stand-in, a Debian FTP
    /// server for the device's upload and one for the FTP destination, an SMTP sink and a popup listener,
    /// all on free 127.0.0.1 ports.
    /// </summary>
    public sealed class SortService
    {
        /// <summary>
        /// Both FTP servers accept this login, and the FTP sort destinations carry the same pair,
        /// so changing these constants keeps both sides in step.
        /// </summary>
        public const string User = "mfp";
        public const string Password = "secret";
        /// <summary>
        /// Lazy&lt;T&gt; runs the constructor once, on the first read of Instance, and its default
        /// mode lets only one thread build it.
        /// </summary>
        private static readonly Lazy<SortService> s_Instance = new Lazy<SortService>(() => new SortService());

        public static SortService Instance { get { return s_Instance.Value; } }

        /// <summary>
        /// Root is a per-run temp folder; Base is the domain's application base, always ending in
        /// "/" after the constructor.
        /// </summary>
        public string Root { get; private set; }
        public string Base { get; private set; }
        public string Watch { get { return Path.Combine(Root, "watch"); } }
        public string Local { get { return Path.Combine(Root, "local"); } }
        public string FtpDest { get { return Path.Combine(Root, "ftpdest"); } }
        public string Backup { get { return Path.Combine(Root, "backup"); } }
        public string Error { get { return Path.Combine(Root, "error"); } }
        public string Other { get { return Path.Combine(Root, "other"); } }
        public string OtherDest { get { return Path.Combine(Root, "otherdest"); } }
        public string BoxTemp { get { return Path.Combine(Root, "boxtemp"); } }
        public string BoxDest { get { return Path.Combine(Root, "boxdest"); } }
        public string TsiDest { get { return Path.Combine(Root, "tsidest"); } }
        public string FaxTransDest { get { return Path.Combine(Root, "faxtransdest"); } }
        public string Mail { get { return Path.Combine(Root, "mail"); } }
        /// <summary>
        /// The port of the FTP server rooted at Watch, kept so tests can reach that server.
        /// </summary>
        public int WatchFtpPort { get; private set; }
        public MfpDevice Device { get; private set; }
        /// <summary>
        /// Filled by the listener thread under a lock on this same list, so readers should take
        /// that lock too.
        /// </summary>
        public List<string> Popups { get; private set; }

        /// <summary>
        /// Every Python server started by StartServer, each also killed on domain unload.
        /// </summary>
        private readonly List<Process> m_Servers = new List<Process>();

        private SortService()
        {
            // The code joins BaseDirectory and names directly; the test domain's folder has no separator at
            // its end, as the service puts it back at its start (SortManagerService.OnStart).
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(AppDomain.CurrentDomain);
            // Any number of trailing slashes is trimmed and exactly one is added, so "/x/bin" and
            // "/x/bin/" both become "/x/bin/".
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            Base = setup.ApplicationBase;
            // An existing value is kept. Otherwise Mono's file-backed registry, used by the
            // registry writes below, is pointed at a folder under the temp path.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "dradevio-registry"));
            }
            // The "N" format gives 32 hex digits with no hyphens, so each run gets its own tree.
            Root = Path.Combine(Path.GetTempPath(), "sortmanager-" + Guid.NewGuid().ToString("N"));
            // Mail gets tmp, new and cur, the maildir layout that the aiosmtpd Mailbox handler
            // writes into; Mails reads only "new".
            foreach (string folder in new[] { Watch, Local, FtpDest, Backup, Error, Other, OtherDest, BoxTemp, BoxDest, TsiDest, FaxTransDest, Path.Combine(Mail, "tmp"), Path.Combine(Mail, "new"), Path.Combine(Mail, "cur") })
            {
                Directory.CreateDirectory(folder);
            }
            // The sort log is cleared so that SortLog() only sees rows from this run, and the old
            // database file is removed before the service initialises.
            if (Directory.Exists(Path.Combine(Base, "SortLog")))
            {
                Directory.Delete(Path.Combine(Base, "SortLog"), true);
            }
            File.Delete(Path.Combine(Base, "DB", "smc.sdf"));

            // Each FreePort call asks the OS for a port and releases it at once, so every server
            // here gets a distinct free loopback port.
            WatchFtpPort = FreePort();
            int destFtpPort = FreePort(), smtpPort = FreePort(), popupPort = FreePort(), jobPort = FreePort(), logPort = FreePort();
            // pyftpdlib options: -w allows writes, -d sets the served folder, -u and -P set the
            // login. The second server serves FtpDest, so uploads to it land there.
            StartServer("-m pyftpdlib -i 127.0.0.1 -p " + WatchFtpPort + " -w -d " + Watch + " -u " + User + " -P " + Password, WatchFtpPort);
            StartServer("-m pyftpdlib -i 127.0.0.1 -p " + destFtpPort + " -w -d " + FtpDest + " -u " + User + " -P " + Password, destFtpPort);
            // aiosmtpd options: -n skips the setuid step, -l sets the listen address, and -c names
            // the handler class, with Mail as its argument.
            StartServer("-m aiosmtpd -n -l 127.0.0.1:" + smtpPort + " -c aiosmtpd.handlers.Mailbox " + Mail, smtpPort);
            // The list must exist before the listener thread starts, because that thread adds to
            // it.
            Popups = new List<string>();
            StartPopupListener(popupPort);

            RegCommon reg = new RegCommon();
            reg.SetRootFolder(Watch);
            reg.SetTempFileRootPath(BoxTemp);
            // The log manager port is written under LocalMachine in the same registry that
            // MONO_REGISTRY_PATH points at.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\LogManager"))
            {
                key.SetValue("Port", logPort);
            }
            // The settings files must be on disk before Initialize below.
            WriteSettings(destFtpPort, smtpPort, popupPort, jobPort);

            InternalDataControlSingleton.GetInstance().Initialize();
            // Name and MAC match the MFPInfo in WriteSettings, and jobPort is the OpenAPI
            // ListtenPort written there.
            Device = new MfpDevice("127.0.0.1", jobPort, FreePort(), "1/3.6", "MFP-01", "0011223344AA");
            Device.Start();
        }

        /// <summary>
        /// Writes each settings file the way the settings program saves it. IDs tie the files
        /// together: each button's SortInfoID, NoticeInfoID and ReNameIDFile must match an ID in
        /// the sort, notice or rename lists, and a box or sender entry must match a DeviceID and
        /// FAXSenderID.
        /// </summary>
        private void WriteSettings(int destFtpPort, int smtpPort, int popupPort, int jobPort)
        {
            string data = Path.Combine(Base, EnumFolderName.Setting);
            // The OpenAPI file goes directly under Base, not into the settings folder.
            using (FileStream stream = new FileStream(Path.Combine(Base, "SortManagerOpenApiSetting.xml"), FileMode.Create))
            {
                new XmlSerializer(typeof(OpenAPISetting)).Serialize(stream, new OpenAPISetting { ListtenPort = jobPort, OpenAPILogFilePath = "SortManagerOpenApiLog" });
            }

            PanelControlDataAccess panel = new PanelControlDataAccess();
            panel.Initialize();
            MFPInfo mfp = new MFPInfo { MFPName = "MFP-01", IPAddress = "127.0.0.1", MACAddress = "0011223344AA", DeviceID = "MFP-01" };
            // The button names in UseButtonList must match ScanBtnName values in the panel's
            // button list below.
            mfp.RegistrationList.Add(new RegistrationInfo { MACAddress = "0011223344AA", APNo = 7, UseButtonList = new List<string> { "Local", "Ftp", "Broken", "FtpNotice" } });
            mfp.ScanSetting.IsRenameEnable = true;
            mfp.ScanSetting.IsNoticeEnable = true;
            // Box 1 is linked to SRT_BOX by the BoxSortSetting entry further down.
            mfp.BOXList.Add(new BOXInfo { BOXNo = 1, BOXUsed = 0 });
            // FAX boxes (watched on the FAX edition only): box 2 receives from sender SND_A, box 3 is the transfer box.
            mfp.BOXList.Add(new BOXInfo { BOXNo = 2, BOXUsed = 1, FAXSenderID = "SND_A" });
            mfp.BOXList.Add(new BOXInfo { BOXNo = 3, BOXUsed = 2 });
            mfp.FAXTransferSetting = new FAXTransferSetting();
            mfp.BOXSetting.IsRenameEnable = false;
            panel.PanelSetting.MFPList = new List<MFPInfo> { mfp };
            // "Ftp" and "FtpNotice" share SRT_FTP and differ only in notice. "NOTICE_NON" has no
            // entry in NoticeList, unlike NTC_1.
            panel.PanelSetting.UseButtonList = new List<UseButton>
            {
                new UseButton { ScanBtnName = "Local", SortInfoID = "SRT_LOCAL", NoticeInfoID = "NTC_1", ReNameIDFile = "REN_1" },
                new UseButton { ScanBtnName = "Ftp", SortInfoID = "SRT_FTP", NoticeInfoID = "NOTICE_NON", ReNameIDFile = "REN_1" },
                new UseButton { ScanBtnName = "Broken", SortInfoID = "SRT_BROKEN", NoticeInfoID = "NOTICE_NON", ReNameIDFile = "REN_1" },
                new UseButton { ScanBtnName = "FtpNotice", SortInfoID = "SRT_FTP", NoticeInfoID = "NTC_1", ReNameIDFile = "REN_1" },
            };
            panel.PanelDataSave(Path.Combine(data, "PanelSetting.xml"));

            SortDataAccess sort = new SortDataAccess();
            sort.Initialize();
            sort.SortSetting.SortList = new List<SortInfo>
            {
                new SortInfo { ID = "SRT_LOCAL", SortName = "local", ProtocolType = (int)EnumProtocolType.Local, LocalPath = Local },
                new SortInfo { ID = "SRT_FTP", SortName = "ftp", ProtocolType = (int)EnumProtocolType.FTP,
                    FTPInfo = new FTPInfo { HostName = "127.0.0.1", PortNo = destFtpPort, FilePath = "", UserName = User, Password = Password, IsPassive = true } },
                new SortInfo { ID = "SRT_BROKEN", SortName = "broken", ProtocolType = (int)EnumProtocolType.FTP,
                    FTPInfo = new FTPInfo { HostName = "127.0.0.1", PortNo = FreePort(), FilePath = "", UserName = User, Password = Password, IsPassive = true } },
                new SortInfo { ID = "SRT_OTHER", SortName = "other", ProtocolType = (int)EnumProtocolType.Local, LocalPath = OtherDest },
                new SortInfo { ID = "SRT_BOX", SortName = "box", ProtocolType = (int)EnumProtocolType.Local, LocalPath = BoxDest },
                new SortInfo { ID = "SRT_TSI", SortName = "tsi", ProtocolType = (int)EnumProtocolType.Local, LocalPath = TsiDest },
                new SortInfo { ID = "SRT_FAXTRANS", SortName = "faxtrans", ProtocolType = (int)EnumProtocolType.Local, LocalPath = FaxTransDest },
            };
            // Each save writes one part of the sort object's settings to its own file.
            sort.SortDataSave(Path.Combine(data, "SortSetting.xml"));
            // File name: the panel's text, then the job ID, joined by "_".
            sort.ReNameSetting.ReNameSettingList = new List<ReNameList>
            {
                new ReNameList { ID = "REN_1", ReName = "text_job", FileNameDelimiter = (int)EnumRenameDelimiterNo.UNDERSCORE,
                    FileReNameList = new List<CombinationElement> { new CombinationElement { No = (int)EnumRenameElementNo.STRING }, new CombinationElement { No = (int)EnumRenameElementNo.JOBID } } },
                new ReNameList { ID = "REN_FAX", ReName = "fax", FileNameDelimiter = (int)EnumRenameDelimiterNo.UNDERSCORE,
                    FileReNameList = new List<CombinationElement> { new CombinationElement { No = (int)EnumRenameElementNo.COMPANYNAME, IsChecked = true }, new CombinationElement { No = (int)EnumRenameElementNo.SENDERID, IsChecked = true } } },
            };
            sort.RenameDataSave(Path.Combine(data, "ReNameSetting.xml"));
            // The display mode is set to ButtonOnly.
            sort.ScanSortSetting.ScanSortDisplay = (int)EnumScanSortDisplay.ButtonOnly;
            sort.SortSettingDataSave(Path.Combine(data, "ScanSortSetting.xml"));
            // Other-sort watches the Other folder in real time, sorts into OtherDest through
            // SRT_OTHER, and does no renaming.
            sort.OtherSortSetting.IsOtherSortFunction = true;
            sort.OtherSortSetting.IsRenameEnable = false;
            sort.OtherSortSetting.OtherFileList = new List<OtherFileinfo>
            {
                new OtherFileinfo { CheckFolder = Other, IsRealTime = true, SortInfoID = "SRT_OTHER", IsReNameIDFile = false },
            };
            sort.OtherFileDataSave(Path.Combine(data, "OtherSortSetting.xml"));
            // Box 1 of MFP-01 sorts to BoxDest without a notice, and ReNameIDFile is left empty.
            sort.BoxSortSetting.BoxSortList = new List<BoxSortInfo>
            {
                new BoxSortInfo { DeviceID = "MFP-01", BoxNo = 1, SortInfoID = "SRT_BOX", NoticeInfoID = "NOTICE_NON", ReNameIDFile = "" },
            };
            sort.BoxSortSettingDataSave(Path.Combine(data, "BOXSortSetting.xml"));
            // Faxes from SND_A on MFP-01 go to TsiDest. REN_FAX lists the company name and sender
            // ID elements with the underscore delimiter, and the sender list below gives SND_A the
            // company "ACME".
            sort.FAXTSISortSetting.FAXTSISortList = new List<FAXTSISortInfo>
            {
                new FAXTSISortInfo { DeviceID = "MFP-01", FAXSenderID = "SND_A", SortInfoID = "SRT_TSI", NoticeInfoID = "NTC_1", ReNameFileID = "REN_FAX" },
            };
            sort.FAXTSISortSettingDataSave(Path.Combine(data, "FAXTSISortSetting.xml"));
            sort.FAXTransferSortSetting.FAXTransferSortList = new List<FAXTransferSortInfo>
            {
                new FAXTransferSortInfo { DeviceID = "MFP-01", FAXSenderID = "SND_A", SortInfoID = "SRT_FAXTRANS", NoticeInfoID = "NTC_1", ReNameIDFile = "REN_FAX" },
            };
            sort.FAXTransferSortSettingDataSave(Path.Combine(data, "FAXTransferSortSetting.xml"));
            FaxSenderDataAccess sender = new FaxSenderDataAccess();
            // The default sender entry is kept alongside SND_A.
            sender.FAXSenderSetting.FAXSenderList = new List<FAXSenderInfo>
            {
                new FAXSenderInfo { FAXSenderID = FAXSenderInfo.FAX_SENDERID_DEFAULT, FAXID = FAXSenderInfo.FAX_ID_DEFAULT, CompanyName = "UNKNOWN" },
                new FAXSenderInfo { FAXSenderID = "SND_A", FAXID = "0455556666", CompanyName = "ACME" },
            };
            sender.FaxSenderDataSave(Path.Combine(data, "FaxSenderSetting.xml"));

            NoticeDataAccess notice = new NoticeDataAccess();
            notice.Initialize();
            // Mail notices go to the aiosmtpd server started above, on its port.
            notice.NoticeSetting.SMTPInfo = new SMTPInfo { IsSMTPEnable = true, SMTPAddress = "127.0.0.1", SMTPPort = smtpPort, SMTPFrom = "sort@example.com", SMTPTimeout = 10000 };
            notice.NoticeSetting.NoticeList = new List<NoticeFolderSetting>
            {
                new NoticeFolderSetting { NoticeInfoID = "NTC_1", NoticeInfoName = "notice", MessageTitle = "Sorted", GroupIDList = new List<string> { "GRP_1" } },
            };
            // GRP_1 is the group NTC_1 names; its Port and PopupList point popups at the listener
            // from StartPopupListener.
            notice.NoticeSetting.NoticeGroupList = new List<NoticeGroupInfo>
            {
                new NoticeGroupInfo { GroupID = "GRP_1", GroupName = "office", Port = popupPort,
                    MailList = new List<string> { "clerk@example.com" },
                    NoticeMailList = new List<NoticeMailInfo> { new NoticeMailInfo { MailAddress = "clerk@example.com", IsAttachment = false } },
                    PopupList = new List<string> { "127.0.0.1" } },
            };
            notice.NoticeSettingDataSave(Path.Combine(data, "NoticeSetting.xml"));

            ProfessionalDataAccess professional = new ProfessionalDataAccess();
            professional.Initialize();
            professional.ProfessionalSetting.LogInfo.IsLogFunction = true;
            // Backups go to the Backup folder and failures to the Error folder.
            professional.UpdateBackupInfo(new BackupInfo { IsBackupFunction = true, BackupType = 0, ProtocolType = 0, LocalPath = Backup, ErrorPath = Error, SMBInfo = new SMBInfo() });
            professional.ProfessionalSettingDataSave(Path.Combine(data, "ProfessionalSetting.xml"));
        }

        /// <summary>The files under a folder and its subfolders, relative to it.</summary>
        public static string[] Files(string folder)
        {
            // Substring drops the folder and one separator, so "/t/local/a/b.pdf" under "/t/local"
            // gives "a/b.pdf". The folder must be passed without a trailing separator. Sorting
            // makes the result order stable for comparisons.
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f).ToArray();
        }

        /// <summary>Waits up to 20 s for the condition.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            // At most 200 checks with 100 ms sleeps, about 20 s. The check after the loop makes
            // the result reflect the last state, so the condition runs up to 201 times and must be
            // safe to repeat.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>The CSV sort log rows written today.</summary>
        public string[] SortLog()
        {
            // The path is Base/SortLog/yyyyMM/dd.csv for the current local date; no file yields an
            // empty array.
            string file = Path.Combine(Base, "SortLog", DateTime.Now.ToString("yyyyMM"), DateTime.Now.ToString("dd") + ".csv");
            return File.Exists(file) ? File.ReadAllLines(file, System.Text.Encoding.Default) : new string[0];
        }

        /// <summary>The mails the SMTP sink received: headers and the decoded (base64) text.</summary>
        public IEnumerable<string> Mails()
        {
            foreach (string file in Directory.GetFiles(Path.Combine(Mail, "new")))
            {
                // CRLF is normalised, then the text is split at the first blank line into headers
                // and body, with at most two parts.
                string[] parts = File.ReadAllText(file).Replace("\r\n", "\n").Split(new[] { "\n\n" }, 2, StringSplitOptions.None);
                // The body is taken to be base64 text; its line breaks are removed before decoding
                // it as UTF-8.
                yield return parts[0] + "\n\n" + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(parts[1].Replace("\n", "")));
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose. The listener is stopped so the returned port is unbound
            // when the caller uses it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void StartServer(string arguments, int port)
        {
            // Output and error are redirected and drained asynchronously with empty handlers, so
            // the server never blocks on a full pipe.
            Process process = Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            m_Servers.Add(process);
            // A server still running when the domain unloads is killed.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { if (!process.HasExited) process.Kill(); };
            // Blocks until a TCP connect to the port succeeds or WaitFor's 20 s run out.
            WaitFor(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) { return true; }
                }
                catch (SocketException)
                {
                    return false;
                }
            });
        }

        private void StartPopupListener(int port)
        {
            // Each connection is read to its end, that is until the sender closes it, and the
            // whole text becomes one Popups entry. The thread is a background thread, so it does
            // not keep the process alive.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (StreamReader reader = new StreamReader(client.GetStream(), System.Text.Encoding.UTF8))
                    {
                        string text = reader.ReadToEnd();
                        lock (Popups)
                        {
                            Popups.Add(text);
                        }
                    }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
