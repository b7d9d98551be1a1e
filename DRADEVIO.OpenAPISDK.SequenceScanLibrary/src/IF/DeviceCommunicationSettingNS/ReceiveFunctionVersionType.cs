using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.DeviceCommunicationSettingNS
{
    /// <summary>
    /// Tells whether the device accepts only one function version or any function version.
    /// </summary>
    public enum ReceiveFunctionVersionType
    {
        /// <summary>
        /// Single function version.
        /// </summary>
        Single,

        /// <summary>
        /// any.
        /// </summary>
        AnyFunctionVersion
    };
}
