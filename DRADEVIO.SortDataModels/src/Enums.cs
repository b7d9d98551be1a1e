namespace DRADEVIO.SortDataModels
{
    /// <summary>
    /// 監視フォルダ種別: the five kinds of sort job. The number is stored (ReNameList.ReNameType,
    /// log rows), and callers spell each kind in several ways.
    /// </summary>
    public enum EnumCheckFolderType
    {
        Scan = 0,
        Basic = Scan,
        eLightColor = Scan,

        Other = 1,

        Box = 2,
        BOX = Box,
        NetFax = Box,
        MFP = Box,
        FolderBox = Box,
        Facsimile = Box,
        eAppliInstall = Box,

        FaxTrans = 3,
        FAXTrans = FaxTrans,
        FAXTRANS = FaxTrans,
        FAXTransfer = FaxTrans,
        Transfer = FaxTrans,
        Fax = FaxTrans,
        FAX = FaxTrans,
        OfficeDocKeep = FaxTrans,
        Panel = FaxTrans,
        eFax2Mail = FaxTrans,

        FaxTSI = 4,
        FAXTSI = FaxTSI,
        TSI = FaxTSI,
        FaxTransferKeep = FaxTSI,
        Copy = FaxTSI,
        eExternalServer = FaxTSI,
    }

    /// <summary>
    /// リネーム種別: the sort kind a rename rule belongs to, stored as ReNameList.ReNameType: 0 scan, 2 other
    /// (as 013's converter writes it), 3 to 5 the box kinds (whose elements RenameUtil numbers alike).
    /// </summary>
    public enum EnumRenameType
    {
        Scan = EnumCheckFolderType.Scan,
        Basic = Scan,
        SCAN = Scan,
        ScanRename = Scan,
        FileNameCombination1 = Scan,

        Other = 2,
        OTHER = Other,
        PrivateRenmame = Other,
        SCAN_COVER = Other,
        FileNameCombination3 = Other,

        Box = 3,
        BOX = Box,
        MFP = Box,
        BoxFileRename = Box,
        FileNameCombination2 = Box,

        Fax = 4,
        FAX = Fax,
        FAXSEND = Fax,
        BoxFolderRename = Fax,
        FileNameCombination4 = Fax,

        FAXTSI = 5,
        FAXIDSEND = FAXTSI,
        FAX_COVER = FAXTSI,
        PrivateBoxFileRename = FAXTSI,
        FileNameCombination5 = FAXTSI,
    }

    /// <summary>リネーム対象</summary>
    public enum EnumRenameTarget
    {
        File = 0,
        FILE = File,
        FileName = File,
        Page_1_3 = File,
        Folder = 1,
        FOLDER = Folder,
    }

    /// <summary>
    /// 保存先プロトコル (SortInfo.ProtocolType and the like): 0 local, 1 SMB, 2 FTP.
    /// </summary>
    public enum EnumProtocolType
    {
        Local = 0,
        LOCAL_DIR = Local,
        SMB = 1,
        Net = SMB,
        FTP = 2,
    }

    /// <summary>
    /// IDs of the controls of the sort custom screens and of the values the device returns for
    /// them; only their names are used.
    /// </summary>
    public enum EnumSortCustomControlID
    {
        CTL_LAYER1, CTL_LAYER2, CTL_LAYER3, CTL_LAYER4,
        CTL_RENFILE, CTL_RENFILE_ANY1, CTL_RENFILE_ANY2, CTL_RENFILE_ANY3,
        CTL_RENFLD1, CTL_RENFLD1_ANY1, CTL_RENFLD2, CTL_RENFLD2_ANY1, CTL_RENFLD3, CTL_RENFLD3_ANY1,
        CTL_RENFLD4, CTL_RENFLD4_ANY1, CTL_RENFLD5, CTL_RENFLD5_ANY1,
        RENAME_CONTROL_FILE, RENAME_CONTROL_BEFORE, RENAME_CONTROL_AFTER,
        RENAME_CONTROL_MIXED, RENAME_CONTROL_MIXED_BEFORE, RENAME_CONTROL_MIXED_AFTER,
        RENAME_CONTORL_FILE_ANYSTRING1, RENAME_CONTORL_FILE_ANYSTRING2, RENAME_CONTORL_FILE_ANYSTRING3,
        RENAME_CONTORL_BEFORE_ANYSTRING, RENAME_CONTORL_AFTER_ANYSTRING,
        RENAME_CONTORL_MIXED_ANYSTRING, RENAME_CONTORL_MIXED_ANYSTRING_FORBEFORE, RENAME_CONTORL_MIXED_ANYSTRING_FORAFTER,
        FileName, SendMailTitle, TelNumber, FaxSender, FaxRecipient,
        A3_Select, A4_Select, B4_Select,
    }
}
