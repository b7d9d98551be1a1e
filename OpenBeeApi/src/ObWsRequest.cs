using System.Net;

namespace OpenBeeApi.Common.Request
{
    /// <summary>
    /// The connection every portal call goes through: address, credentials and proxy.
    /// </summary>
    public class ObWsRequest
    {
        public string Login { get; private set; }
        public string Password { get; private set; }
        public string Url { get; private set; }
        public IWebProxy Proxy { get; private set; }
        public int Timeout { get; private set; }
        public bool KeepAlive { get; private set; }

        public ObWsRequest(string login, string password, string address, string port, bool isHttps, IWebProxy proxy, int timeout, bool keepAlive = false)
        {
            Login = login;
            Password = password;
            Url = (isHttps ? "https://" : "http://") + address + ":" + port;
            Proxy = proxy;
            Timeout = timeout;
            // KeepAlive defaults to false, so the connection is not kept open after each call
            // unless asked.
            KeepAlive = keepAlive;
        }
    }
}
