namespace DRADEVIO.SortManagerApSetup.DataModels
{
    /// <summary>
    /// OpenAPI settings of the panel service (MfpPanelManagerOpenApiSetting.xml) and of the sort service
    /// (SortManagerOpenApiSetting.xml), as the settings program reads and rewrites them: every element of
    /// both files, so a rewrite keeps what the services read.
    /// </summary>
    public class OpenAPISetting
    {
        /// <summary>待ち受けポート番号</summary>
        public int ListtenPort { get; set; }

        /// <summary>SSL受信</summary>
        public bool IsRecvSsl { get; set; }

        /// <summary>証明書ファイルパス (panel service)</summary>
        public string CertificateFilePath { get; set; }

        /// <summary>受信タイムアウト(ms)</summary>
        public int RecvTimeout { get; set; }

        /// <summary>セッション監視タイマー(ms) (panel service)</summary>
        public long SessionConfirmTimer { get; set; }

        /// <summary>OpenAPIログ出力先</summary>
        public string OpenAPILogFilePath { get; set; }

        /// <summary>OpenAPIログ出力種別</summary>
        public int OpenAPILogOutputType { get; set; }
    }
}
