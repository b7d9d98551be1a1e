/*
 * Defines the SDK's exception family. Each of its exceptions derives from SDKLibraryException and
 * builds its own message text. The helper lets a catch block pass on any failure as the base type
 * without wrapping an SDK exception a second time.
 */
using System;

namespace DRADEVIO.OpenAPISDK.CommonLibrary
{
    /// <summary>The SDK's own exception; the other SDK exceptions derive from it.</summary>
    public class SDKLibraryException : Exception
    {
        public SDKLibraryException(string message) : base(message) { }
        public SDKLibraryException(string message, Exception inner) : base(message, inner) { }
    }

    public class SDKLibraryArgumentNullException : SDKLibraryException
    {
        /// <summary>
        /// The text follows the .NET ArgumentNullException message, but the type is not an
        /// ArgumentException, so a catch for ArgumentException does not see it.
        /// </summary>
        public SDKLibraryArgumentNullException(string paramName) : base("Value cannot be null. Parameter name: " + paramName) { }
    }

    public class SDKLibraryArgumentOutOfRangeException : SDKLibraryException
    {
        public SDKLibraryArgumentOutOfRangeException(string paramName) : base("Specified argument was out of the range of valid values. Parameter name: " + paramName) { }
        /// <summary>
        /// The caller's message comes first and the parameter name after it, e.g. ("port", "Must be
        /// positive.") gives "Must be positive. Parameter name: port".
        /// </summary>
        public SDKLibraryArgumentOutOfRangeException(string paramName, string message) : base(message + " Parameter name: " + paramName) { }
    }

    public class SDKLibraryNotSupportedException : SDKLibraryException
    {
        public SDKLibraryNotSupportedException(string message) : base(message) { }
    }

    public class SDKLibraryInvalidOperationException : SDKLibraryException
    {
        public SDKLibraryInvalidOperationException(string message) : base(message) { }
    }

    public class SDKLibraryFileNotFoundException : SDKLibraryException
    {
        /// <summary>
        /// The file name is appended to the message after a space.
        /// </summary>
        public SDKLibraryFileNotFoundException(string message, string fileName) : base(message + " " + fileName) { }
    }

    /// <summary>Raised when the device cannot be reached or answers with an HTTP error.</summary>
    public class SDKLibraryCommunicationException : SDKLibraryException
    {
        public SDKLibraryCommunicationException(string message, Exception inner) : base(message, inner) { }
    }

    public static class SDKLibraryExceptionHelper
    {
        /// <summary>Hands an SDK exception on as it is and wraps any other one.</summary>
        public static SDKLibraryException GetSDKLibraryException(Exception ex)
        {
            SDKLibraryException sdke = ex as SDKLibraryException;
            // An SDK exception, subclasses included, is returned as the same object. Any other
            // exception becomes a base SDKLibraryException with the same message and the original
            // as its inner exception.
            return sdke ?? new SDKLibraryException(ex.Message, ex);
        }
    }
}
