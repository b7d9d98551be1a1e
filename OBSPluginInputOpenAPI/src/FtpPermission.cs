/// <summary>
/// Holds read, write and execute flags plus a directory string. The constructor sets nothing, so
/// every flag starts false and Directory starts null.
/// </summary>
public class FtpPermission
{
    private string directory;
    private bool execute;
    private bool read;
    private bool write;

    public FtpPermission()
    {

    }

    /// <summary>
    /// Directory is free text, and nothing here ties it to an FtpObject's parent path.
    /// </summary>
    public string Directory
    {
        get
        {
            return directory;
        }
        set
        {
            directory = value;
        }
    }

    public bool Execute
    {
        get
        {
            return execute;
        }
        set
        {
            execute = value;
        }
    }

    public bool Read
    {
        get
        {
            return read;
        }
        set
        {
            read = value;
        }
    }

    public bool Write
    {
        get
        {
            return write;
        }
        set
        {
            write = value;
        }
    }
}
