/*
 * Converts the SDK's common library setting into the MessageScan 3.0 library's type of the same
 * name. It builds a path table and hands it to CopyValue, which copies two branches: LogInfo and
 * CheckDataInfo.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScan.V3_0.Convert
{
    class InitCommonLibrarySettingParameter
    {
        // デフォルトコンストラクタ
        public InitCommonLibrarySettingParameter()
        {
        }

        public static MessageScan3_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting ToMessage(DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.CommonLibrarySettingNS.CommonLibrarySetting input)
        {
            // Each row pairs a message-side path with an SDK-side path. Both columns are identical
            // here because the two types use the same names.
            string[,] PropertyList = { 
                                     {"CommonLibrarySetting.LogInfo", "CommonLibrarySetting.LogInfo"}
                                     ,{"CommonLibrarySetting.CheckDataInfo", "CommonLibrarySetting.CheckDataInfo"}};
            MessageScan3_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting output = new MessageScan3_0Library.IF.CommonLibrarySettingNS.CommonLibrarySetting();
            CopyValue copyValue = new CopyValue();
            copyValue.CopyTo(true, PropertyList, input, output);

            return output;
        }
    }
}
