/*
 * Extends FtpObject with an untyped ArrayList of entries, which stays null until a caller assigns
 * one.
 */
using System.Collections;

public class FtpDirectory : FtpObject
{
    private ArrayList ftpFiles;        

    public FtpDirectory()
    {
        
    }

    public ArrayList FtpFiles
    {
        get
        {
            return ftpFiles;
        }
        set
        {
            ftpFiles = value;
        }
    }
}
