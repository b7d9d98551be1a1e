/// <summary>
/// Holds one path string, null until set, and nothing checks that the path exists.
/// </summary>
public class SystemDirectory
{
    private string path;

    public SystemDirectory()
    {
        
    }

    public string Path
    {
        get
        {
            return path;
        }
        set
        {
            path = value;
        }
    }
}
