namespace DRADEVIO.SortManager.DataModels
{
    /// <summary>
    /// OpenAPI settings of the sort service (SortManagerOpenApiSetting.xml, edited by the settings
    /// program): the port the devices report job status to and the SDK's log.
    /// </summary>
    public class OpenAPISetting
    {
        public int ListtenPort { get; set; }

        public string OpenAPILogFilePath { get; set; }

        public int OpenAPILogOutputType { get; set; }
    }
}
