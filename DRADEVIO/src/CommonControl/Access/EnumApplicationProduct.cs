namespace DRADEVIO.CommonControl.Access
{
    /// <summary>
    /// Edition of the installed product, set by the installer through LicenseManagement
    /// (its number is the installer's argument).
    /// </summary>
    public enum EnumApplicationProduct
    {
        SmallSortmaster = 0,
        Sortmaster = 1,
        SortManager = 2,
        FAXTransfer = 3
    }
}
