using System;

namespace DRADEVIO.OpenAPISDK.CommonLibrary
{
    /// <summary>Makes the Content-ID that names a file sent with a message (such as an icon): unique@host.</summary>
    public static class ContentIDCreater
    {
        public static string CreateContentID(string hostAddress)
        {
            return Guid.NewGuid().ToString("N") + "@" + hostAddress;
        }
    }
}
