namespace SortManagerSetting.Common
{
    #region 列挙体

    /// <summary>
    /// サービス状態（0:未インストール 1:停止中 2:起動中）
    /// </summary>
    public enum EnumServiceState
    {
        /// <summary>
        /// The settings form compares the int value of the singleton's SortManagerService with
        /// Running (2) to disable Save.
        /// </summary>
        UnInstall = 0,
        Stop = 1,
        Running = 2
    }

    /// <summary>
    /// 使用言語（0:日本語 1:その他）
    /// </summary>
    public enum EnumLangcode
    {
        Ja = 0,
        Other = 1
    }

    /// <summary>
    /// メッセージ種別（0:ERR 1:INF 2:QES 3:WRN 4:PMA 5:CTL）
    /// </summary>
    public enum EnumMsgTypeID
    {
        /// <summary>
        /// The member name from ToString(), not the number, is passed to GetMessage as the type id,
        /// so renaming a member changes the key sent.
        /// </summary>
        ERR,
        INF,
        QES,
        WRN,
        PMA,
        CTL
    }

    /// <summary>
    /// 表示ボタン（0:OK 1:Y_N）
    /// </summary>
    public enum EnumMsgBtnTypeID
    {
        OK,
        Y_N
    }

    /// <summary>
    /// ファイルタイプ
    /// </summary>
    public enum EnumFileType
    {
        /// <summary>
        /// UnDefine is 0, which is the default value of this type.
        /// </summary>
        UnDefine,
        PDF,
        CompactPDF,
        Jpeg,
        Tiff,
        SearchablePDF,
        Excel,
        Word,
        PowerPoint
    }
    #endregion
}
namespace SortManagerSetting.Common
{
    #region 列挙体

    /// <summary>
    /// 仕分け先種別：0.ローカルフォルダ 1.SMB 2.FTP 3.DBインダー
    /// </summary>
    public enum EnumSortInfoType
    {
        /// <summary>
        /// The values come from declaration order (0 to 3, as in the summary). Inserting a member
        /// shifts the values of every member after it.
        /// </summary>
        LocalFolder,
        SMB,
        FTP,
        DBinder
    }

    /// <summary>
    /// インデックス法則：0.なし 1._（アンダーバー） 2.半角スペース 3.半角カンマ 4.@（アットマーク）
    /// </summary>
    public enum EnumFileDelimiter
    {
        NoDelimiter,
        UnderLine,
        Space,
        Comma,
        Attomacc
    }

    /// <summary>
    /// 登録仕方：0.手動 1.自動
    /// </summary>
    public enum EnumResistWay
    {
        Manual,
        Auto
    }

    /// <summary>
    /// 登録結果:0.成功 1.ボタン名未入力 2.登録済み 3.失敗
    /// </summary>
    public enum EnumRegistResult
    {
        Success,
        ButtonNameError,
        Registed,
        Error
    }

    /// <summary>
    /// 枝番号除去条件：0.ファイル 1.フォルダ
    /// </summary>
    public enum EnumRenameTarget
    {
        File,
        Folder
    }

    /// <summary>
    /// 枝番号除去条件：0.スキャン 1.FAX 2.その他
    /// </summary>
    public enum EnumRenameType
    {
        Scan,
        Fax,
        Other
    }

    /// <summary>
    /// 削除結果:0.成功 1.未登録の削除 2.失敗
    /// </summary>
    public enum EnumDeleteResult
    {
        Success,
        NoRegisted,
        Error
    }

    /// <summary>
    /// バックアップ
    /// </summary>
    public enum EnumBackUpType
    {
        //元ファイルで保存
        Orige,
        //承認済ファイルで保存
        After
    }

    /// <summary>
    /// 仕分けDBでフォルダ構造表示：0.無し 1.仕分けツリー 2.ボタンのみ
    /// </summary>
    public enum EnumScanSortDisplay
    {
        Directory,
        Tree,
        ButtonOnly
    }

    /// <summary>
    /// 仕分けツリー：0.未定義 1.第一階層 2.第二階層 3.第三階層 4.第四階層
    /// </summary>
    public enum EnumSortTree
    {
        UnDefine,
        FirstTree,
        SecondTree,
        ThirdTree,
        FourthTree
    }

    #endregion
}
namespace SortManagerSetting.Common
{
    #region 列挙体
    /// <summary>
    /// 仕分けAPログ設定値（-1.性能測定 0.出力しない 1.障害 2.エラー 3.警告 4.情報 5.デバッグ 6.操作履歴）
    /// </summary>
    public enum EnumSortApLogOutputType
    {
        /// <summary>
        /// The form logs caught exceptions at Error (2).
        /// </summary>
        Performance = -1,
        NoOutput = 0,
        Fatal = 1,
        Error = 2,
        Warn = 3,
        Info = 4,
        DebugEvent = 5,
        DebugTrace = 6,
    }
    #endregion
}
namespace SortManagerSetting.Common
{
    #region 列挙体
    /// <summary>
    /// OPENAPログ設定値（1.出力しない 2.メッセージ 3.障害 4.障害 エラー 5.障害 エラー 警告
    /// 6.障害 エラー 警告 情報 7.障害 エラー 警告 情報 DEBUG 8.全て）
    /// </summary>
    public enum EnumOpenAPILogOutputType
    {
        /// <summary>
        /// Numbering starts at 1, so default(EnumOpenAPILogOutputType) is 0, which matches no named
        /// member.
        /// </summary>
        NoOutput = 1,
        Msg,
        MsgFatal,
        MsgFatalErr,
        MsgFatalErrWar,
        MsgFatalErrWarInfo,
        MsgFatalErrWarInfoDbg,
        All
    }
    #endregion
}
namespace SortManagerSetting.Common
{
    #region 列挙体
    /// <summary>
    /// SSL有無（1.使用しない 2.使用する）
    /// </summary>
    public enum EnumSSLType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 is neither NoSSL nor SSL.
        /// </summary>
        NoSSL = 1,
        SSL
    }
    #endregion
}
