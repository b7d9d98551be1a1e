using System;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ReqAuthenticateNS;
using DRADEVIO.OpenAPISDK.SequenceScanLibrary.IF.ResAuthenticateNS;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary
{
    /// <summary>
    /// AUTHENTICATE Request is received: the handler answers it in Response.
    /// </summary>
    public class AuthenticateEventArgs : EventArgs
    {
        public FunctionVersion FunctionVersion;
        public string IPAddress;
        public ReqAuthenticate Request;
        public ResAuthenticate Response;
    }
}
