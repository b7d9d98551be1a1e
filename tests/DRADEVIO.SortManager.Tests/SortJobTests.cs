/*
 * Drives the shared sort service end to end. Scans are sent by the MfpStub job over FTP to the
 * watched port; other files are dropped in watched folders or box folders. Each test then polls
 * with SortService.WaitFor for the sorted file, backup copy, log row, mail or popup. All tests use
 * SortService.Instance, so they share one service and its folders, and each uses its own job ID
 * and rename text so outputs do not collide. The log server is reached on localhost at the port
 * RegCommon reports.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DRADEVIO.LogManager.DataAccess;
using DRADEVIO.SortManager.Controls;
using System.IO;
using System.Linq;
using System.Text;
using MfpStub;
using Xunit;

// One sort service per test domain; the jobs share its folders and servers.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRADEVIO.SortManager.Tests
{
    public class SortJobTests
    {
        private readonly SortService m_Service = SortService.Instance;

        /// <summary>
        /// Sends one one-page scan. The button picks the sort destination, and the CTL_RENFILE_ANY1
        /// text leads the new name: text "INVOICE" with job 101 is expected as "INVOICE_101.pdf".
        /// </summary>
        private string Scan(string jobId, string button, string text)
        {
            MfpScanJob job = new MfpScanJob
            {
                ApplicationNo = "7", SessionId = "S" + jobId, JobId = jobId, ButtonNo = button, FileType = "1",
                CustomValues = new List<KeyValuePair<string, string[]>>
                {
                    new KeyValuePair<string, string[]>("CTL_RENFILE", new[] { "0", "9" }),
                    new KeyValuePair<string, string[]>("CTL_RENFILE_ANY1", new[] { text }),
                },
            };
            // The page content ends with the job ID, so each sorted file can be matched to its
            // scan. The returned string is used in BackupKeepsTheOriginalScan to match the backup
            // file name.
            return job.Run(m_Service.Device, "127.0.0.1", m_Service.WatchFtpPort, SortService.User, SortService.Password,
                new Dictionary<string, byte[]> { { "_0001.pdf", Encoding.ASCII.GetBytes("%PDF-1.4 " + jobId) } });
        }

        [Fact]
        public void ScanJobIsRenamedSortedToTheLocalFolderAndLogged()
        {
            Scan("101", "1", "INVOICE");
            string sorted = Path.Combine(m_Service.Local, "INVOICE_101.pdf");
            Assert.True(SortService.WaitFor(() => File.Exists(sorted)), string.Join(",", SortService.Files(m_Service.Local)));
            Assert.Equal("%PDF-1.4 101", File.ReadAllText(sorted));
            // After sorting, no file of this job is expected to remain in the watch folder.
            Assert.Empty(SortService.Files(m_Service.Watch).Where(f => f.Contains("101")));
            Assert.True(SortService.WaitFor(() => m_Service.SortLog().Any(r => r.Contains("INVOICE_101.pdf"))), string.Join("\n", m_Service.SortLog()));
        }

        [Fact]
        public void ScanJobToAnFtpDestinationReachesTheFtpServer()
        {
            Scan("102", "2", "FTP");
            string sorted = Path.Combine(m_Service.FtpDest, "FTP_102.pdf");
            // Waiting for a non-zero length, not just existence, lets the upload finish before the
            // content is read.
            Assert.True(SortService.WaitFor(() => File.Exists(sorted) && new FileInfo(sorted).Length > 0), string.Join(",", SortService.Files(m_Service.FtpDest)));
            Assert.Equal("%PDF-1.4 102", File.ReadAllText(sorted));
        }

        [Fact]
        public void ScanJobThatCannotBeSentGoesToTheErrorFolderWithItsRow()
        {
            Scan("103", "3", "BROKEN");
            Assert.True(SortService.WaitFor(() => SortService.Files(m_Service.Error).Any(f => f.EndsWith("BROKEN_103.pdf"))), string.Join(",", SortService.Files(m_Service.Error)));
            // The failed job's sort log row must also contain the quoted value "2", matched as raw
            // row text.
            Assert.True(SortService.WaitFor(() => m_Service.SortLog().Any(r => r.Contains("BROKEN_103.pdf") && r.Contains("\"2\""))), string.Join("\n", m_Service.SortLog()));
        }

        [Fact]
        public void SortedScanIsNoticedByMailAndPopup()
        {
            Scan("104", "1", "NOTICE");
            string mail = null;
            Assert.True(SortService.WaitFor(() => (mail = m_Service.Mails().FirstOrDefault(m => m.Contains("NOTICE_104.pdf"))) != null));
            // The mail is checked as raw text for its recipient and subject headers.
            Assert.Contains("To: clerk@example.com", mail);
            Assert.Contains("Subject: Sorted", mail);
            Assert.True(SortService.WaitFor(() => { lock (m_Service.Popups) { return m_Service.Popups.Any(p => p.Contains("NOTICE_104.pdf")); } }));
        }

        [Fact]
        public void PopupForAScanSortedToAnFtpFolderCarriesItsLogin()
        {
            Scan("106", "4", "FTPNOTICE");
            string popup = null;
            Assert.True(SortService.WaitFor(() => { lock (m_Service.Popups) { return (popup = m_Service.Popups.FirstOrDefault(p => p.Contains("FTPNOTICE_106.pdf"))) != null; } }));
            // The popup text must end with CRLF, the FTP user, CRLF and the password.
            Assert.EndsWith("\r\n" + SortService.User + "\r\n" + SortService.Password, popup);
        }

        [Fact]
        public void BackupKeepsTheOriginalScan()
        {
            string jcf = Scan("105", "1", "BACKUP");
            // The backup name starts with SCAN and ends with the string the scan job returned plus
            // the page suffix.
            Assert.True(SortService.WaitFor(() => SortService.Files(m_Service.Backup).Any(f => f.StartsWith("SCAN") && f.EndsWith(jcf + "_0001.pdf"))), string.Join(",", SortService.Files(m_Service.Backup)));
        }

        [Fact]
        public void FileDroppedIntoAnOtherFolderIsSorted()
        {
            File.WriteAllText(Path.Combine(m_Service.Other, "report.txt"), "other");
            string sorted = Path.Combine(m_Service.OtherDest, "report.txt");
            Assert.True(SortService.WaitFor(() => File.Exists(sorted)), string.Join(",", SortService.Files(m_Service.OtherDest)));
            // The file is moved, not copied: it must leave the watched Other folder.
            Assert.False(File.Exists(Path.Combine(m_Service.Other, "report.txt")));
            Assert.True(SortService.WaitFor(() => SortService.Files(m_Service.Backup).Any(f => f.StartsWith("OTHER") && f.EndsWith("report.txt"))), string.Join(",", SortService.Files(m_Service.Backup)));
        }

        [Fact]
        public void BoxEventSortsTheBoxFilesAndLogsThemOnTheLogServer()
        {
            string box = Path.Combine(m_Service.BoxTemp, "127.0.0.1", "1");
            Directory.CreateDirectory(box);
            File.WriteAllText(Path.Combine(box, "boxdoc.pdf"), "box");
            // The box service signals the box's named event once its files are in the box folder.
            EventWaitHandle.OpenExisting(@"Global\SMC_127.0.0.1_1").Set();
            Assert.True(SortService.WaitFor(() => File.Exists(Path.Combine(m_Service.BoxDest, "boxdoc.pdf"))), string.Join(",", SortService.Files(m_Service.BoxDest)));
            PageResult result = null;
            // Total must be exactly 1, so a single row is logged for the box file.
            Assert.True(SortService.WaitFor(() => (result = LogServer().CreateBoxLogDataAccess().Find("localhost", new BoxLogCondition { FileName = "boxdoc.pdf" })).Total == 1));
            Assert.Equal("Success", ((BoxLogDataSet)result.DataSet).BoxLog.Rows[0]["Result"]);
        }

        [Fact]
        public void FaxBoxIsNotWatchedOutsideTheFaxEdition()
        {
            // No FaxEdition fixture is used here, so box 1's event exists and FAX box 2's is not
            // created.
            EventWaitHandle handle;
            Assert.True(EventWaitHandle.TryOpenExisting(@"Global\SMC_127.0.0.1_1", out handle));
            Assert.False(EventWaitHandle.TryOpenExisting(@"Global\SMC_127.0.0.1_2", out handle));
        }

        [Fact]
        public void FaxLogRowsArePagedConfirmedAndDeletedThroughTheLogServer()
        {
            // Three rows for one sender at hours 0, 1 and 2 of today, each with a notice group
            // child row, are written straight to the log output.
            for (int i = 0; i < 3; i++)
            {
                FaxLogDataSet log = new FaxLogDataSet();
                FaxLogDataSet.FaxLogRow row = log.FaxLog.NewFaxLogRow();
                row.Status = 0;
                row.ReceivedDate = DateTime.Today.AddHours(i);
                row.SenderFaxId = "0311112222";
                row.ReceiverMfpIP = "127.0.0.1";
                row.SortFilePath = "fax" + i + ".pdf";
                row.RegistDate = DateTime.Now;
                log.FaxLog.AddFaxLogRow(row);
                FaxLogDataSet.NoticeGroupRow group = log.NoticeGroup.NewNoticeGroupRow();
                group.SetParentRow(row);
                group.NoticeGroupId = "GRP_1";
                group.NoticeGroup = "office";
                log.NoticeGroup.AddNoticeGroupRow(group);
                InternalDataControlSingleton.GetInstance().FaxLogOutput(log);
            }
            IFaxLogDataAccess fax = LogServer().CreateFaxLogDataAccess();
            // Two rows per page, page 2. Of three rows only one is left there, and it is expected
            // to be fax0.pdf, the earliest received.
            FaxLogCondition condition = new FaxLogCondition { CountParPage = 2, Page = 2, SenderFaxId = "0311112222", NoticeGroup = "office", ReceivedDataFrom = DateTime.Today, ReceivedDateTo = DateTime.Today };
            PageResult page = fax.Find("localhost", condition);
            Assert.Equal(3, page.Total);
            FaxLogDataSet.FaxLogRow last = ((FaxLogDataSet)page.DataSet).FaxLog.Rows.Cast<FaxLogDataSet.FaxLogRow>().Single();
            Assert.Equal("fax0.pdf", last.SortFilePath);

            // The test expects this order: status 2 is refused before status 1 is set; alice then
            // takes status 1; bob is refused status 2 while alice handles it; alice can then set
            // 2.
            Assert.Equal((int)EnumConfirmResult.NG_NotTakenOver, fax.Confirm("localhost", "alice", last.LogNo, 2).Result);
            Assert.Equal((int)EnumConfirmResult.Success, fax.Confirm("localhost", "alice", last.LogNo, 1).Result);
            Assert.Equal((int)EnumConfirmResult.NG_HandlingUndergoing, fax.Confirm("localhost", "bob", last.LogNo, 2).Result);
            ConfirmResult done = fax.Confirm("localhost", "alice", last.LogNo, 2);
            Assert.Equal((int)EnumConfirmResult.Success, done.Result);
            // The status column is compared as a byte, the type the data set holds.
            Assert.Equal((byte)2, fax.Find("localhost", new FaxLogCondition { SenderFaxId = "0311112222", Status = 2 }).DataSet.Tables[0].Rows[0]["Status"]);

            fax.Delete("localhost", new List<int> { last.LogNo });
            // After deleting one of the three rows, two remain for this sender.
            Assert.Equal(2, fax.Find("localhost", new FaxLogCondition { SenderFaxId = "0311112222" }).Total);
        }

        [Fact]
        public void LogServerTakesConnectionsOnTheLoopbackAddressOnly()
        {
            int port = new DRADEVIO.CommonControl.Access.RegCommon().GetLogManagerPort();
            Assert.NotNull(LogServer().CreateBoxLogDataAccess().Find("localhost", new BoxLogCondition()));
            // Another address of this machine (127.0.0.2 here) is refused.
            Assert.ThrowsAny<System.Net.Sockets.SocketException>(() => new System.Net.Sockets.TcpClient("127.0.0.2", port).Close());
        }

        /// <summary>
        /// GetInstance returns one shared factory, so Host and Port are set again on every call
        /// before it is used.
        /// </summary>
        private static RemoteDataAccessFactory LogServer()
        {
            RemoteDataAccessFactory factory = RemoteDataAccessFactory.GetInstance();
            factory.Host = "localhost";
            factory.Port = new DRADEVIO.CommonControl.Access.RegCommon().GetLogManagerPort();
            return factory;
        }
    }
}
