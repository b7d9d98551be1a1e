/*
 * End-to-end tests of the FTP output plugin run by the plugin host, with its failed documents
 * queued and later handled by the output service. The host entry point gets the plugin name, the
 * document XML path and the workflow name. The tests then check the files on the FTP root and the
 * messages left in the queue store chosen by the MSMQ_STORE environment variable. The service
 * tests start an FTP server or an SMTP sink and wait for the service to retry queued documents or
 * mail the queue summary. Parallel runs are turned off for the assembly, because the tests share
 * environment variables, settings files and static state.
 */
using System;
using System.IO;
using System.Linq;
using System.Messaging;
using DRADEZA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBSOutput.Tests
{
    /// <summary>
    /// The FTP output plugin run by the plugin host, its failures queued, and the output service
    /// that retries them and mails the daily summary.
    /// </summary>
    public class OutputJobsTests
    {
        /// <summary>
        /// The same per-test setup as the admin screen tests: the preferences and EN-GB
        /// translations are loaded before each test.
        /// </summary>
        public OutputJobsTests()
        {
            Assert.NotNull(Install.Root);
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            OPI.I18n.init("EN-GB", "EN-GB", OBSConst.I18N_FILE);
        }

        /// <summary>
        /// The content is a PDF header followed by the scan's name, so an uploaded file shows which
        /// scan it came from.
        /// </summary>
        private static string Scan(string name)
        {
            var document = Path.Combine(Install.NewFolder("scans"), name);
            File.WriteAllText(document, "%PDF-1.4 " + name);
            return document;
        }

        /// <summary>
        /// The document XML the host reads, beside the scan.
        /// </summary>
        private static string Xml(string scan)
        {
            // The XML sits beside the scan with ".xml" appended; for example, scan1.pdf gives
            // scan1.pdf.xml.
            OPI.ObjectXMLSerializer<SerializableDocument>.Save(new SerializableDocument { File = scan }, scan + ".xml");
            return scan + ".xml";
        }

        private static MSQDocument[] Queued(string queueStore)
        {
            // The store is set before the queue is opened, so the queue reads the messages kept in
            // that folder.
            Environment.SetEnvironmentVariable("MSMQ_STORE", queueStore);
            var queue = new MessageQueue(MSMQConfigurationManager.oMSMQSettings.QueueName);
            // GetAllMessages reads a snapshot of the queue without removing anything, so it can be
            // called again while waiting.
            return queue.GetAllMessages().Select(m =>
            {
                // Every message must carry the plugin name as its label; the body is the document
                // serialized to XML.
                Assert.Equal("OBSPluginOutputFtp", m.Label);
                return OPI.ObjectXMLSerializer<MSQDocument>.XmlToObject(m.Body.ToString());
            }).ToArray();
        }

        [Fact]
        public void HostUploadsTheDocumentAndItsIndexFileIntoTheNamedFoldersWithoutOverwriting()
        {
            var port = Install.FreePort();
            var ftpRoot = Install.NewFolder("ftp");
            Directory.CreateDirectory(Path.Combine(ftpRoot, "scans"));
            Install.WriteWorkflow(port);
            // Any failed upload is queued in this fresh store instead of one left from an earlier
            // test.
            Environment.SetEnvironmentVariable("MSMQ_STORE", Install.NewFolder("queue"));
            var ftp = Install.StartFtpServer(port, ftpRoot);
            try
            {
                var first = Scan("scan1.pdf");
                var second = Scan("scan2.pdf");

                // Main returns 0 when the host run finishes.
                Assert.Equal(0, PluginHost.Program.Main(new[] { "OBSPluginOutputFtp", Xml(first), "Invoices" }));
                Assert.Equal(0, PluginHost.Program.Main(new[] { "OBSPluginOutputFtp", Xml(second), "Invoices" }));

                // The documents carry no index values, so the folder and file names are made of
                // the index names themselves. The second upload gets a "1" added to its name
                // instead of overwriting the first.
                Assert.Equal(new[] { "/scans/Supplier/Year/Supplier-Number.pdf", "/scans/Supplier/Year/Supplier-Number.xml",
                                     "/scans/Supplier/Year/Supplier-Number1.pdf", "/scans/Supplier/Year/Supplier-Number1.xml" }, Install.Files(ftpRoot));
                // The suffixed file holds the second scan's content. Its index file names the scan
                // by its file name only, not its full path.
                Assert.Equal("%PDF-1.4 scan2.pdf", File.ReadAllText(Path.Combine(ftpRoot, "scans", "Supplier", "Year", "Supplier-Number1.pdf")));
                Assert.Contains("File=\"scan2.pdf\"", File.ReadAllText(Path.Combine(ftpRoot, "scans", "Supplier", "Year", "Supplier-Number1.xml")));
                // Both local scans are gone once they have been uploaded.
                Assert.False(File.Exists(first));
                Assert.False(File.Exists(second));

                // A document of the workflow with its indexes filled: the rules take their values.
                var indexed = new SerializableDocument { File = Scan("scan9.pdf") };
                indexed.Indexes.AddRange(new[] { new Index { Name = "Supplier", Value = "ACME" }, new Index { Name = "Year", Value = "2026" }, new Index { Name = "Number", Value = "42" } });
                OPI.ObjectXMLSerializer<SerializableDocument>.Save(indexed, indexed.File + ".xml");
                // With its index values filled, the Supplier, Year and Number values take the
                // place of those names in the folder path and file name.
                Assert.Equal(0, PluginHost.Program.Main(new[] { "OBSPluginOutputFtp", indexed.File + ".xml", "Invoices" }));
                Assert.Contains("/scans/ACME/2026/ACME-42.pdf", Install.Files(ftpRoot));
                // The index file lists each index with its value as the element text.
                Assert.Contains("<Index Name=\"Number\">42</Index>", File.ReadAllText(Path.Combine(ftpRoot, "scans", "ACME", "2026", "ACME-42.xml")));
            }
            finally
            {
                Install.Stop(ftp);
            }
        }

        [Fact]
        public void FailedDocumentIsQueuedAsideAndTheServiceSendsItOnceTheServerIsUp()
        {
            var port = Install.FreePort();
            var ftpRoot = Install.NewFolder("ftp");
            Directory.CreateDirectory(Path.Combine(ftpRoot, "scans"));
            Install.WriteWorkflow(port);
            var queueStore = Install.NewFolder("queue");
            Environment.SetEnvironmentVariable("MSMQ_STORE", queueStore);
            var document = Scan("scan3.pdf");
            // A failed document is moved into an OBSOutputFtp folder next to the scan.
            var aside = Path.Combine(Path.GetDirectoryName(document), "OBSOutputFtp", "scan3.pdf");

            // No FTP server listens on the port yet, so the upload fails, but the host still
            // returns 0.
            Assert.Equal(0, PluginHost.Program.Main(new[] { "OBSPluginOutputFtp", Xml(document), "Invoices" }));

            Assert.True(File.Exists(aside));
            var queued = Queued(queueStore).Single();
            Assert.Equal("FTP_E1", queued.ErrorMsg);
            Assert.Equal(aside, queued.File);
            // The first failure is counted as one try.
            Assert.Equal(1, queued.TryTimes);

            // Beside it, a document past the maximum tries (2 here, a try each pass), one whose
            // file is gone, and one of a workflow that has no FTP output (any more), which stays.
            File.WriteAllText(OBSConst.MSQ_Settings, "<MSMQSettings><QueueName>" + MSMQConfigurationManager.oMSMQSettings.QueueName +
                                                     "</QueueName><Periodicity>0</Periodicity><MaxTryTimes>2</MaxTryTimes></MSMQSettings>");
            File.WriteAllText(OBSConst.WORKFLOWS_FOLDER + "Archive.wf", "<?xml version=\"1.0\" encoding=\"utf-8\"?><Workflow><WorkflowConfiguration><WorkflowPlugins>" +
                                                                    "<WorkflowPlugin><Name>Input</Name></WorkflowPlugin></WorkflowPlugins></WorkflowConfiguration></Workflow>");
            // The Archive workflow has only an Input plugin, so this document has no FTP output to
            // retry and stays queued.
            var unsent = new MSQDocument { File = Scan("scan6.pdf"), WorkflowName = "Archive" };
            new MSMQsender().ResendDocumentToMSMQ(unsent, "OBSPluginOutputFtp", true, "FTP_E1");
            // A try count of 2 already equals the maximum set above, so the service leaves this
            // document in the queue.
            var tooMany = new MSQDocument { File = Scan("scan5.pdf"), WorkflowName = "Invoices", TryTimes = 2 };
            new MSMQsender().ResendDocumentToMSMQ(tooMany, "OBSPluginOutputFtp", false, "FTP_E1");
            // This message's file does not exist, and the service removes the message from the
            // queue.
            new MSMQsender().ResendDocumentToMSMQ(new MSQDocument { File = aside + ".gone", WorkflowName = "Invoices" }, "OBSPluginOutputFtp", true, "FTP_E1");

            // The server starts only now, so only the service can upload the queued document.
            var ftp = Install.StartFtpServer(port, ftpRoot);
            var service = Install.StartOutputService(queueStore);
            try
            {
                // The wait ends once the queued document is uploaded and the message for the
                // missing file has left the queue.
                Assert.True(Install.WaitFor(() => Install.Files(ftpRoot).Contains("/scans/Supplier/Year/Supplier-Number.pdf") && Queued(queueStore).All(d => d.File != aside + ".gone"), 60));
                // After the retry succeeds, the copy set aside is deleted too.
                Assert.True(Install.WaitFor(() => !File.Exists(aside), 5));
                Assert.Equal(new[] { "/scans/Supplier/Year/Supplier-Number.pdf", "/scans/Supplier/Year/Supplier-Number.xml" }, Install.Files(ftpRoot));
                // The two documents that were not retried stay in the queue, in the order they
                // were sent.
                Assert.Equal(new[] { unsent.File, tooMany.File }, Queued(queueStore).Select(d => d.File));
            }
            finally
            {
                Install.Stop(service);
                Install.Stop(ftp);
                // The settings file with the two-try limit is deleted, so later tests do not read
                // it.
                File.Delete(OBSConst.MSQ_Settings);
            }
        }

        [Fact]
        public void ServiceMailsTheSummaryOfTheQueueAtTheSetTime()
        {
            var smtpPort = Install.FreePort();
            var mailbox = Path.Combine(Install.NewFolder("mail"), "box");
            var queueStore = Install.NewFolder("queue");
            Environment.SetEnvironmentVariable("MSMQ_STORE", queueStore);
            // The document is queued with the error code whose text the summary mail shows.
            var waiting = new Document(Scan("scan4.pdf")) { WorkflowName = "Invoices" };
            new MSMQsender().ResendDocumentToMSMQ(waiting, "OBSPluginOutputFtp", true, "FTP_E1");
            // The minute after the service's first pass, 30 s after it starts.
            var at = DateTime.Now.AddSeconds(35);
            var preferences = File.ReadAllText(OBSConst.PREFENRENCE_FILE);
            // The new attributes are inserted right after the element name, ahead of the existing
            // ones; the original file is written back in the finally block.
            File.WriteAllText(OBSConst.PREFENRENCE_FILE, preferences.Replace("<Preferences ",
                "<Preferences EMAIL_NOTIFICATION_TIME_HOUR=\"" + at.Hour + "\" EMAIL_NOTIFICATION_TIME_MIN=\"" + at.Minute + "\" SMTP_SERVER=\"127.0.0.1\" SMTP_PORT=\"" + smtpPort +
                "\" EMAIL_NOTIFICATION_FROM=\"scan@example.org\" EMAIL_NOTIFICATION_TO=\"admin@example.org\" MAX_NB_MAIL=\"10\" "));
            var smtp = Install.StartSmtpSink(smtpPort, mailbox);
            var service = Install.StartOutputService(queueStore);
            try
            {
                // The SMTP sink stores each received mail in the box's "new" folder, and the test
                // waits for the first file there.
                var inbox = Path.Combine(mailbox, "new");
                Assert.True(Install.WaitFor(() => Directory.Exists(inbox) && Directory.GetFiles(inbox).Length > 0, 100));
                var mail = File.ReadAllText(Directory.GetFiles(inbox).Single());
                Assert.Contains("To: admin@example.org", mail);
                // The summary lists each queued document as a table row with its workflow and file
                // name, followed by the error text for its code.
                Assert.Contains("<TD>Invoices</TD><TD>scan4.pdf</TD>", mail);
                Assert.Contains("The FTP server could not be reached", mail);
            }
            finally
            {
                Install.Stop(service);
                Install.Stop(smtp);
                File.WriteAllText(OBSConst.PREFENRENCE_FILE, preferences);
            }
        }
    }
}
