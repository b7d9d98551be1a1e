using System;
using DRADEVIO.CommonControl.Access;

namespace DRADEVIO.SortDataModels.MFPSpec
{
    /// <summary>
    /// ボックス取得パラメータ: how the box connector fetches files. The folder, the delete flag
    /// and the ports are the box service's registry settings; the rest are fixed values.
    /// </summary>
    [Serializable]
    public class BoxParameter
    {
        public BoxParameter()
        {
            RegCommon reg = new RegCommon();
            TempFileRootPath = reg.GetTempFileRootPath();
            IsMfpFileDelete = reg.GetIsMfpFileDelete();
            FTPParameter.Port = reg.GetFTPPort();
            TCPParameter.Port = reg.GetTCPPort();
            TCPParameter.SSLPort = reg.GetSSLPort();
        }

        public string TempFileRootPath { get; set; }
        public bool IsMfpFileDelete { get; set; }
        /// <summary>Files fetched from one box at a time at most.</summary>
        public int AcquireFileNumLimit { get; set; } = 100;
        /// <summary>Free disk space in MB a fetch needs.</summary>
        public long HDDLimit { get; set; } = 150;
        /// <summary>Seconds to wait for the connector's lock.</summary>
        public int MutexTimeout { get; set; } = 60;
        public int PollingBox { get; set; }
        public bool IsProtocolLogEnable { get; set; }
        public FTPParameter FTPParameter { get; set; } = new FTPParameter();
        public TCPParameter TCPParameter { get; set; } = new TCPParameter();
    }

    /// <summary>Settings of the FTP box protocol; times in seconds, the receive block in KB (ScanDirect's
    /// lRecvBufSize), written in units of WriteUnit blocks.</summary>
    [Serializable]
    public class FTPParameter
    {
        public int Port { get; set; }
        public int GetWaitTime { get; set; } = 30;
        public int RecvBufSize { get; set; } = 64;
        public int WriteUnit { get; set; } = 4;
    }

    /// <summary>Settings of the TCP box protocol; times in seconds, sizes in bytes.</summary>
    [Serializable]
    public class TCPParameter
    {
        public int Port { get; set; }
        public int SSLPort { get; set; }
        public int GetWaitTime { get; set; } = 30;
        public int ReqDataSize { get; set; } = 65536;
    }
}
