/*
 * Tests the license check, the log writer and the SMB client against the real registry, the file
 * system and a local Samba share. Both license tests overwrite the install date and code, so each
 * instance saves them in its constructor and writes them back in Dispose. The SMB test is in the
 * Samba collection, so xUnit does not run it in parallel with other tests of that collection.
 */
using System;
using System.IO;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.CommonControl.Control;
using Microsoft.Win32;
using Xunit;

namespace DRADEVIO.CommonControl.Tests
{
    /// <summary>
    /// The install data live in HKCU (~/.mono/registry); each test puts back what was there.
    /// </summary>
    public class LisenceControlTests : IDisposable
    {
        private const string Key = @"Software\SYVOZA JALNEVO\SYVOZA JALNEVO 仕分け名人";
        private readonly LisenceCommon m_common = new LisenceCommon();
        /// <summary>
        /// The nullable types keep a missing value as null, so Dispose writes back exactly what was
        /// read.
        /// </summary>
        private readonly DateTime? m_installDate;
        private readonly string m_installCode;

        public LisenceControlTests()
        {
            m_installDate = m_common.InstallDate;
            m_installCode = m_common.InstallCode;
        }

        public void Dispose()
        {
            m_common.InstallDate = m_installDate;
            m_common.InstallCode = m_installCode;
        }

        [Fact]
        public void TrialRunsFourteenDaysFromTheInstallDateThenThrows()
        {
            m_common.InstallCode = null;
            m_common.InstallDate = DateTime.Now;
            LisenceControl lisence = new LisenceControl();
            Assert.False(lisence.IsRegisterd());
            // On the install day 14 days remain and 13 days later 1 remains. At 14 days validation
            // throws, so the trial ends on the 14th day.
            Assert.Equal(14, lisence.CalcRemainTrialDays());
            lisence.ValidateLisence();

            m_common.InstallDate = DateTime.Now.AddDays(-13);
            Assert.Equal(1, lisence.CalcRemainTrialDays());
            lisence.ValidateLisence();

            m_common.InstallDate = DateTime.Now.AddDays(-14);
            Assert.Throws<OutOfDateTrialException>(() => lisence.ValidateLisence());
        }

        [Fact]
        public void OnlyTheRegisteredInstallCodePassesAndNoInstallDataIsInvalid()
        {
            m_common.InstallDate = null;
            m_common.InstallCode = null;
            LisenceControl lisence = new LisenceControl();
            Assert.Throws<InvalidLisenceException>(() => lisence.ValidateLisence());
            // Without any install data, validation fails and the remaining trial days are 0.
            Assert.Equal(0, lisence.CalcRemainTrialDays());

            m_common.InstallDate = DateTime.Now.AddYears(-1);
            m_common.InstallCode = "OTHER";
            Assert.False(lisence.IsRegisterd());
            // An unknown code with a year-old date fails as invalid, not as an expired trial.
            Assert.Throws<InvalidLisenceException>(() => lisence.ValidateLisence());

            // What LicenseManagement stores once the keys are registered.
            m_common.InstallCode = m_common.GetApplicationId();
            Assert.True(lisence.IsRegisterd());
            lisence.ValidateLisence();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Key))
            {
                // The registered code is stored as the plain text SMC under InstallCode.
                Assert.Equal("SMC", key.GetValue("InstallCode"));
            }
        }
    }

    public class LogControlTests
    {
        [Fact]
        public void OutputCreatesTheFolderAndAppendsTimestampedLines()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string path = Path.Combine(folder, "log", "Convert.log");
            // The log folder does not exist yet; Output must create it before appending.
            LogControl.Output(path, "first");
            LogControl.Output(path, "二行目");
            string[] lines = File.ReadAllLines(path);
            // The folder is deleted before the asserts, so it is removed even if they fail.
            Directory.Delete(folder, true);
            Assert.Equal(2, lines.Length);
            // Each line is a date, a time to milliseconds and the text. The second call appends,
            // and non-ASCII text survives.
            Assert.Matches(@"^\d{4}/\d{2}/\d{2} \d{2}:\d{2}:\d{2}\.\d{3} first$", lines[0]);
            Assert.EndsWith(" 二行目", lines[1]);
        }
    }

    [Collection("Samba")]
    public class SMBClientTests
    {
        [Fact]
        public void DisConnectDiskDropsTheConnectionConnectDiskMadeOfTheSamePath()
        {
            using (SambaShare samba = new SambaShare())
            {
                SMBClient client = new SMBClient();
                // ConnectDisk returns 0 on success. Disconnecting the same path succeeds once, and
                // a second disconnect reports ERROR_NOT_CONNECTED.
                Assert.Equal(0, client.ConnectDisk(@"127.0.0.1\share\", samba.User, "secret"));
                Assert.Equal(0, client.DisConnectDisk(@"127.0.0.1\share\", true));
                Assert.Equal(SMBClient.ERROR_NOT_CONNECTED, client.DisConnectDisk(@"127.0.0.1\share\", true));
            }
        }
    }
}
