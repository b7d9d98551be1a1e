/*
 * Starts the portal script with python3 on a free loopback port, with user scanner and password
 * s3cret. It then tests OBPortalManager's settings file, connection test and list upload against
 * that script. The fixture owns the script's standard output. The constructor keeps the first
 * line, and ReadLine returns later lines, which the list test compares with the requests it
 * expects. One process serves the whole class and is killed on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace DRADEZA.Tests
{
    /// <summary>
    /// Runs stubs/portal on a free loopback port for the tests of this class.
    /// </summary>
    public sealed class PortalFixture : IDisposable
    {
        public readonly string Port;
        private readonly Process _portal;
        public readonly List<string> Lines = new List<string>();

        public PortalFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 yields a free port. It is released at once so the script can bind it.
            Port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            var script = Path.Combine(RunFolder.RepoFolder, "stubs", "portal", "portal.py");
            // UseShellExecute is false because standard output can only be redirected that way.
            _portal = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port " + Port + " --user scanner --password s3cret")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the script prints its first line, so no test starts before it has
            // written output.
            Lines.Add(_portal.StandardOutput.ReadLine());
        }

        /// <summary>
        /// The stand-in's next line, or null when it prints nothing for 10 s.
        /// </summary>
        public string ReadLine()
        {
            // Waiting at most 10 000 ms keeps a test from hanging when the script prints nothing.
            var line = _portal.StandardOutput.ReadLineAsync();
            return line.Wait(10000) ? line.Result : null;
        }

        public void Dispose()
        {
            // WaitForExit after Kill means the process has ended by the time Dispose returns.
            _portal.Kill();
            _portal.WaitForExit();
        }
    }

    public class OBPortalManagerTests : IClassFixture<PortalFixture>
    {
        private readonly PortalFixture _portal;

        public OBPortalManagerTests(PortalFixture portal)
        {
            _portal = portal;
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
        }

        [Fact]
        public void SettingsAreSavedWithTheirPasswordEncryptedAndLoadedBack()
        {
            Assert.True(OBPortalManager.SaveOBPSetting("127.0.0.1", "scanner", "s3cret", false, _portal.Port, false));

            // The settings file must not contain the clear-text password. LoadOBPSettings must
            // still return it, so the stored form can be reversed.
            Assert.DoesNotContain("s3cret", File.ReadAllText(OBSConst.DMSV4_SETTING_FILE));
            var settings = OBPortalManager.LoadOBPSettings();
            Assert.Equal("s3cret", settings.DbPwd);
            Assert.Equal(int.Parse(_portal.Port), settings.Port);
            Assert.True(OBPortalManager.IsDmsRESTConfigured());
        }

        [Fact]
        public void ConnectionTestPassesWithTheRightPasswordOnly()
        {
            Assert.True(OBPortalManager.TestOpenBeeDMSConnexion("127.0.0.1", "scanner", "s3cret", _portal.Port, false));
            Assert.False(OBPortalManager.TestOpenBeeDMSConnexion("127.0.0.1", "scanner", "wrong", _portal.Port, false));
        }

        [Fact]
        public void ListIsSentInBatchesAndAWrongPasswordFails()
        {
            LISTDB.AddList("Suppliers");
            // MaxId is read right after each insert to get the id of the new row.
            int idList = LISTDB.MaxId("LIST");
            foreach (var name in new[] { "Acme", "Bolt", "Crane", "Delta", "Echo" })
            {
                LISTDB.AddItem(name);
                LISTDB.AddListItem(LISTDB.MaxId("ITEM"), idList);
            }
            var batchSize = OBSConst.NbreMaxItemSendToDMS;
            // The static batch size is lowered to 2 so five items need three requests. The finally
            // block restores it for other tests.
            OBSConst.NbreMaxItemSendToDMS = 2;
            try
            {
                OBPortalManager.SaveOBPSetting("127.0.0.1", "scanner", "s3cret", false, _portal.Port, false);
                Assert.True(OBPortalManager.AddListDMS(idList));
                // Trace with batch size 2 and five items: batches of 2, 2 and 1 give running
                // totals 2, 4 and 5, the last two numbers of each line.
                Assert.Equal("addList Suppliers 2 2", _portal.ReadLine());
                Assert.Equal("addList Suppliers 2 4", _portal.ReadLine());
                Assert.Equal("addList Suppliers 1 5", _portal.ReadLine());

                // The wrong password is saved into the settings, and AddListDMS uses those
                // settings, so it must fail.
                OBPortalManager.SaveOBPSetting("127.0.0.1", "scanner", "wrong", false, _portal.Port, false);
                Assert.False(OBPortalManager.AddListDMS(idList));
            }
            finally
            {
                OBSConst.NbreMaxItemSendToDMS = batchSize;
            }
        }
    }
}
