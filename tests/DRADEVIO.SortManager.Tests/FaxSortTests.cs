/*
 * Runs the FAX sort tests on the shared sort service after switching the product edition, kept
 * under a current-user registry key, to FAX transfer. FaxEdition is an xunit class fixture. It is
 * built once before FaxSortTests' tests: it saves every value under the key, sets the edition and
 * an install date if missing, and restarts the service. It is disposed after them, restoring the
 * saved values and restarting again. Each test puts a file into a box folder, sets that box's
 * named event, and polls for the sorted file and its FAX log row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.LogManager.DataAccess;
using DRADEVIO.SortManager.Controls;
using Microsoft.Win32;
using Xunit;

namespace DRADEVIO.SortManager.Tests
{
    /// <summary>
    /// The sort service restarted on the FAX edition, as the installer sets it (LicenseManagement's
    /// install form: SetApplicationProduct, then InstallDate when none is set); HKCU is put back and
    /// the service restarted on the former edition afterwards.
    /// </summary>
    public sealed class FaxEdition : IDisposable
    {
        /// <summary>
        /// The registry key holding the edition and install date. Only its values are saved and
        /// restored, not subkeys.
        /// </summary>
        private const string Key = @"Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人";
        private readonly Dictionary<string, object> m_saved = new Dictionary<string, object>();

        public FaxEdition()
        {
            Service = SortService.Instance;
            // CreateSubKey opens the key or creates it. If it was missing, m_saved stays empty and
            // Dispose leaves the key without values.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                foreach (string name in key.GetValueNames())
                {
                    m_saved[name] = key.GetValue(name);
                }
            }
            LisenceCommon common = new LisenceCommon();
            common.SetApplicationProduct(EnumApplicationProduct.FAXTransfer);
            // An existing install date is kept. One set here is removed again by Dispose, as it
            // was not among the saved values.
            if (!common.InstallDate.HasValue)
            {
                common.InstallDate = DateTime.Now;
            }
            Restart();
        }

        public SortService Service { get; private set; }

        public void Dispose()
        {
            // Every current value is deleted first, so values added during the tests are gone,
            // then the saved ones are written back.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
            {
                foreach (string name in key.GetValueNames())
                {
                    key.DeleteValue(name);
                }
                foreach (KeyValuePair<string, object> value in m_saved)
                {
                    key.SetValue(value.Key, value.Value);
                }
            }
            Restart();
        }

        /// <summary>
        /// Stops the service, waits for the old FAX box event to vanish, and initializes again, so
        /// the new service creates its events afresh.
        /// </summary>
        private static void Restart()
        {
            InternalDataControlSingleton.GetInstance().StopService();
            // The stopped box watch's named events (FAX box 2 among them) go once its handles are collected.
            SortService.WaitFor(() =>
            {
                // Collecting and running pending finalizers releases handles that the stopped
                // service dropped.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                EventWaitHandle old;
                bool open = EventWaitHandle.TryOpenExisting(@"Global\SMC_127.0.0.1_2", out old);
                if (open)
                {
                    // The probe's own handle is disposed, or it would keep the event alive and the
                    // wait would never end.
                    old.Dispose();
                }
                return !open;
            });
            InternalDataControlSingleton.GetInstance().Initialize();
        }
    }

    /// <summary>
    /// xunit creates one FaxEdition for the whole class and passes it to every instance.
    /// </summary>
    public class FaxSortTests : IClassFixture<FaxEdition>
    {
        private readonly SortService m_Service;

        public FaxSortTests(FaxEdition edition)
        {
            m_Service = edition.Service;
        }

        /// <summary>Puts a file into box <paramref name="box"/> and signals it as the box service does.</summary>
        private void Receive(int box, string fileName)
        {
            string folder = Path.Combine(m_Service.BoxTemp, "127.0.0.1", box.ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, fileName), "fax " + fileName);
            // OpenExisting throws when no such event exists, so a box the service does not watch
            // fails the test here.
            using (EventWaitHandle handle = EventWaitHandle.OpenExisting(@"Global\SMC_127.0.0.1_" + box))
            {
                handle.Set();
            }
        }

        private static FaxLogDataSet.FaxLogRow FaxLog(string folder, string file)
        {
            RemoteDataAccessFactory factory = RemoteDataAccessFactory.GetInstance();
            factory.Host = "localhost";
            factory.Port = new RegCommon().GetLogManagerPort();
            // An empty condition fetches all rows, and the match is made here. Null means not
            // logged yet, so callers poll with WaitFor.
            FaxLogDataSet log = (FaxLogDataSet)factory.CreateFaxLogDataAccess().Find("localhost", new FaxLogCondition()).DataSet;
            return log.FaxLog.Rows.Cast<FaxLogDataSet.FaxLogRow>().FirstOrDefault(r => r.SortFilePath.Contains(folder) && r.SortFilePath.EndsWith(file));
        }

        // Both FAX kinds rename by REN_FAX (sender company and FAX ID): the TSI box through the sender its box
        // names, the transfer box through the sender FAX ID in the file name, else the default sender (FAX_DEFAULT).
        [Fact]
        public void FaxReceivedInATsiBoxIsSortedByItsSenderRuleAndLogged()
        {
            Receive(2, "tsidoc.pdf");
            string sorted = Path.Combine(m_Service.TsiDest, "ACME_0455556666.pdf");
            // On failure the message lists the destination's files.
            Assert.True(SortService.WaitFor(() => File.Exists(sorted)), string.Join(",", SortService.Files(m_Service.TsiDest)));
            Assert.Equal("fax tsidoc.pdf", File.ReadAllText(sorted));
            FaxLogDataSet.FaxLogRow row = null;
            // The lambda assigns row, so after WaitFor succeeds it holds the matched log row.
            Assert.True(SortService.WaitFor(() => (row = FaxLog("tsidest", "ACME_0455556666.pdf")) != null));
            Assert.Equal("0455556666", row.SenderFaxId);
            Assert.Equal("ACME", row.SenderCompany);
            Assert.Equal("127.0.0.1", row.ReceiverMfpIP);
        }

        [Fact]
        public void FaxesInTheTransferBoxAreSortedByTheirSenderOrTheDefaultAndLogged()
        {
            // Sent FAX file name: date_sender FAX ID_receiver FAX ID_page.
            Receive(3, "20261214_0455556666_0299990000_0001.pdf");
            Receive(3, "20261214_0499999999_0288880000_0001.pdf");
            // One sender FAX ID is known and renames by company. The other is unknown and falls
            // back to the default sender's name.
            string known = Path.Combine(m_Service.FaxTransDest, "ACME_0455556666.pdf");
            string unknown = Path.Combine(m_Service.FaxTransDest, "UNKNOWN_FAX番号未指定.pdf");
            Assert.True(SortService.WaitFor(() => File.Exists(known) && File.Exists(unknown)), string.Join(",", SortService.Files(m_Service.FaxTransDest)));
            FaxLogDataSet.FaxLogRow row = null;
            Assert.True(SortService.WaitFor(() => (row = FaxLog("faxtransdest", "ACME_0455556666.pdf")) != null));
            Assert.Equal("0455556666", row.SenderFaxId);
            Assert.Equal("0299990000", row.ReceiverFaxId);
            Assert.True(SortService.WaitFor(() => (row = FaxLog("faxtransdest", "UNKNOWN_FAX番号未指定.pdf")) != null));
            Assert.Equal("UNKNOWN", row.SenderCompany);
            Assert.Equal("0288880000", row.ReceiverFaxId);
            // The backup name starts with FAX and ends with the original name's sender, receiver
            // and page parts.
            Assert.True(SortService.WaitFor(() => SortService.Files(m_Service.Backup).Any(f => f.StartsWith("FAX") && f.EndsWith("_0455556666_0299990000_0001.pdf"))), string.Join(",", SortService.Files(m_Service.Backup)));
        }
    }
}
