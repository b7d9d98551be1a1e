using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using DRADEVIO.Box.BoxConnector;
using DRADEVIO.Box.BoxManager;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.LogManager.DataAccess;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Panel;
using DRADEVIO.SortDataModels.Sort;
using DRADEVIO.SortManager.Controls;
using DRADEVIO.SortManager.DataModels;
using Microsoft.Win32;
using Xunit;

namespace DRADEVIO.Box.Tests
{
    public class BoxTests
    {
        /// <summary>
        /// Instance builds the shared device once per test domain, so every test shares its boxes,
        /// ports and log server; each test uses its own box number (12 to 23) so that no two tests
        /// share a box folder.
        /// </summary>
        private readonly BoxDevice m_Device = BoxDevice.Instance;

        [Fact]
        public void BoxServiceDownloadsTheBoxRenamesTheOlderCopyAndSignalsTheSortService()
        {
            // Box 12 holds SCAN.PDF behind password 1234, the same pair that the saved BOXInfo
            // gives.
            m_Device.Box(12, "1234", "SCAN.PDF");
            string temp = Path.Combine(m_Device.Temp, "127.0.0.1", "12");
            Directory.CreateDirectory(temp);
            // A copy already in the box's temp folder (Temp\<address>\<box number>) makes the
            // download take its renaming path, checked by the asserts at the end.
            File.WriteAllText(Path.Combine(temp, "SCAN.PDF"), "older");
            // The sort service's BoxEventManager waits on this event; the box service reaches it through the log server.
            using (EventWaitHandle boxEvent = new EventWaitHandle(false, EventResetMode.ManualReset, @"Global\SMC_127.0.0.1_12"))
            {
                PanelControlDataAccess panel = new PanelControlDataAccess();
                panel.Initialize();
                panel.PanelSetting.MFPList = new List<MFPInfo> { BoxDevice.Mfp(new BOXInfo { BOXNo = 12, BOXPassword = "1234" }) };
                // Saved before OnStart is invoked, so the service starts with the device and box
                // 12 in its settings.
                panel.PanelDataSave(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "PanelSetting.xml"));
                BoxManagerService service = new BoxManagerService();
                // OnStart and OnStop are protected members of ServiceBase, so reflection calls
                // them and the service runs inside the test process without being installed;
                // OnStart gets an empty argument array.
                typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { new string[0] });

                // Fails the test if the named event is not set within 20 s.
                Assert.True(boxEvent.WaitOne(20000));
                // Stopped inside the using block, so the event handle is still open while the
                // service shuts down.
                typeof(ServiceBase).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null);
            }
            // Exactly two files must remain: the older copy under a new name and the fresh
            // download under the box name.
            Assert.Equal(new[] { "SCAN(1).PDF", "SCAN.PDF" }, Directory.GetFiles(temp).Select(Path.GetFileName).OrderBy(f => f).ToArray());
            // The older copy got the "(1)" suffix rather than being overwritten.
            Assert.Equal("older", File.ReadAllText(Path.Combine(temp, "SCAN(1).PDF")));
            // The content matches what BoxDevice.Box writes ("%PDF <name> in box <number>"), so
            // this file came from the box.
            Assert.Equal("%PDF SCAN.PDF in box 12", File.ReadAllText(Path.Combine(temp, "SCAN.PDF")));
        }

        [Fact]
        public void ExternalServerListAndMidAuthScreenComeBackFromTheDevice()
        {
            // Each line gives a name, a type number and a default flag; the assert below shows
            // type 1 coming back as ActiveDirectory, 5 as LDAP, and flags 1 and 0 as True and
            // False.
            File.WriteAllLines(Path.Combine(m_Device.Boxes, "exauth.txt"), new[] { "AD-SERVER,1,1", "LDAP-1,5,0" });
            byte[] screen = Enumerable.Range(1, 40).Select(i => (byte)i).ToArray();
            // 40 bytes with the values 1 to 40.
            File.WriteAllBytes(Path.Combine(m_Device.Boxes, "midauth.dat"), screen);
            // As the settings program's frmExternalServer and UserControlBoxDetail call them: a new connector each.
            object servers = null, midAuth = null;
            // One event serves both calls; it is Reset before the second call so that the earlier
            // Set does not let the second wait pass at once.
            ManualResetEvent done = new ManualResetEvent(false);
            BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(BoxDevice.Mfp());
            // The handler stores the result before Set, so the value is in place once WaitOne
            // returns.
            connector.FinGetExAuthInfo += o => { servers = o; done.Set(); };
            connector.GetExAuthServerInfo();
            Assert.True(done.WaitOne(20000));
            List<ExAuthServerInfo> list = (List<ExAuthServerInfo>)servers;
            Assert.Equal(new[] { "AD-SERVER/ActiveDirectory/True", "LDAP-1/LDAP/False" }, list.Select(s => s.name + "/" + s.type + "/" + s.defaultFlag).ToArray());

            done.Reset();
            connector = new BoxConnector.BoxConnector(BoxDevice.Mfp());
            connector.FinGetMidAuthInfo += o => { midAuth = o; done.Set(); };
            connector.GetMidAuthScreenInfo();
            Assert.True(done.WaitOne(20000));
            // The result is the 4-byte length from BitConverter (40) followed by the 40 screen
            // bytes, 44 bytes in all.
            Assert.Equal(BitConverter.GetBytes(screen.Length).Concat(screen).ToArray(), (byte[])midAuth);
        }

        /// <summary>
        /// A box polled twice as the box service polls it (a new connector each time), the sort service sorting
        /// what it brings: each document is downloaded and sorted once, as the second poll finds its upper-cased
        /// name in the box log. Model 1 fetches over the TCP box protocol, the FTP model over the FTP box login.
        /// </summary>
        [Theory]
        [InlineData(1, 21)]
        [InlineData(BoxDevice.FtpModel, 22)]
        public void EachDocumentOfTheBoxIsDownloadedAndSortedOnceOverTwoPolls(int model, int boxNo)
        {
            // One lower-case and one upper-case name, so the check on upper-cased names covers
            // both.
            m_Device.Box(boxNo, "1234", "alpha.pdf", "BETA.pdf");
            // A destination per box number keeps the two theory cases apart.
            string dest = Path.Combine(m_Device.Root, "dest" + boxNo);
            Directory.CreateDirectory(dest);
            MFPInfo mfp = BoxDevice.Mfp(new BOXInfo { BOXNo = boxNo, BOXPassword = "1234" });
            // MFPSpecKey picks the fetch path: 1 for the TCP box protocol, FtpModel for the FTP
            // box login.
            mfp.MFPSpecKey = model;
            // Renaming is off, so the sorted files should keep their box names.
            mfp.BOXSetting.IsRenameEnable = false;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            PanelControlDataAccess panel = new PanelControlDataAccess();
            panel.PanelSetting.MFPList = new List<MFPInfo> { mfp };
            panel.PanelDataSave(Path.Combine(data, "PanelSetting.xml"));
            SortDataAccess sort = new SortDataAccess();
            sort.SortSetting.SortList = new List<SortInfo> { new SortInfo { ID = "SRT_BOX", SortName = "box", ProtocolType = (int)EnumProtocolType.Local, LocalPath = dest } };
            sort.SortDataSave(Path.Combine(data, "SortSetting.xml"));
            // This row links the device and box to the SRT_BOX sort, which copies into dest.
            sort.BoxSortSetting.BoxSortList = new List<BoxSortInfo> { new BoxSortInfo { DeviceID = mfp.DeviceID, BoxNo = boxNo, SortInfoID = "SRT_BOX", NoticeInfoID = "NOTICE_NON", ReNameIDFile = "" } };
            sort.BoxSortSettingDataSave(Path.Combine(data, "BOXSortSetting.xml"));
            using (FileStream stream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SortManagerOpenApiSetting.xml"), FileMode.Create))
            {
                // A free port for the sort side's listener, so that it cannot collide with ports
                // already in use; ListtenPort is the setting's own spelling.
                new XmlSerializer(typeof(OpenAPISetting)).Serialize(stream, new OpenAPISetting { ListtenPort = BoxDevice.FreePort() });
            }
            // Starts the sort side before the polls; the finally block stops it even when an
            // assert fails.
            InternalDataControlSingleton.GetInstance().Initialize();
            try
            {
                List<int> downloads = new List<int>();
                for (int poll = 0; poll < 2; poll++)
                {
                    BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(mfp);
                    int files = 0;
                    // Counts one GetFile event per downloaded document.
                    connector.GetFile += (ref long code, ref string path, ref short delete) => files++;
                    Assert.True(connector.GetBoxFiles(0));
                    downloads.Add(files);
                    // Waits until the log server holds two rows for the box; the message shows the
                    // count actually found.
                    Assert.True(BoxDevice.WaitFor(() => BoxLog(boxNo) == 2), "box log rows: " + BoxLog(boxNo));
                }
                // The first poll downloads both documents, and the second finds both names in the
                // box log and downloads none.
                Assert.Equal(new[] { 2, 0 }, downloads.ToArray());
                Assert.Equal(new[] { "ALPHA.PDF", "BETA.PDF" }, Directory.GetFiles(dest).Select(f => Path.GetFileName(f).ToUpper()).OrderBy(f => f).ToArray());
            }
            finally
            {
                InternalDataControlSingleton.GetInstance().StopService();
            }
        }

        /// <summary>
        /// A device that takes the first request and closes the connection without answering (the SSL port
        /// refused): the poll ends instead of reading the closed connection for ever.
        /// </summary>
        [Fact]
        public void ADeviceClosingTheConnectionEndsThePoll()
        {
            // Port 0 lets the system choose a free loopback port.
            TcpListener device = new TcpListener(IPAddress.Loopback, 0);
            device.Start();
            new Thread(() =>
            {
                try
                {
                    using (TcpClient client = device.AcceptTcpClient())
                    {
                        // The version request: a WDAT packet and the RREQ of 16 bytes.
                        BinaryReader reader = new BinaryReader(client.GetStream());
                        byte[] header = reader.ReadBytes(12);
                        // The Int32 at offset 4 of the 12-byte header is the whole packet length,
                        // header included, so a length of 40 reads 28 more bytes plus the 16-byte
                        // RREQ; the client is then disposed, which closes the connection without a
                        // reply.
                        reader.ReadBytes(BitConverter.ToInt32(header, 4) - 12 + 16);
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\Box"))
            {
                // TCP goes to this listener, and SSL goes to a free port where nothing listens, so
                // any connection there is refused.
                key.SetValue("TCPPort", ((IPEndPoint)device.LocalEndpoint).Port);
                key.SetValue("SSLPort", BoxDevice.FreePort());
            }
            try
            {
                BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(BoxDevice.Mfp(new BOXInfo { BOXNo = 14, BOXPassword = "1234" }));
                // Polling on a background thread lets Join time out instead of hanging the test
                // run if the poll never ends.
                Thread poll = new Thread(() => connector.GetBoxFiles(0)) { IsBackground = true };
                poll.Start();
                Assert.True(poll.Join(20000));
            }
            finally
            {
                device.Stop();
                // Removes both ports again so that later tests reach BoxDevice's own port.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\Box"))
                {
                    key.DeleteValue("TCPPort", false);
                    key.DeleteValue("SSLPort", false);
                }
            }
        }

        /// <summary>
        /// The FTP box login of a device that lists its documents in the Windows (DOS) layout: a poll while the
        /// device refuses the listing ends empty, the next one downloads the document of the listing.
        /// </summary>
        [Fact]
        public void TheFtpBoxOfADeviceListingInTheWindowsLayoutIsDownloaded()
        {
            byte[] document = Encoding.ASCII.GetBytes("%PDF windows listing");
            TcpListener device = new TcpListener(IPAddress.Parse("127.0.0.2"), 21);
            device.Start();
            new Thread(() =>
            {
                try
                {
                    // Only the first session is busy; after each connection closes, the loop
                    // clears busy for the next one.
                    for (bool busy = true; ; busy = false)
                    {
                        using (TcpClient client = device.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                            Action<string> reply = text => { byte[] b = Encoding.ASCII.GetBytes(text + "\r\n"); stream.Write(b, 0, b.Length); };
                            IPEndPoint data = null;
                            reply("220 MFP box ready.");
                            // Serves commands until the client closes the control connection.
                            for (string line; (line = reader.ReadLine()) != null; )
                            {
                                string verb = line.Split(' ')[0];
                                if (verb == "PORT")
                                {
                                    int[] p = line.Substring(5).Split(',').Select(int.Parse).ToArray();
                                    data = new IPEndPoint(IPAddress.Parse(string.Join(".", p.Take(4))), p[4] * 256 + p[5]);
                                }
                                if (verb == "LIST" && busy)
                                {
                                    // The first session refuses LIST, so that poll ends without a
                                    // document.
                                    reply("450 Box in use.");
                                }
                                else if (verb == "LIST" || verb == "RETR")
                                {
                                    reply("150 Here comes the data.");
                                    using (TcpClient connection = new TcpClient())
                                    {
                                        connection.Connect(data);
                                        // A Windows-layout listing line gives the date, the time,
                                        // the size in bytes and the name.
                                        byte[] bytes = verb == "RETR" ? document : Encoding.ASCII.GetBytes("01-31-24  09:00AM               " + document.Length + " SCAN.PDF\r\n");
                                        connection.GetStream().Write(bytes, 0, bytes.Length);
                                        connection.Client.Shutdown(SocketShutdown.Send);
                                        // Shutting down the send side marks the end of the data;
                                        // the one-byte read then blocks until the client closes
                                        // its side, so 226 is sent only after the client has
                                        // finished reading.
                                        connection.GetStream().Read(new byte[1], 0, 1);
                                    }
                                    reply("226 Transfer complete.");
                                }
                                else
                                {
                                    // USER, PASS and QUIT get their usual replies, and every other
                                    // command gets 200.
                                    reply(verb == "USER" ? "331 Password required." : verb == "PASS" ? "230 Logged in." : verb == "QUIT" ? "221 Goodbye." : "200 OK.");
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            try
            {
                MFPInfo mfp = BoxDevice.Mfp(new BOXInfo { BOXNo = 23, BOXPassword = "1234" });
                mfp.IPAddress = "127.0.0.2";
                mfp.MFPSpecKey = BoxDevice.FtpModel;
                // The counter spans both polls, so it must be 0 after the first (refused listing)
                // and 1 after the second.
                int files = 0;
                for (int poll = 0; poll < 2; poll++)
                {
                    BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(mfp);
                    connector.GetFile += (ref long code, ref string path, ref short delete) => files++;
                    Thread thread = new Thread(() => connector.GetBoxFiles(0)) { IsBackground = true };
                    thread.Start();
                    Assert.True(thread.Join(20000));
                    Assert.Equal(poll, files);
                }
                Assert.Equal(document, File.ReadAllBytes(Path.Combine(m_Device.Temp, "127.0.0.2", "23", "SCAN.PDF")));
            }
            finally
            {
                device.Stop();
            }
        }

        /// <summary>
        /// Asks the log server for the box log rows of one box (from and to set to the same number)
        /// and returns their total.
        /// </summary>
        private static int BoxLog(int boxNo)
        {
            RemoteDataAccessFactory factory = RemoteDataAccessFactory.GetInstance();
            factory.Host = "localhost";
            // The port BoxDevice stored in the registry for the log server.
            factory.Port = new RegCommon().GetLogManagerPort();
            return factory.CreateBoxLogDataAccess().Find("localhost", new BoxLogCondition { BoxNoFrom = boxNo, BoxNoTo = boxNo }).Total;
        }

        [Fact]
        public void RefusedBoxLoginGivesTheDeviceError()
        {
            m_Device.Box(13, "1234", "SCAN.PDF");
            // The password 9999 does not match the box's 1234, so the device refuses the login.
            BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(BoxDevice.Mfp(new BOXInfo { BOXNo = 13, BOXPassword = "9999" }));
            List<string> errors = new List<string>();
            connector.Error += (file, message) => errors.Add(message);

            // The poll still returns true; the refusal reaches the caller only through the Error
            // event.
            Assert.True(connector.GetBoxFiles(0));
            Assert.Equal(new[] { "(127.0.0.1:13)BoxLogin ErrorCode: 21" }, errors.ToArray());
            // Directory.GetFiles throws on a missing folder, so this also requires that the poll
            // created the box's temp folder.
            Assert.Empty(Directory.GetFiles(Path.Combine(m_Device.Temp, "127.0.0.1", "13")));
        }

        /// <summary>
        /// A department login on a device of TCP interface 3.0 without SSL sends the account password
        /// encrypted with the key that the device's challenge gives.
        /// </summary>
        [Fact]
        public void ADepartmentLoginSendsTheEncryptedAccountPassword()
        {
            MFPInfo mfp = BoxDevice.Mfp(new BOXInfo { BOXNo = 15, BOXPassword = "1234" });
            // The department account password; the box password stays 1234.
            mfp.BOXList[0].SectionAuth.Password = "5678";
            byte[] login = LoginRequest(mfp, "3");

            // The first 7 bytes are a fixed command prefix, and the rest is the encrypted
            // password.
            Assert.Equal("\x1b*w17A\0", Encoding.ASCII.GetString(login.Take(7).ToArray()));
            // The key is the first 16 bytes of the 20-byte SHA-1 hash of the challenge that the
            // device sent.
            byte[] key = System.Security.Cryptography.SHA1.Create().ComputeHash(Challenge).Take(16).ToArray();
            // "5678" padded with zeros to one 16-byte AES block.
            Assert.Equal(Encoding.ASCII.GetBytes("5678").Concat(new byte[12]).ToArray(), Decrypt(System.Security.Cryptography.Aes.Create(), key, login.Skip(7)));
        }

        /// <summary>
        /// A POD box on a device before CHAP (TCP interface 1.0) without SSL logs in with the box password
        /// encrypted with the model's machine type, as the other box login does.
        /// </summary>
        [Fact]
        public void APodBoxLoginWithoutChapSendsTheEncryptedBoxPassword()
        {
            MFPInfo mfp = BoxDevice.Mfp(new BOXInfo { BOXNo = 16, BOXPassword = "1234" });
            // The POD model, whose login names the Public user.
            mfp.MFPSpecKey = BoxDevice.PodModel;
            byte[] login = LoginRequest(mfp, "1");

            // The 17-byte prefix names the Public user, and the 8 bytes after it are the encrypted
            // box password.
            Assert.Equal("\x1b*h16:1p15BPublic", Encoding.ASCII.GetString(login.Take(17).ToArray()));
            // The DES key is the machine type "POD" padded with zeros to 8 bytes, and the block is
            // "1234" padded with zeros to 8 bytes.
            Assert.Equal(Encoding.ASCII.GetBytes("1234").Concat(new byte[4]).ToArray(), Decrypt(System.Security.Cryptography.DES.Create(), Encoding.ASCII.GetBytes("POD\0\0\0\0\0"), login.Skip(17).Take(8)));
        }

        /// <summary>
        /// The 16 bytes 1 to 16, sent by the device in LoginRequest and used again here to derive
        /// the AES key.
        /// </summary>
        private static readonly byte[] Challenge = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();

        private static byte[] Decrypt(System.Security.Cryptography.SymmetricAlgorithm cipher, byte[] key, IEnumerable<byte> data)
        {
            byte[] bytes = data.ToArray();
            // No padding, so the data must be whole blocks and comes back with any zero fill
            // intact.
            cipher.Padding = System.Security.Cryptography.PaddingMode.None;
            cipher.Key = key;
            // A zero IV of one block (16 bytes for AES, 8 for DES); with a zero IV the first block
            // decrypts as it would without chaining.
            cipher.IV = new byte[cipher.BlockSize / 8];
            return cipher.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Polls the MFP's first box on a device of the test's own (no SSL, the given TCP interface major
        /// version, no user login, department account login), which closes the connection at the first login
        /// request, returned here, or at a reply asked for before any request.
        /// </summary>
        private static byte[] LoginRequest(MFPInfo mfp, string version)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            byte[] login = null;
            Thread device = new Thread(() =>
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        BinaryReader reader = new BinaryReader(client.GetStream());
                        byte[] answer = null;
                        // Reads packets until one is taken as the login request.
                        while (login == null)
                        {
                            byte[] header = reader.ReadBytes(12);
                            // The Int32 at offset 4 is the total packet length, so the payload is
                            // that length minus the 12-byte header.
                            byte[] payload = reader.ReadBytes(BitConverter.ToInt32(header, 4) - 12);
                            string request = Encoding.ASCII.GetString(payload);
                            // A header word of 2 at offset 8 asks for a reply; with no pending
                            // answer the thread returns and closes the connection, leaving login
                            // null so the caller's NotNull assert fails.
                            if (BitConverter.ToInt32(header, 8) == 2)
                            {
                                if (answer == null)
                                {
                                    return;
                                }
                                byte[] packet = BitConverter.GetBytes(3).Concat(BitConverter.GetBytes(12 + answer.Length)).Concat(BitConverter.GetBytes(0x80000001)).Concat(answer).ToArray();
                                client.GetStream().Write(packet, 0, packet.Length);
                                // Clearing the answer means each query is answered only once.
                                answer = null;
                            }
                            else if (request.StartsWith("\x1b*s"))
                            {
                                // The version, the challenge, the device name and the login types (user none, account by department).
                                string id = request.Substring(3, request.Length - 4);
                                // 21004 gets the version under test, 261 gets 16 (the challenge
                                // length), 259 gets 1, 20003 gets 2, and any other id gets 0.
                                string value = id == "21004" ? version : id == "261" ? "16" : id == "259" ? "1" : id == "20003" ? "2" : "0";
                                // 261 carries the challenge, and 259 carries 42 spaces followed by
                                // "MFP" padded with zeros to 81 characters, 123 bytes in all.
                                byte[] data = id == "261" ? Challenge : id == "259" ? Encoding.ASCII.GetBytes(new string(' ', 42) + "MFP".PadRight(81, '\0')) : new byte[0];
                                answer = Encoding.ASCII.GetBytes("\x1b*s" + id + ":" + value + "W").Concat(data).ToArray();
                            }
                            else
                            {
                                // Any payload that is neither a reply request nor a status query
                                // counts as the login request.
                                login = payload;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true };
            device.Start();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\Box"))
            {
                key.SetValue("TCPPort", ((IPEndPoint)listener.LocalEndpoint).Port);
                key.SetValue("SSLPort", BoxDevice.FreePort());
            }
            try
            {
                BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(mfp);
                Thread poll = new Thread(() => connector.GetBoxFiles(0)) { IsBackground = true };
                poll.Start();
                // The poll must end within 20 s, and the device thread must end within 1 s after
                // it.
                Assert.True(poll.Join(20000) && device.Join(1000));
                Assert.NotNull(login);
                return login;
            }
            finally
            {
                listener.Stop();
                // Removes both ports even when an assert fails, so later tests reach BoxDevice's
                // own port.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\Box"))
                {
                    key.DeleteValue("TCPPort", false);
                    key.DeleteValue("SSLPort", false);
                }
            }
        }
    }
}
