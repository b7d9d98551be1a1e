using System;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V1_0.Convert
{
    /// <summary>
    /// Key Pair type structure
    /// </summary>
    internal struct KeyPair
    {
        /// <summary>
        /// Public mutable fields on a struct: copies are independent, so changing a copy's Key1 or
        /// Key2 leaves the original unchanged.
        /// </summary>
        public string Key1;
        public string Key2;

        /// <summary>
        /// Key pair constructor
        /// </summary>
        /// <param name="key1">Key of the dictionary</param>
        /// <param name="key2">Corresponding Value</param>
        public KeyPair(string key1, string key2)
        {
            // Every field must be assigned before a struct constructor returns, so both keys are
            // set here.
            Key1 = key1;
            Key2 = key2;
        }
    }
}
