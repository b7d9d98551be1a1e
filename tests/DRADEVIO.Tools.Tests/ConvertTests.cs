/*
 * Builds old-form XML settings files in a fresh temporary folder, runs DRADEVIO.Convert on them
 * through mono and checks the exit code, the backup and the converted XML that is read back. Each
 * test instance gets its own folder: the constructor creates it and Dispose deletes it with
 * everything the program wrote there. The happy path writes all seven settings files and passes
 * the folder as the argument. The failure path checks the codes for a folder that cannot be backed
 * up and for missing settings files.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace DRADEVIO.Tools.Tests
{
    /// <summary>
    /// DRADEVIO.Convert on a folder of old-form settings files made here.
    /// </summary>
    public class ConvertTests : IDisposable
    {
        private static readonly string Exe = Path.Combine(ProgramRun.BuildFolder, "DRADEVIO.Convert", "DRADEVIO.Convert.exe");
        /// <summary>
        /// xUnit creates a new instance for each test, so the new GUID keeps each test's files
        /// apart from the others' files.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "convert-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Two devices of type 1 and two buttons. SORT_01 renames files with REN_01. SORT_02
        /// renames only folders and has an empty file rename ID. The text is also the expected
        /// backup content, compared as an exact string.
        /// </summary>
        private const string Panel =
            "<PanelSetting><MFPList>" +
            "<MFPInfo><DeviceID>SERIAL-A</DeviceID><Type>1</Type></MFPInfo>" +
            "<MFPInfo><DeviceID>SERIAL-B</DeviceID><Type>1</Type></MFPInfo></MFPList><UseButtonList>" +
            "<UseButton><SortInfoID>SORT_01</SortInfoID><IsReNameFile>true</IsReNameFile><ReNameIDFile>REN_01</ReNameIDFile>" +
            "<IsReNameFolder>false</IsReNameFolder><ReNameIDFolder /></UseButton>" +
            "<UseButton><SortInfoID>SORT_02</SortInfoID><IsReNameFile>false</IsReNameFile><ReNameIDFile />" +
            "<IsReNameFolder>true</IsReNameFolder><ReNameIDFolder>F1</ReNameIDFolder></UseButton>" +
            "</UseButtonList></PanelSetting>";

        public ConvertTests()
        {
            Directory.CreateDirectory(m_folder);
        }

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// The name is given without its extension; Read uses the same rule.
        /// </summary>
        private void Write(string name, string xml)
        {
            File.WriteAllText(Path.Combine(m_folder, name + ".xml"), xml);
        }

        private XmlDocument Read(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(m_folder, name + ".xml"));
            return doc;
        }

        [Fact]
        public void ConvertsTheSevenSettingsFilesAfterBackingThemUp()
        {
            Write("ReNameSetting", "<ReNameSetting><IsReNameFunction>true</IsReNameFunction><ReNameSettingList><ReNameList><Id>REN_01</Id>" +
                "<ReName>Scan</ReName><ReNameType>0</ReNameType><FileReNameList><CombinationElement><No>0</No><SortNo>1</SortNo>" +
                "<IsChecked>true</IsChecked></CombinationElement></FileReNameList></ReNameList></ReNameSettingList>" +
                "<ScanRenameElementList /><OtherRenameElementList /></ReNameSetting>");
            Write("NoticeSetting", "<NoticeSetting><IsNoticeEnable>false</IsNoticeEnable></NoticeSetting>");
            // SORT_01's notice ID and SMB host and path feed the expected values checked further
            // down. SORT_02 has no sort entry here.
            Write("SortSetting", "<SortSetting><SortList><SortInfo><ID>SORT_01</ID><NoticeID>NOTICE_01</NoticeID><ProtocolType>1</ProtocolType>" +
                "<SMBInfo><HostName>srv</HostName><FilePath>scan</FilePath></SMBInfo></SortInfo></SortList></SortSetting>");
            Write("PanelSetting", Panel);
            // An Other entry with both renames off and no rename ID elements.
            Write("OtherSortSetting", "<OtherSortSetting><OtherFileList><OtherFileinfo><SortInfoID>SORT_01</SortInfoID>" +
                "<IsReNameFile>false</IsReNameFile><IsReNameFolder>false</IsReNameFolder></OtherFileinfo></OtherFileList></OtherSortSetting>");
            Write("ScanSortSetting", "<ScanSortSetting><ScanSortDisplay>0</ScanSortDisplay><SortInfoID>SORT_01</SortInfoID>" +
                "<NoticeInfoID>NOTICE_01</NoticeInfoID></ScanSortSetting>");
            Write("ProfessionalSetting", "<ProfessionalSetting><APButtonInfo><APButtonName /></APButtonInfo></ProfessionalSetting>");

            // With the folder only as the working directory and no argument, the program must
            // return -1.
            Assert.Equal(-1, ProgramRun.Mono(Exe, m_folder));
            Assert.Equal(0, ProgramRun.Mono(Exe, m_folder, m_folder));

            // The backup goes to Data.old beside the exe, not into the settings folder, and must
            // hold the original text unchanged.
            Assert.Equal(Panel, File.ReadAllText(Path.Combine(Path.GetDirectoryName(Exe), "Data.old", "PanelSetting.xml")));
            XmlDocument panel = Read("PanelSetting");
            // Every device gets the new type and a generated ID; the serial number stays as MFPDeviceID.
            Assert.Equal(new[] { "0", "0" }, Texts(panel, "//MFPInfo/Type"));
            Assert.Equal(new[] { "SERIAL-A", "SERIAL-B" }, Texts(panel, "//MFPInfo/MFPDeviceID"));
            Assert.StartsWith("DEV_", panel.SelectSingleNode("//MFPInfo/DeviceID").InnerText);
            // The first button takes NOTICE_01 through its SORT_01 entry. SORT_02 has no sort
            // entry, so the test expects NOTICE_NON.
            Assert.Equal(new[] { "NOTICE_01", "NOTICE_NON" }, Texts(panel, "//UseButton/NoticeInfoID"));
            Assert.Equal(new[] { "REN_01", "REN_ORIGINALFILENAME0" }, Texts(panel, "//UseButton/ReNameIDFile"));

            XmlDocument rename = Read("ReNameSetting");
            Assert.Equal(new[] { "REN_01", "REN_ORIGINALFILENAME0" }, Texts(rename, "//ReNameList/ID"));
            // The existing element 0 is kept and elements 10 to 13 follow it.
            Assert.Equal(new[] { "0", "10", "11", "12", "13" }, Texts(rename, "//ReNameList[ID='REN_01']/FileReNameList/CombinationElement/No"));
            Assert.Equal(2, rename.SelectNodes("//RenameRelationList/RenameRelation").Count);
            Assert.Equal(6, rename.SelectNodes("/ReNameSetting/OtherRenameElementList/RenameElement").Count);
            Assert.Equal(19, rename.SelectNodes("/ReNameSetting/FAXTransferRenameEelementList/RenameElement").Count);

            XmlNode other = Read("OtherSortSetting").SelectSingleNode("//OtherFileinfo");
            // With both renames off and no rename ID elements in the input, the entry gets
            // NOTICE_01 from SORT_01 and empty rename IDs.
            Assert.Equal(new[] { "NOTICE_01", "", "" }, new[] { other["NoticeInfoID"].InnerText, other["ReNameIDFile"].InnerText, other["ReNameIDFolder"].InnerText });

            // Host srv and path scan are joined into the UNC path \\srv\scan.
            Assert.Equal(@"\\srv\scan", Read("ScanSortSetting").SelectSingleNode("//ScanSortInfo/NoticeList/NoticeInfo/FolderPath").InnerText);
            XmlDocument professional = Read("ProfessionalSetting");
            Assert.Equal("仕分け名人", professional.SelectSingleNode("//APButtonName").InnerText);
            Assert.NotNull(professional.SelectSingleNode("/ProfessionalSetting/MFPIconSetting/MFPIconList"));
        }

        [Fact]
        public void AFolderThatCannotBeBackedUpGivesMinusTwoAndMissingSettingsMinusThree()
        {
            // The argument names a subfolder that does not exist, so the program stops with -2
            // before any settings file is read.
            Assert.Equal(-2, ProgramRun.Mono(Exe, m_folder, Path.Combine(m_folder, "missing")));
            Write("PanelSetting", Panel);
            Assert.Equal(-3, ProgramRun.Mono(Exe, m_folder, m_folder));
            Assert.Equal(Panel, File.ReadAllText(Path.Combine(m_folder, "PanelSetting.xml")));
        }

        /// <summary>
        /// Returns the InnerText of each match in document order, or an empty array when nothing
        /// matches.
        /// </summary>
        private static string[] Texts(XmlDocument doc, string xpath)
        {
            XmlNodeList nodes = doc.SelectNodes(xpath);
            string[] texts = new string[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                texts[i] = nodes[i].InnerText;
            }
            return texts;
        }
    }
}
