namespace DRADEVIO.BestDataModels
{
    /// <summary>
    /// アプリケーションログの出力種別 (the order is the level: a message is written when its type is at or
    /// below the configured one). Callers spell the same level several ways.
    /// </summary>
    public enum EnumApLogOutputType
    {
        NONE = 0,
        ERROR = 1,
        Error = ERROR,
        Exception = ERROR,
        WARNING = 2,
        Information = 3,
        Info = Information,
        Hint = Information,
        File = 4,
        SessionInfo = 5,
        DEBUG = 6,
        CE_LOG_DEBUGMODE = DEBUG,
        FTP = 7,
    }

    /// <summary>アプリケーションのエラーコード</summary>
    public enum EnumApplicationErrorCode
    {
        SUCCESS = 0,
        NOT_IMPLEMENTED = 1,
    }

    /// <summary>ジョブ状態 (JobInformation.Configuration.Status)</summary>
    public enum EnumJobStatus
    {
        START = 1,
        END = 2,
        ERROR = 3,
    }

    /// <summary>認証結果</summary>
    public class AuthResult
    {
        public EnumApplicationErrorCode Result { get; set; }
    }
}
