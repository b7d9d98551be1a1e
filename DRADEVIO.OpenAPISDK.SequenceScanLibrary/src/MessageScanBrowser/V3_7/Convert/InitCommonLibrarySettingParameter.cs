/*
 * Copies the SDK's common library setting into a new SCAN BROWSER 3.7 message library object
 * through CopyValue, driven by a table of member paths, and returns that new object.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V3_7.Convert
{
    /// <summary>The SDK's CommonLibrarySetting in the form of the SCAN BROWSER 3.7 message library.</summary>
    internal class InitCommonLibrarySettingParameter
    {
        public static DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Each row pairs an input path with an output path; both rows give the same path on
            // both sides, one for LogInfo and one for CheckDataInfo.
            string[,] parameterTable = {{"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                                        {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}};
            DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library.IF.CommonLibrarySettingNS.CommonLibrarySetting output = new DRADEVIO.OpenAPISDK.MessageScanBrowser3_7Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();
            new CopyValue().CopyTo(true, parameterTable, input, output);
            return output;
        }
    }
}
