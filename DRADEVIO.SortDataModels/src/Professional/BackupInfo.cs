using System;
using DRADEVIO.SortDataModels.Sort;

namespace DRADEVIO.SortDataModels.Professional
{
    /// <summary>
    /// バックアップ情報: where sorted files are backed up (local or SMB) and where failed ones go.
    /// </summary>
    [Serializable]
    public class BackupInfo
    {
        public bool IsBackupFunction { get; set; }
        public int BackupType { get; set; }
        public int ProtocolType { get; set; }
        public string LocalPath { get; set; } = "";
        public string ErrorPath { get; set; } = "";
        public SMBInfo SMBInfo { get; set; } = new SMBInfo();
    }

    /// <summary>BackupInfo.BackupType</summary>
    public enum EnumBackupType
    {
        None = 0,
        Save = 1,
    }

    /// <summary>LogData.Result of a sort</summary>
    public enum EnumLogSortingResult
    {
        Success = 0,
        Failure = 1,
        UnknownError = 2,
    }
}
