using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using DRADEVIO.Box.BoxConnector;
using DRADEVIO.Box.BoxManager;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.Panel;
using Xunit;

namespace DRADEVIO.Box.Tests
{
    public class BoxTests
    {
        private readonly BoxDevice m_Device = BoxDevice.Instance;

        [Fact]
        public void BoxServiceDownloadsTheBoxRenamesTheOlderCopyAndSignalsTheSortService()
        {
            m_Device.Box(12, "1234", "SCAN.PDF");
            string temp = Path.Combine(m_Device.Temp, "127.0.0.1", "12");
            Directory.CreateDirectory(temp);
            File.WriteAllText(Path.Combine(temp, "SCAN.PDF"), "older");
            // The sort service's BoxEventManager waits on this event; the box service reaches it through the log server.
            using (EventWaitHandle boxEvent = new EventWaitHandle(false, EventResetMode.ManualReset, @"Global\SMC_127.0.0.1_12"))
            {
                PanelControlDataAccess panel = new PanelControlDataAccess();
                panel.Initialize();
                panel.PanelSetting.MFPList = new List<MFPInfo> { BoxDevice.Mfp(new BOXInfo { BOXNo = 12, BOXPassword = "1234" }) };
                panel.PanelDataSave(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "PanelSetting.xml"));
                BoxManagerService service = new BoxManagerService();
                typeof(ServiceBase).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { new string[0] });

                Assert.True(boxEvent.WaitOne(20000));
            }
            Assert.Equal(new[] { "SCAN(1).PDF", "SCAN.PDF" }, Directory.GetFiles(temp).Select(Path.GetFileName).OrderBy(f => f).ToArray());
            Assert.Equal("older", File.ReadAllText(Path.Combine(temp, "SCAN(1).PDF")));
            Assert.Equal("%PDF SCAN.PDF in box 12", File.ReadAllText(Path.Combine(temp, "SCAN.PDF")));
        }

        [Fact]
        public void ExternalServerListAndMidAuthScreenComeBackFromTheDevice()
        {
            File.WriteAllLines(Path.Combine(m_Device.Boxes, "exauth.txt"), new[] { "AD-SERVER,1,1", "LDAP-1,5,0" });
            byte[] screen = Enumerable.Range(1, 40).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(Path.Combine(m_Device.Boxes, "midauth.dat"), screen);
            // As the settings program's frmExternalServer and UserControlBoxDetail call them.
            BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(BoxDevice.Mfp());
            object servers = null, midAuth = null;
            ManualResetEvent done = new ManualResetEvent(false);
            connector.FinGetExAuthInfo += o => { servers = o; done.Set(); };
            connector.FinGetMidAuthInfo += o => { midAuth = o; done.Set(); };

            connector.GetExAuthServerInfo();
            Assert.True(done.WaitOne(20000));
            List<ExAuthServerInfo> list = (List<ExAuthServerInfo>)servers;
            Assert.Equal(new[] { "AD-SERVER/ActiveDirectory/True", "LDAP-1/LDAP/False" }, list.Select(s => s.name + "/" + s.type + "/" + s.defaultFlag).ToArray());

            done.Reset();
            connector.GetMidAuthScreenInfo();
            Assert.True(done.WaitOne(20000));
            Assert.Equal(BitConverter.GetBytes(screen.Length).Concat(screen).ToArray(), (byte[])midAuth);
        }

        [Fact]
        public void RefusedBoxLoginGivesTheDeviceError()
        {
            m_Device.Box(13, "1234", "SCAN.PDF");
            BoxConnector.BoxConnector connector = new BoxConnector.BoxConnector(BoxDevice.Mfp(new BOXInfo { BOXNo = 13, BOXPassword = "9999" }));
            List<string> errors = new List<string>();
            connector.Error += (file, message) => errors.Add(message);

            Assert.True(connector.GetBoxFiles(0));
            Assert.Equal(new[] { "(127.0.0.1:13)BoxLogin ErrorCode: 21" }, errors.ToArray());
            Assert.Empty(Directory.GetFiles(Path.Combine(m_Device.Temp, "127.0.0.1", "13")));
        }
    }
}
