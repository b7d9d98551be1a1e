namespace DRADEZA
{
    /// <summary>
    /// A multifunction printer the input plugin works with, saved as MFP\{Alias}.setting; the
    /// passwords are stored encrypted.
    /// </summary>
    public class Mfp
    {
        public string Alias { get; set; }
        public string IpAdress { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string UserOpenAPI { get; set; }
        public string PwdOpenAPI { get; set; }

        public Mfp()
        {
        }

        public Mfp(string alias, string ipAdress, string login, string password, string userOpenAPI, string pwdOpenAPI)
        {
            Alias = alias;
            IpAdress = ipAdress;
            Login = login;
            Password = password;
            UserOpenAPI = userOpenAPI;
            PwdOpenAPI = pwdOpenAPI;
        }
    }
}
