namespace DRADEVIO.SortManagerApSetup.Control
{
    /// <summary>The device function (application type) numbers SetupMFPInfo compares with.</summary>
    public enum EnumSortCore
    {
        /// <summary>The setup OpenAPI function (application type 6).</summary>
        SetupOpenAPI = 6
    }

    /// <summary>StatusInfo.TotalStatus of the setup SDK: accepted (done), refused by the device, no answer.</summary>
    public enum ResponseStatus
    {
        Status_Accepted = 1,
        Status_Refused = 2,
        Status_NoAnswer = 3
    }
}
