namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.MessageScanBrowser.V1_1.Convert {
    /// <summary>
    /// キーペア構造体
    /// </summary>
    internal struct KeyPair {

        #region Field
        /// <summary>
        /// キー1
        /// </summary>
        public string Key1;

        /// <summary>
        /// キー2
        /// </summary>
        public string Key2;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key1">キー1</param>
        /// <param name="key2">キー2</param>
        public KeyPair(string key1, string key2) {
            // A struct constructor must assign every field before returning, so both keys are set
            // here; a default KeyPair leaves both null.
            Key1 = key1;
            // Null or duplicate keys are stored unchecked.
            Key2 = key2;
        }
    }
}
