/*
 * Checks the settings data access classes against the XML files in the Setting folder beside the
 * test assembly. Each test builds access objects, loads them with Initialize, changes the
 * in-memory settings and saves. It then reads the raw files or a fresh object that reloads them.
 * The static fields call ProgramFolder once per test domain, so the Setting folder is refilled
 * from the shipped files before the first test only, and a file changed or deleted by one test
 * stays that way for later tests. The constructor runs before each test and clears the temporary
 * folder, so staged copies never carry over.
 */
using System;
using System.IO;
using System.Reflection;
using DRADEVIO.BestDataModels;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels;
using DRADEVIO.SortDataModels.MFPSpec;
using DRADEVIO.SortDataModels.Notice;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Professional;
using DRADEVIO.SortDataModels.ReName;
using DRADEVIO.SortDataModels.Sort;
using Xunit;

// Every test reads and writes the settings folders beside the test assembly.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRADEVIO.SortData.Tests
{
    public class SortDataTests
    {
        /// <summary>
        /// Static initializers run in textual order, so Base is set before Data and Temp join their
        /// folder names to it.
        /// </summary>
        private static readonly string Base = ProgramFolder();
        private static readonly string Data = Path.Combine(Base, EnumFolderName.Setting);
        private static readonly string Temp = Path.Combine(Base, EnumFolderName.TemporaryFolder);

        /// <summary>
        /// The code joins BaseDirectory and folder names directly, as a program's domain has a
        /// separator at the end of its folder; xunit's test domain has none, so it is put back.
        /// Each run starts from the settings the part ships.
        /// </summary>
        private static string ProgramFolder()
        {
            // The setup object comes from a non-public AppDomain property read by reflection. If
            // GetProperty finds no such property it returns null, and the chained GetValue call
            // then throws.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(AppDomain.CurrentDomain);
            // Trimming every slash and adding one gives exactly one separator: both "/a/bin" and
            // "/a/bin//" become "/a/bin/".
            string folder = setup.ApplicationBase.TrimEnd('/') + "/";
            setup.ApplicationBase = folder;
            string data = Path.Combine(folder, EnumFolderName.Setting);
            // Deleting and recreating the folder drops files from any earlier run, including
            // settings written by earlier saves.
            if (Directory.Exists(data))
            {
                Directory.Delete(data, true);
            }
            Directory.CreateDirectory(data);
            // The shipped settings sit in the DataAccess project's Data folder, two levels above
            // the assembly folder. File.Copy without overwrite would throw on an existing target,
            // which the fresh folder rules out.
            foreach (string file in Directory.GetFiles(Path.Combine(folder, "..", "..", "DRADEVIO.SortDataControls.DataAccess", "Data")))
            {
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            }
            return folder;
        }

        /// <summary>
        /// xunit builds a new instance for every test, so both steps run before each one.
        /// </summary>
        public SortDataTests()
        {
            // An outside MONO_REGISTRY_PATH is kept. Only an unset one is pointed at a folder
            // under the temp path, so registry access has a writable place.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "dradevio-registry"));
            }
            // StagedEditsWinUntilTheyAreMergedIntoTheSettings stages files here, and
            // InitializeForTemporaryFolder would read them in a later test.
            if (Directory.Exists(Temp))
            {
                Directory.Delete(Temp, true);
            }
        }

        [Fact]
        public void ShippedSettingsLoadAtStart()
        {
            // Each access object reads its own file from the Setting folder, and the test takes a
            // true result from Initialize as a good load.
            APDataAccess ap = new APDataAccess();
            Assert.True(ap.Initialize());
            Assert.NotNull(ap.GetAPInfo("SORT001000"));

            MFPSpecDataAccess spec = new MFPSpecDataAccess();
            Assert.True(spec.Initialize());
            // Spec number 1 and the AP ID must both exist in the shipped files for these checks to
            // pass.
            Assert.Equal("MD_BIZHUB", spec.GetMFPSpecInfo(1).DetailCode);

            Assert.True(new PanelControlDataAccess().Initialize());
            Assert.True(new ProfessionalDataAccess().Initialize());
            Assert.True(new NoticeDataAccess().Initialize());
        }

        [Fact]
        public void PanelProfessionalAndNoticeSettingsComeBackWithTheirPasswords()
        {
            PanelControlDataAccess panel = new PanelControlDataAccess();
            Assert.True(panel.Initialize());
            // The MFP is inserted with the plain admin password, which is expected later both
            // absent from the file and restored on reload.
            Assert.True(panel.InsertMFPInfo("00:11:22:33:44:55", "mfp1", "127.0.0.1", 1, "DEV1", "N1", 0, "admin-pass", 1, "SORT001000"));
            MFPInfo mfp = panel.SelectMFPInfo("mfp1");
            // The box list and FAX transfer setting are changed on the object SelectMFPInfo
            // returned. The reload expects them back, so PanelDataSave must write that same
            // object.
            mfp.BOXList.Add(new BOXInfo { BOXNo = 7, BOXUsed = 1, FAXSenderID = "F1" });
            mfp.FAXTransferSetting = new FAXTransferSetting { CheckFolder = "in" };
            mfp.FAXTransferSetting.SMBInfo.Password = "smb-pass";
            Assert.True(panel.PanelDataSave());

            ProfessionalDataAccess professional = new ProfessionalDataAccess();
            professional.Initialize();
            professional.SelectBackupInfo().IsBackupFunction = true;
            professional.SelectBackupInfo().SMBInfo.Password = "backup-pass";
            // The save gets an explicit path, the same file that Initialize on a new object reads.
            Assert.True(professional.ProfessionalSettingDataSave(Path.Combine(Data, "ProfessionalSetting.xml")));

            NoticeDataAccess notice = new NoticeDataAccess();
            notice.Initialize();
            notice.SelectSMTPInfo().SMTPAddress = "127.0.0.1";
            notice.SelectSMTPInfo().SMTPPassword = "smtp-pass";
            NoticeGroupInfo group = new NoticeGroupInfo { GroupID = "G1", GroupName = "office", Port = 9000 };
            // The order of adding is the order GetPopupNameStrings is expected to join with
            // commas, "pc1,pc2".
            group.PopupList.Add("pc1");
            group.PopupList.Add("pc2");
            notice.InsertGroupInfo(group);
            Assert.True(notice.NoticeSettingDataSave());

            // The three files are joined only to search them together for the plain password
            // strings.
            string files = File.ReadAllText(Path.Combine(Data, "PanelSetting.xml"))
                + File.ReadAllText(Path.Combine(Data, "ProfessionalSetting.xml"))
                + File.ReadAllText(Path.Combine(Data, "NoticeSetting.xml"));
            Assert.DoesNotContain("admin-pass", files);
            Assert.DoesNotContain("backup-pass", files);
            Assert.DoesNotContain("smtp-pass", files);

            // New objects reload from disk, so these checks see only what the saves wrote, with
            // each password decrypted on load.
            PanelControlDataAccess panel2 = new PanelControlDataAccess();
            Assert.True(panel2.Initialize());
            MFPInfo mfp2 = panel2.SelectMFPInfo("mfp1");
            Assert.Equal("admin-pass", mfp2.AdminPass);
            Assert.Equal(7, mfp2.BOXList[0].BOXNo);
            Assert.Equal("smb-pass", mfp2.FAXTransferSetting.SMBInfo.Password);
            // A clone is a data access object of its own: a change to it leaves the original as it is.
            PanelControlDataAccess copy = (PanelControlDataAccess)panel2.Clone();
            copy.SelectMFPInfo("mfp1").BOXList[0].BOXNo = 8;
            Assert.Equal(7, mfp2.BOXList[0].BOXNo);
            Assert.Equal(8, copy.SelectMFPInfo("mfp1").BOXList[0].BOXNo);

            ProfessionalDataAccess professional2 = new ProfessionalDataAccess();
            Assert.True(professional2.Initialize());
            Assert.Equal("backup-pass", professional2.SelectBackupInfo().SMBInfo.Password);

            NoticeDataAccess notice2 = new NoticeDataAccess();
            Assert.True(notice2.Initialize());
            Assert.Equal("smtp-pass", notice2.SelectSMTPInfo().SMTPPassword);
            Assert.Equal("pc1,pc2", notice2.SelectNoticeGroupInfo("G1").GetPopupNameStrings());
        }

        /// <summary>
        /// Writes to /dev/full fail with no space left, so each save returns false. The test then
        /// expects the in-memory passwords to be plain again, so a later save does not encrypt text
        /// that is already encrypted.
        /// </summary>
        [Fact]
        public void ASaveThatFailsOnAFullDiskLeavesThePasswordsPlainForTheNextSave()
        {
            PanelControlDataAccess panel = new PanelControlDataAccess();
            Assert.True(panel.Initialize());
            Assert.True(panel.InsertMFPInfo("00:11:22:33:44:66", "mfp2", "127.0.0.2", 1, "DEV2", "N2", 0, "admin-pass", 1, "SORT001000"));
            ProfessionalDataAccess professional = new ProfessionalDataAccess();
            professional.Initialize();
            professional.SelectBackupInfo().SMBInfo.Password = "backup-pass";
            SortDataAccess sort = new SortDataAccess();
            sort.Initialize();
            // An FTP destination carries its password on FTPInfo, which GetFTPInfo returns after
            // the failed save.
            SortInfo dest = new SortInfo { ID = "S2", SortName = "ftp2", ProtocolType = (int)SortInfo.ProtocolTypeDefine.FTP };
            dest.FTPInfo.Password = "ftp-pass";
            sort.InsertSortInfo(dest);

            // A full disk fails the write after the passwords were encrypted for it.
            Assert.False(panel.PanelDataSave("/dev/full"));
            Assert.False(professional.ProfessionalSettingDataSave("/dev/full"));
            Assert.False(sort.SortDataSave("/dev/full"));

            Assert.Equal("admin-pass", panel.SelectMFPInfo("mfp2").AdminPass);
            Assert.Equal("backup-pass", professional.SelectBackupInfo().SMBInfo.Password);
            Assert.Equal("ftp-pass", sort.GetFTPInfo("S2").Password);
        }

        [Fact]
        public void SortSettingsAreWrittenWhenMissingAndComeBackAfterASave()
        {
            // Deleting all seven sort files makes the next Initialize rebuild them from defaults.
            foreach (string name in new[] { "ReNameSetting.xml", "ScanSortSetting.xml", "SortSetting.xml", "OtherSortSetting.xml", "BOXSortSetting.xml", "FAXTSISortSetting.xml", "FAXTransferSortSetting.xml" })
            {
                File.Delete(Path.Combine(Data, name));
            }
            SortDataAccess sort = new SortDataAccess();
            // Initialize returns false when it had to write defaults but still leaves the files in
            // place, so the second Initialize on a new object loads them and returns true.
            Assert.False(sort.Initialize());
            Assert.True(File.Exists(Path.Combine(Data, "ReNameSetting.xml")));
            Assert.True(File.Exists(Path.Combine(Data, "FAXTransferSortSetting.xml")));

            sort = new SortDataAccess();
            Assert.True(sort.Initialize());
            // Element 3 of the scan rename element names has to come from the rebuilt default
            // files.
            Assert.Equal("スキャン実行日付", sort.SelectScanRenameElementName(3));

            SortInfo dest = new SortInfo { ID = "S1", SortName = "ftp", ProtocolType = (int)SortInfo.ProtocolTypeDefine.FTP };
            dest.FTPInfo.Password = "ftp-pass";
            sort.InsertSortInfo(dest);
            // The rule is stored with the Box type but read back below with NetFax, so
            // GetRenameData is expected to find R1 by its ID whatever type is passed.
            sort.InsertReNameSetting(new ReNameList { ID = "R1", ReName = "by date", ReNameType = (int)EnumCheckFolderType.Box, FileNameDelimiter = 1 });
            sort.BoxSortSetting.BoxSortList.Add(new BoxSortInfo { DeviceID = "DEV1", BoxNo = 7, SortInfoID = "S1", ReNameIDFile = "R1" });
            sort.FAXTSISortSetting.FAXTSISortList.Add(new FAXTSISortInfo());
            sort.OtherSortSetting.IsOtherSortFunction = true;
            // The && chain stops at the first save that returns false, and any file after it is
            // not written.
            Assert.True(sort.SortDataSave() && sort.RenameDataSave() && sort.BoxSortSettingDataSave()
                && sort.FAXTSISortSettingDataSave() && sort.OtherFileDataSave());
            Assert.DoesNotContain("ftp-pass", File.ReadAllText(Path.Combine(Data, "SortSetting.xml")));

            SortDataAccess sort2 = new SortDataAccess();
            Assert.True(sort2.Initialize());
            Assert.Equal("ftp-pass", sort2.GetFTPInfo("S1").Password);
            // The ID was inserted with SortInfo.ProtocolTypeDefine.FTP, and GetProtocolType is
            // expected to return the same number as EnumProtocolType.FTP.
            Assert.Equal((int)EnumProtocolType.FTP, sort2.GetProtocolType("S1"));
            Assert.Equal("by date", sort2.GetRenameData("R1", EnumCheckFolderType.NetFax).ReName);
            Assert.Equal(7, sort2.BoxSortSetting.BoxSortList[0].BoxNo);
            Assert.Single(sort2.FAXTSISortSetting.FAXTSISortList);
            Assert.True(sort2.GetIsOtherSortFunction());
        }

        [Fact]
        public void StagedEditsWinUntilTheyAreMergedIntoTheSettings()
        {
            SortDataAccess sort = new SortDataAccess();
            sort.Initialize();
            // The delete is followed by a save, so the Setting folder matches this object before
            // anything is staged.
            sort.DeleteSortInfo("staged");
            Assert.True(sort.SortDataSave());

            // The settings program stages its edits in the temporary folder.
            Directory.CreateDirectory(Temp);
            sort.InsertSortInfo(new SortInfo { ID = "S9", SortName = "staged", LocalPath = "/srv/sort" });
            Assert.True(sort.SortDataSaveForTemporaryFolder());
            NoticeDataAccess notice = new NoticeDataAccess();
            notice.Initialize();
            notice.SelectSMTPInfo().SMTPFrom = "staged@example.com";
            Assert.True(notice.NoticeSettingDataSaveForTemporaryFolder());

            SortDataAccess service = new SortDataAccess();
            service.Initialize();
            // A service-side object reads only the Setting folder, and GetRootPath gives an empty
            // string for an ID it lacks.
            Assert.Equal("", service.GetRootPath("S9"));
            SortDataAccess setting = new SortDataAccess();
            Assert.True(setting.InitializeForTemporaryFolder());
            Assert.Equal("/srv/sort", setting.GetRootPath("S9"));
            // A section rebuilt from defaults makes the result false, though the last one loads its staged copy.
            File.Delete(Path.Combine(Data, "OtherSortSetting.xml"));
            Assert.True(sort.FAXTransferSortSettingDataSaveForTemporaryFolder());
            // The missing OtherSortSetting.xml is rebuilt from defaults during this load, which is
            // why a new object's load returns false.
            Assert.False(new SortDataAccess().InitializeForTemporaryFolder());

            // The merge saves what was staged where the services read it.
            NoticeDataAccess stagedNotice = new NoticeDataAccess();
            // Initialize with a path loads the staged notice file. Saving it without a path writes
            // the Setting copy.
            Assert.True(stagedNotice.Initialize(Path.Combine(Temp, "NoticeSetting.xml")));
            // The setting object was loaded from the temporary folder, so a plain SortDataSave
            // carries the staged S9 into the Setting folder.
            Assert.True(setting.SortDataSave() && stagedNotice.NoticeSettingDataSave());
            // With the staged copies gone, the checks below can pass only from the merged Setting
            // files.
            Directory.Delete(Temp, true);

            service = new SortDataAccess();
            Assert.True(service.Initialize());
            Assert.Equal("/srv/sort", service.GetRootPath("S9"));
            NoticeDataAccess serviceNotice = new NoticeDataAccess();
            Assert.True(serviceNotice.Initialize());
            Assert.Equal("staged@example.com", serviceNotice.SelectSMTPInfo().SMTPFrom);
        }

        [Fact]
        public void PasswordsAreStoredEncryptedAndComeBackPlain()
        {
            // The input mixes a space, a symbol and a non-ASCII letter, so the round trip must
            // keep every character.
            string stored = PasswordCriptAccess.RegSetStrCrypto("p@ss wörd");
            Assert.NotEqual("p@ss wörd", stored);
            // Two encryptions of the same text are expected to differ, so each call varies its
            // output, yet both must decrypt to the same text.
            Assert.NotEqual(stored, PasswordCriptAccess.RegSetStrCrypto("p@ss wörd"));
            Assert.Equal("p@ss wörd", PasswordCriptAccess.RegGetStrCrypto(stored));
            Assert.Equal("", PasswordCriptAccess.RegGetStrCrypto(PasswordCriptAccess.RegSetStrCrypto("")));
        }

        [Fact]
        public void MessagesLoadForTheServicesAndTheSessions()
        {
            string file = Path.Combine(Base, "TestMessage.xml");
            // A one-entry message file: screen MAIL, number 4, type SMA.
            File.WriteAllText(file, "<APMessageList><APMsgList><APMessage><ScreenID>MAIL</ScreenID><No>4</No>"
                + "<Type>SMA</Type><Message>too large</Message></APMessage></APMsgList></APMessageList>");
            MessageDataAccess message = new MessageDataAccess();
            Assert.True(message.Initialize(file));
            Assert.Equal("too large", message.GetMessage("MAIL", 4, "SMA").Message);
            // MessageDataLoadToSession returns the parsed list itself, with entries in file order.
            APMessageList session = message.MessageDataLoadToSession(file);
            Assert.Equal("too large", session.APMsgList[0].Message);
            // A missing file makes Initialize return false. The lookup after it is expected to
            // give an empty message, so a failed load does not keep the messages loaded before.
            Assert.False(message.Initialize(file + ".missing"));
            Assert.Equal("", message.GetMessage("MAIL", 4, "SMA").Message);
        }

        /// <summary>The panel session's categories as GetCategoryPath reads them.</summary>
        public class PanelSession
        {
            /// <summary>
            /// GetCategoryPath is given this object and reads names by category ID. Only
            /// CAT_01_00_01 maps to "Invoices"; every other ID gets the one fallback name.
            /// </summary>
            public BestDataModels.CategoryData GetCategoryData(string id)
            {
                BestDataModels.CategoryData data = new BestDataModels.CategoryData();
                data.Category.ID = id;
                data.Category.Name = id == "CAT_01_00_01" ? "Invoices" : "2024";
                return data;
            }
        }

        [Fact]
        public void CategoryPathAndStudyOrderTheCategoryScreen()
        {
            // The expected path has two segments, each ending in a backslash, so the third ID,
            // starting with CATFIN_, adds no segment.
            string path = new CategoryDataAccess().GetCategoryPath("CAT_01_00_01,CAT_02_01_03,CATFIN_03_03", new PanelSession());
            Assert.Equal("Invoices\\2024\\", path);

            SortDataAccess sort = new SortDataAccess();
            sort.Initialize();
            CategoryStudyDataAccess study = new CategoryStudyDataAccess();
            study.Initialize(sort.GetScanSortInfoId("DEV1"));
            // "2023" is added and counted up, "2022" only added, and "2021" never. The expected
            // order below puts higher counts first and unknown entries last.
            Assert.False(study.IsMatchCategoryStudyData(2, "Invoices", "2023"));
            study.AddCategoryStudyData(2, "Invoices", "2023");
            study.CategoryStudyDataCountUp(2, "Invoices", "2023");
            study.AddCategoryStudyData(2, "Invoices", "2022");
            // Plain concatenation relies on the trailing separator that ProgramFolder gives Base.
            string file = Base + EnumFolderName.STUDY + "/" + sort.GetScanSortInfoId("DEV1") + "_CategoryStudy.xml";
            study.Save(file);

            CategoryStudyDataAccess loaded = new CategoryStudyDataAccess();
            // The new object is given sort and DEV1 instead of a loaded study, so the order
            // depends on it finding and reading the file Save wrote.
            string[] order = loaded.SortByCategoryStudyData("Invoices", new[] { "/srv/Invoices/2021", "/srv/Invoices/2022", "/srv/Invoices/2023" }, 2, sort, "DEV1");
            Assert.Equal(new[] { "/srv/Invoices/2023", "/srv/Invoices/2022", "/srv/Invoices/2021" }, order);
            // Removing the study file keeps later runs from starting with these counts.
            File.Delete(file);
        }
    }
}
