/// <summary>
/// Carries the fields shared by FtpFile and FtpDirectory: name, parent directory path, size,
/// creation date as free text, and permissions.
/// </summary>
public class FtpObject
{
    private string creationDate;
    private string name;
    private string parentFtpDirectory;
    private FtpPermission permission;
    private long size;
    
    /// <summary>
    /// Defaults are set through the properties: Name "FtpObject", parent "/" and size 0.
    /// CreationDate and Permission stay null until assigned.
    /// </summary>
    public FtpObject()
    {
        Name = "FtpObject";
        ParentFtpDirectory = "/";
        Size = 0;
    }
    
    public string CreationDate
    {
        get
        {
            return creationDate;
        }
        set
        {
            creationDate = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    public string ParentFtpDirectory
    {
        get
        {
            return parentFtpDirectory;
        }
        set
        {
            parentFtpDirectory = value;
        }
    }

    /// <summary>
    /// Size is stored as a long, so values beyond int range fit, but nothing stops a negative size.
    /// </summary>
    public long Size
    {
        get
        {
            return size;
        }
        set
        {
            size = value;
        }
    }

    public FtpPermission Permission
    {
        get
        {
            return permission;
        }
        set
        {
            permission = value;
        }
    }
}
