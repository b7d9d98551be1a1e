namespace DRADEVIO.SortDataModels
{
    /// <summary>
    /// Folder names under the program folder. Callers name the same folder in several ways;
    /// each name points at the folder its caller means.
    /// </summary>
    public static class EnumFolderName
    {
        /// <summary>The settings files the services read.</summary>
        public const string PermanentFolder = "Data";
        public const string Setting = PermanentFolder;
        public const string SETTING = PermanentFolder;
        public const string SourceDataFolder = PermanentFolder;
        public const string Data = PermanentFolder;
        public const string DataFolderName = PermanentFolder;
        public const string Professional = PermanentFolder;
        public const string CONFIG = PermanentFolder;
        public const string EQUIPMENT_INIT = PermanentFolder;
        public const string Normal = PermanentFolder;
        public const string CONFIGFOLDER = PermanentFolder;
        public const string Resource = PermanentFolder;

        /// <summary>The copies the settings program edits until they are merged.</summary>
        public const string TemporaryFolder = "TemporarySetting";
        public const string TemporarySetting = TemporaryFolder;
        public const string TEMPORARYFOLDER = TemporaryFolder;
        public const string EditToTemp = TemporaryFolder;
        public const string Temporary = TemporaryFolder;

        public const string Message = "Message";
        public const string MFPIcons = "MFPIcons";
        public const string SortWork = EnumCategoryOutputPath;
        public const string EnumCategoryOutputPath = "CategoryInfo";
        public const string STUDY = EnumCategoryOutputPath;
    }
}
