using System;

namespace SortManagerSetting.DataModels
{
    /// <summary>
    /// One registry key of the exported settings (RegistryData.KeyList).
    /// </summary>
    [Serializable]
    public class RegKey
    {
    }
}
