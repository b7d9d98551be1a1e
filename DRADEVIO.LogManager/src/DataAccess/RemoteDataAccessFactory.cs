using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace DRADEVIO.LogManager.DataAccess
{
    /// <summary>
    /// ログサーバ(RemotingServer)のデータアクセスをTCPで取得するファクトリー
    /// </summary>
    public class RemoteDataAccessFactory : IDataAccessFactory
    {
        private static readonly RemoteDataAccessFactory m_instance = new RemoteDataAccessFactory();
        /// <summary>
        /// Guarded by the lock in Create, so the channel is registered once per process.
        /// </summary>
        private static bool m_channelRegistered;

        private RemoteDataAccessFactory()
        {
            Host = "localhost";
        }

        public static RemoteDataAccessFactory GetInstance()
        {
            return m_instance;
        }

        /// <summary>ログサーバのホスト</summary>
        public string Host { get; set; }

        /// <summary>ログサーバのポート</summary>
        public int Port { get; set; }

        public IBoxLogDataAccess CreateBoxLogDataAccess()
        {
            return (IBoxLogDataAccess)Create(typeof(IBoxLogDataAccess), "BoxLogDataAccess");
        }

        public IFaxLogDataAccess CreateFaxLogDataAccess()
        {
            return (IFaxLogDataAccess)Create(typeof(IFaxLogDataAccess), "FaxLogDataAccess");
        }

        /// <summary>BOX取得完了イベントの通知(ログサーバのプロセスで名前付きイベントをセットする)</summary>
        public BoxEventSignal CreateBoxEventSignal()
        {
            return (BoxEventSignal)Create(typeof(BoxEventSignal), "BoxEventSignal");
        }

        private object Create(Type type, string name)
        {
            // A second registration under the same channel name would throw, so the flag is
            // checked and set inside the lock.
            lock (m_instance)
            {
                if (!m_channelRegistered)
                {
                    // The null sink provider selects the channel's default formatter; false means
                    // the channel is registered without security.
                    ChannelServices.RegisterChannel(new TcpClientChannel("smcClient", null), false);
                    m_channelRegistered = true;
                }
            }
            // Host and Port are read at each call, so changing them affects later proxies only.
            return Activator.GetObject(type, string.Format("tcp://{0}:{1}/{2}", Host, Port, name));
        }
    }
}
