/*
 * Holds a domain, login, password and a flag for whether a remote folder is authorized. The copy
 * constructor copies all four values from another instance.
 */
namespace DRADEZA
{
    public class ObRemoteFolder
    {
        public ObRemoteFolder(ObRemoteFolder obRemoteFolder)
        {
            Domain = obRemoteFolder.Domain;
            Login = obRemoteFolder.Login;
            Pwd = obRemoteFolder.Pwd;
            AuthorizedRemoteFolder = obRemoteFolder.AuthorizedRemoteFolder;
        }

        public ObRemoteFolder()
        {
         
        }

        public bool AuthorizedRemoteFolder { get; set; }

        public string Domain { get; set; }

        public string Login { get; set; }

        public string Pwd { get; set; }
    }
   
   
}
