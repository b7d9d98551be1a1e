/*
 * Defines an enum with four members, implicitly numbered zero through three.
 */
namespace DRADEVIO.SortManager.DataModels
{
    public enum EnumProtocolType
    {
        Local,
        SMB,
        FTP,
        DBINDER,
    }

}
