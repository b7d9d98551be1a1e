namespace DRADEVIO.SortDataModels.Sort
{
    public partial class SortInfo
    {
        /// <summary>Values of ProtocolType (the same numbers as EnumProtocolType).</summary>
        public enum ProtocolTypeDefine
        {
            LOCAL = EnumProtocolType.Local,
            SMB = EnumProtocolType.SMB,
            FTP = EnumProtocolType.FTP,
        }
    }
}
