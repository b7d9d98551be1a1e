namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// The kinds of index the designer builds.
    /// </summary>
    public enum TheIndexTypes
    {
        Text,
        Number,
        Date,
        Decimal,
        Formated
    }
}
