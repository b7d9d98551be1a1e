namespace DRADEVIO.SortManagerApSetup.DataModels
{
    // The sort product's OpenAPI and search settings are the setup helper's (004, DRADEVIO.ApSetup.DataModels),
    // read and written under this namespace's names.

    /// <summary>OpenAPI settings of the sort product (SetupOpenAPISetting of DRADEVIO.ApSetup); its own XML type
    /// name keeps it apart from the base type for XmlSerializer, the root element stays the same.</summary>
    [System.Xml.Serialization.XmlType("SortSetupOpenAPISetting")]
    [System.Xml.Serialization.XmlRoot("SetupOpenAPISetting")]
    public class SetupOpenAPISetting : DRADEVIO.ApSetup.DataModels.SetupOpenAPISetting
    {
    }

    /// <summary>Device search settings of the sort product (MFPSearchSetting of DRADEVIO.ApSetup).</summary>
    [System.Xml.Serialization.XmlType("SortMFPSearchSetting")]
    [System.Xml.Serialization.XmlRoot("MFPSearchSetting")]
    [System.Serializable]
    public class MFPSearchSetting : DRADEVIO.ApSetup.DataModels.MFPSearchSetting
    {
    }
}
