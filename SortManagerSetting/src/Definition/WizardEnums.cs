namespace SortManagerSetting.Definition
{
    // The wizards' small enums and constant classes, each fitted to its use sites.

    /// <summary>SortInfo.ProtocolType (007's EnumProtocolType numbers).</summary>
    public enum EnumPortocol { LocalFolder = 0, NetworkFolder = 1, FTP = 2 }

    /// <summary>SortInfo.ProtocolType as the notice screens name it.</summary>
    public enum EnumResultType { Local = 0, MicrosoftWindowsBase = 1, FTP = 2 }

    /// <summary>SortInfo.ProtocolType (Local, SMB, FTP) and SearchDeviceSetting.Protocol (SNMP, UPNP, as SearchDeviceManager reads them).</summary>
    public static class ProtocolType
    {
        public const int Local = 0;
        public const int SMB = 1;
        public const int FTP = 2;
        public const int SNMP = 0;
        public const int UPNP = 1;
    }

    /// <summary>SnmpSetting.SearchType, as SearchDeviceManager reads it.</summary>
    public enum SearchType { Broadcast = 1, Ping = 2 }

    /// <summary>SnmpSetting.SnmpVerison.</summary>
    public enum SNMPVersion { Version1 = 1, Version3 = 3 }

    /// <summary>BOXInfo.BOXUsed: 0 box, 1 FAX-TSI.</summary>
    public enum EnumBoxUsed { CHECK_BOX = 0, CHECK_TSI = 1 }

    /// <summary>BOXInfo.BOXUsed of box 0, the FAX box: used for FAX, or FAX uninstalled.</summary>
    public static class EnumBOXUsed
    {
        public const int eValid = 1;
        public const int Checked = 1;
        public const int eInvalid = -1;
    }

    /// <summary>BOXInfo.BOXType as the box list shows it.</summary>
    public enum EnumBoxType { PUBLIC = ConstDefinitions.BOX_TYPE_SHARE, PRIVATE = ConstDefinitions.BOX_TYPE_PERSONAL, ENCPUBLIC = ConstDefinitions.BOX_TYPE_GROUP }

    /// <summary>BOXInfo.BOXType of the FAX box.</summary>
    public enum BOXType { STANDARD = ConstDefinitions.BOX_TYPE_SHARE }

    /// <summary>BOXInfo.BOXFileFormat.</summary>
    public enum FILE_FORMAT { PDF = ConstDefinitions.BOX_FILE_FORMAT_PDF, TIFF = ConstDefinitions.BOX_FILE_FORMAT_TIFF, XPS = 3 }

    /// <summary>ReNameList.FolderLayerSortOrder (RenameUtil: 0 ascending, 1 descending).</summary>
    public enum FolderLayerSortOrder { Ascending = 0, Descending = 1 }

    /// <summary>ReNameList.FolderLayerDelimiter: NONE is the first value, Delimiter1 the first text, DelimiterLocalFolder the count (RenameUtil's cases).</summary>
    public enum FolderLayerDelimiter { NONE = 0, Delimiter1 = 1, DelimiterLocalFolder = 5 }

    /// <summary>The top level of the folder tree.</summary>
    public enum FolderLayerCondition { Layer0 = 0 }

    /// <summary>MFPInfo.ColorType (MFPInfo starts at 1, colour).</summary>
    public enum EnumMFPColorType { MonoColor = 0, Color = 1 }

    /// <summary>MFPInfo.ColorType, compared without a cast.</summary>
    public static class EnumColorType
    {
        public const int MonoColor = 0;
        public const int FullColor = 1;
    }

    /// <summary>MFPInfo.RegistrationState (MFPInfo.RegistrationStateType).</summary>
    public enum EnumAPInstallState { eOff = 0, eOn = 1 }

    /// <summary>MFPInfo.RegistrationState, compared and assigned as an int, and cast from APRegistration's state.</summary>
    public struct EnumRegistrationState
    {
        public const int NotRegistered = 0;
        public const int Registered = 1;
        private int m_Value;
        public static explicit operator EnumRegistrationState(int value) { return new EnumRegistrationState() { m_Value = value }; }
        public static implicit operator int(EnumRegistrationState state) { return state.m_Value; }
    }

    /// <summary>The columns of UserControlTargetFolderList's grid, in its order.</summary>
    public enum EnumTargetFolderListColumn { CheckInterval = 0, CheckFolder = 1, IsRealTime = 2, ReName = 3, NoticeInfoName = 4, SortName = 5 }
}
