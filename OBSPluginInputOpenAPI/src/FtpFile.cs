/// <summary>
/// Adds nothing to FtpObject; it only marks an entry as a file.
/// </summary>
public class FtpFile : FtpObject
{
    public FtpFile()
    {

    }
}
