/*
 * TabConvert rethrows each error it catches as this type, passing on only the message.
 */
using System;

public class AsciiException : Exception
{
    public AsciiException(string message)
        : base(message)
    {
    }

    public AsciiException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
