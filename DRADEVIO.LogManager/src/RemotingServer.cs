/*
 * Sets up a .NET Remoting TCP server once per process: it points the stored connection string at a
 * database file under the application's base directory, opens a loopback-only channel on a port
 * read from RegCommon, and publishes three types as single-call services.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using System.IO;
using DRADEVIO.LogManager.DataAccess;

namespace DRADEVIO.LogManager
{
    public class RemotingServer
    {
        private static TcpServerChannel m_channel = null;
        
        public static void Initialize()
        {
            // A repeat call returns here, so the channel and services are registered only once.
            if (m_channel != null)
            {
                return;
            }

            string db_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("DB", "smc.sdf"));
            string constr_db = "Data Source = " + db_path;
            // Example: a base directory of C:\App\ gives "Data Source = C:\App\DB\smc.sdf".
            Properties.Settings.Default["smcConnectionString"] = constr_db;

            CommonControl.Access.RegCommon reg = new CommonControl.Access.RegCommon();
            // TCPチャネルの作成(利用者は同じマシンから localhost で接続するため、ループバックでのみ受け付ける)
            IDictionary props = new Hashtable();
            props["name"] = "smcServer";
            props["port"] = reg.GetLogManagerPort();
            props["bindTo"] = "127.0.0.1";
            // Passing null as the sink provider leaves the channel on its default formatter chain.
            m_channel = new TcpServerChannel(props, null);

            //リモートオブジェクトをチャネルへ登録
            ChannelServices.RegisterChannel(m_channel, false);

            //リモートのエラーをクライアントに伝えるために必要
            RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;

            // リモートオブジェクトのリフレクションクラスを公開
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(BoxLogDataAccess), "BoxLogDataAccess", WellKnownObjectMode.SingleCall);
            // As with BoxLogDataAccess, SingleCall creates a new instance for every client call,
            // so these types keep no state between calls.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(FaxLogDataAccess), "FaxLogDataAccess", WellKnownObjectMode.SingleCall);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(BoxEventSignal), "BoxEventSignal", WellKnownObjectMode.SingleCall);
        }
    

    }
}
