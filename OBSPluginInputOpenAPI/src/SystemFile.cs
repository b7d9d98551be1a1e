/// <summary>
/// Pairs a file name with a SystemDirectory. Both start null, and the name is never joined to the
/// directory's path here.
/// </summary>
public class SystemFile
{
    private string name;
    private SystemDirectory systemDirectory;

    public SystemFile()
    {
       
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

    public SystemDirectory Directory
    {
        get
        {
            return systemDirectory;
        }
        set
        {
            systemDirectory = value;
        }
    }
}
