using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqGetControlDataNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResGetControlDataNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// GetControlData Request is received: the handler answers it in Response.
    /// </summary>
    public class GetControlDataEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqGetControlData Request;
        public ResGetControlData Response;
    }
}
