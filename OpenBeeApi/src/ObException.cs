using System;

namespace OpenBeeApi.Common
{
    /// <summary>
    /// An error the portal answered with: its code and message.
    /// </summary>
    public class ObException : Exception
    {
        public string code;
        public string message;

        public ObException(string code, string message)
            : base(message)
        {
            this.code = code;
            this.message = message;
        }
    }
}
