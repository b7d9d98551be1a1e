/*
 * Turns the SDK's CommonLibrarySetting into a new SCAN 2.1 library setting by copying LogInfo and
 * CheckDataInfo along paths named in a string table.
 */
namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V2_1.Convert
{
    /// <summary>The SDK's CommonLibrarySetting in the form of the SCAN 2.1 message library.</summary>
    internal class InitCommonLibrarySettingParameter
    {
        public DRADEVIO.OpenAPISDK.MessageScan2_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Each row pairs an input path with an output path, here the same on both sides.
            // Because the paths are plain strings, the compiler does not check them against either
            // type's fields.
            string[,] parameterTable = {{"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"},
                                        {"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}};
            DRADEVIO.OpenAPISDK.MessageScan2_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting output = new DRADEVIO.OpenAPISDK.MessageScan2_1Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();
            new CopyValue().CopyTo(true, parameterTable, input, output);
            return output;
        }
    }
}
