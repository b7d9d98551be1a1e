using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DRADEVIO.CommonControl.Access;
using DRADEVIO.LogManager;
using DRADEVIO.SortDataControls.DataAccess;
using DRADEVIO.SortDataModels.MFPSpec;
using DRADEVIO.SortDataModels.Panel;
using MfpStub;
using Microsoft.Win32;

namespace DRADEVIO.Box.Tests
{
    /// <summary>
    /// The device stand-in's boxes (stubs/mfp MfpBox) and the log server the sort service runs (018's
    /// RemotingServer), on 127.0.0.1, with the box settings in the registry as the settings program writes
    /// them; once per test domain.
    /// </summary>
    public sealed class BoxDevice
    {
        private static readonly Lazy<BoxDevice> s_Instance = new Lazy<BoxDevice>(() => new BoxDevice());

        public static BoxDevice Instance { get { return s_Instance.Value; } }

        public string Root { get; private set; }
        public string Boxes { get { return Path.Combine(Root, "boxes"); } }
        public string Temp { get { return Path.Combine(Root, "temp"); } }

        private BoxDevice()
        {
            // The code joins BaseDirectory and names directly; the test domain's folder has no separator at
            // its end, as the services put it back at their start.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "dradevio-registry"));
            }
            Root = Path.Combine(Path.GetTempPath(), "box-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Boxes);
            Directory.CreateDirectory(Temp);
            File.Delete(Path.Combine(setup.ApplicationBase, "DB", "smc.sdf"));

            new RegCommon().SetTempFileRootPath(Temp);
            // The box ports as a fresh install leaves them (unset): the box calls go to the device's own port.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\Box"))
            {
                key.DeleteValue("TCPPort", false);
                key.DeleteValue("SSLPort", false);
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DRADEVIO\SortExpert\LogManager"))
            {
                key.SetValue("Port", FreePort());
            }
            RemotingServer.Initialize();
            new MfpBox(Boxes, "127.0.0.1", 59158, "MFP-BOX").Start();
            // The FTP box login (ScanDirect always calls port 21) and a model of MFPSpec.xml that selects it.
            new MfpFtpBox(Boxes, "127.0.0.1", 21).Start();
            MFPSpecDataAccess spec = new MFPSpecDataAccess();
            spec.Initialize();
            if (spec.GetMFPSpecInfo(FtpModel) == null)
            {
                spec.GetMFPSpecInfoList().Add(new MFPSpecInfo { Key = FtpModel, SelectName = "MFP FTP box", DetailCode = "DTL_AC32" });
                spec.MFPSpecDataSave();
            }
            if (spec.GetMFPSpecInfo(PodModel) == null)
            {
                spec.GetMFPSpecInfoList().Add(new MFPSpecInfo { Key = PodModel, SelectName = "MFP POD", MachineType = "POD", DetailCode = "MD_POD" });
                spec.MFPSpecDataSave();
            }
        }

        /// <summary>The MFPSpec.xml model whose boxes are fetched over the FTP box login.</summary>
        public const int FtpModel = 2;

        /// <summary>The MFPSpec.xml model of the POD class (machine type "POD"), whose box login names the Public user.</summary>
        public const int PodModel = 3;

        /// <summary>The device as the settings program saves it (spec 1 of MFPSpec.xml, a TCP box model).</summary>
        public static MFPInfo Mfp(params BOXInfo[] boxes)
        {
            MFPInfo mfp = new MFPInfo { MFPName = "MFP-BOX", IPAddress = "127.0.0.1", DeviceID = "MFP-BOX", MFPSpecKey = 1 };
            mfp.BOXList.AddRange(boxes);
            return mfp;
        }

        /// <summary>A box of the stand-in holding the given documents.</summary>
        public string Box(int boxNo, string password, params string[] documents)
        {
            string box = Path.Combine(Boxes, boxNo.ToString());
            Directory.CreateDirectory(box);
            if (password != null)
            {
                File.WriteAllText(box + ".password", password);
            }
            foreach (string document in documents)
            {
                File.WriteAllText(Path.Combine(box, document), "%PDF " + document + " in box " + boxNo);
            }
            return box;
        }

        /// <summary>Waits up to 20 s for the condition.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
