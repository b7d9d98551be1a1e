using System;
using System.ComponentModel;

namespace DRADEVIO.CommonControl.Access
{
    /// <summary>
    /// A share could not be connected or disconnected; carries the Win32 code.
    /// </summary>
    public class SMBClientException : Exception
    {
        public SMBClientException(int errorCode)
            : base(new Win32Exception(errorCode).Message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}
