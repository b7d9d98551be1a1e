namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.PrintSetting
{
    /// <summary>The SSL choices of the ScanD server and job notification (SetupScanDSetting's ints; 024 takes values above 2 as unset).</summary>
    public static class SC
    {
        public enum ServerSslSetting { OFF = 0, ON = 1, REQUIRE = 2 }
        public enum JobNotifySslSetting { OFF = 0, ON = 1, REQUIRE = 2 }
    }
}
