/// <summary>
/// Holds the settings for one FTP connection as plain read/write properties. Nothing here opens a
/// connection or checks a value, so whatever a caller assigns is kept exactly as given, including
/// nulls, an empty server name or a port outside 1 to 65535.
/// </summary>
public class FtpDataConnection
{
    private string login;
    private string password;
    private int port;
    private string remotePath;
    private string server;
    private int timeout;

    /// <summary>
    /// The defaults give an anonymous login on port 21, the well-known FTP control port, with the
    /// remote path at the root "/". The timeout of 10 has no unit set by this class.
    /// </summary>
    public FtpDataConnection()
    {
        timeout = 10;
        login = "anonymous";
        password = "anonymous@anonymous.org";
        port = 21;
        server = "server";
        remotePath = "/";
    }

    public string Login
    {
        get
        {
            return login;
        }
        set
        {
            login = value;
        }
    }

    public string Password
    {
        get
        {
            return password;
        }
        set
        {
            password = value;
        }
    }

    public int Port
    {
        get
        {
            return port;
        }
        set
        {
            port = value;
        }
    }

    public string RemotePath
    {
        get
        {
            return remotePath;
        }
        set
        {
            remotePath = value;
        }
    }

    public string Server
    {
        get
        {
            return server;
        }
        set
        {
            server = value;
        }
    }

    public int TimeOut
    {
        get
        {
            return timeout;
        }
        set
        {
            timeout = value;
        }
    }
} 
