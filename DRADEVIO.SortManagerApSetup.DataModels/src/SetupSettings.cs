namespace DRADEVIO.SortManagerApSetup.DataModels
{
    // The sort product's OpenAPI and search settings are the setup helper's (004, DRADEVIO.ApSetup.DataModels),
    // read and written under this namespace's names.

    /// <summary>OpenAPI settings of the sort product (SetupOpenAPISetting of DRADEVIO.ApSetup).</summary>
    public class SetupOpenAPISetting : DRADEVIO.ApSetup.DataModels.SetupOpenAPISetting
    {
    }

    /// <summary>Device search settings of the sort product (MFPSearchSetting of DRADEVIO.ApSetup).</summary>
    public class MFPSearchSetting : DRADEVIO.ApSetup.DataModels.MFPSearchSetting
    {
    }
}
