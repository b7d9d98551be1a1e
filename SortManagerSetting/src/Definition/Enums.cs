namespace SortManagerSetting.Definition
{
    /// <summary>
    /// 仕分けAPログ設定値（-1.性能測定 0.出力しない 1.障害 2.エラー 3.警告 4.情報 5.デバッグ 6.操作履歴）
    /// </summary>
    public enum EnumSortApLogOutputType
    {
        Performance = -1,
        NoOutput = 0,
        Fatal = 1,
        Error = 2,
        Warn = 3,
        Info = 4,
        DebugEvent = 5,
        DebugTrace = 6,
    }

    /// <summary>対象フォルダ入力欄の表示種別</summary>
    public enum EnumTargetFolderDisplayType
    {
        TargetFolder,
        Destination,
        EnumerateOne
    }

    /// <summary>スキャン仕分け画面の表示ページ</summary>
    public enum EnumDisplayTypeScan
    {
        MFP,
        UseButton,
        Rename,
        Sort,
        Notice
    }

    /// <summary>ボックス保存仕分け画面の表示ページ</summary>
    public enum EnumDisplayTypeBox
    {
        MFP,
        Box,
        Rename,
        Sort,
        Notice
    }

    /// <summary>ファクス受信保存(TSI)仕分け画面の表示ページ</summary>
    public enum EnumDisplayTypeTSI
    {
        MFP,
        Box,
        Rename,
        Sort,
        Notice
    }

    /// <summary>ファクス受信転送仕分け画面の表示ページ</summary>
    public enum EnumDisplayTypeFAXTran
    {
        MFP,
        Rename,
        Sort,
        Notice
    }

    /// <summary>他人持ち帰り仕分け画面の表示ページ</summary>
    public enum EnumDisplayTypeOther
    {
        Folder,
        Other,
        Rename,
        Sort,
        Notice
    }

    /// <summary>アドレス帳画面の呼出元</summary>
    public enum EnumAddressBookDisplayType
    {
        Main,
        BoxDetail
    }
}

namespace SortManagerSetting.Definition
{
    /// <summary>InternalDataControl.SortManagerService as the service start and stop set it (2 = running)</summary>
    public enum EnumSortManagerServiceMode
    {
        ServiceStop = 1,
        ServiceStart = 2
    }

    /// <summary>InternalDataControl.SortManagerService read as the services' execution state</summary>
    public enum EnumExecStatus
    {
        Execing = 2
    }

    /// <summary>InternalDataControl.SortManagerService read as the services' state</summary>
    public enum ServiceStatus
    {
        Started = 2
    }

    /// <summary>ScanSortSetting.ScanSortDisplay: 0 the device's scan sort list, 2 the use button's sort</summary>
    public enum EnumScanSortDisplay
    {
        Fixed = 0,
        ParentChild = 2
    }

    /// <summary>FAXTransferSetting.FAXTransferType (an int, also compared without a cast)</summary>
    public static class EnumFAXTransferType
    {
        public const int CLIENT = 1;
        public const int SERVER = 2;
        public const int SGD = 3;
    }

    /// <summary>Screen ids and message numbers of Message/Jp/SetupAPMessage.xml</summary>
    public class MessageConstant
    {
        public const string STRING_ID_11 = "11";
        public const string STRING_ID_47 = "47";
        public const string STRING_ID_66 = "66";
        public const string STRING_ID_99 = "99";
        public const string STRING_ID_114 = "114";

        public const int INDEX_E001 = 1;
        public const int INDEX_E002 = 2;
        public const int INDEX_E005 = 5;
        public const int INDEX_E006 = 6;
        public const int INDEX_E007 = 7;
        public const int INDEX_E008 = 8;
        public const int INDEX_E009 = 9;
        public const int INDEX_E010 = 10;
        public const int INDEX_E011 = 11;
        public const int INDEX_E012 = 12;
        public const int INDEX_I001 = 1;
    }

    /// <summary>Values of the professional settings (BackupInfo)</summary>
    public class ProfessionalDataConstDefinition
    {
        /// <summary>BackupInfo.BackupType</summary>
        public enum BackupTypeVal
        {
            BEFORE = 0,
            AFTER = 1
        }

        /// <summary>BackupInfo.ProtocolType</summary>
        public enum ProtocolTypeVal
        {
            LOCAL = 0,
            SMB = 1
        }
    }
}
