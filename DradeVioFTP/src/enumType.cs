namespace DRADEVIO
{
    /// <summary>
    /// Defines a type of file to transfer
    /// </summary>
    public enum FtpType
    {
        /// <summary>
        /// Ascii, Binary and Image have the values 0, 1 and 2.
        /// </summary>
        Ascii = 0,
        Binary = 1,
        Image = 2,
    }

    /// <summary>
    /// Log Output type
    /// </summary>
    enum LogType
    {
        /// <summary>
        /// Activity, Error and Debug have the values 0, 1 and 2.
        /// </summary>
        Activity = 0,
        Error = 1,
        Debug = 2
    }
}
