/*
 * Command-line tool that connects to the share given as a path, user name and optional password,
 * and uses the result code from ConnectDisk as its exit code.
 */
using DRADEVIO.CommonControl.Access;
namespace DRADEVIO.TestConnect
{
    class Program
    {
        static int Main(string[] args) 
        {
            if (args.Length < 2)
            {
                return -1;
            }
            try
            {
                string SmbPath = args[0];    // 填充目录，如：\\10.0.0.1\d
                string User = args[1];		 // 填充用户名
                string Password;
                // The password is read only when there are exactly three arguments. With more than
                // three, it stays empty.
                if (args.Length == 3)
                {
                    Password = args[2];		 // 填加密码
                }
                else 
                {
                    Password = "";
                }
                
                SMBClient client = new SMBClient();

                int result = 0;
                // Exit code 0 means connected. Any other value is the Win32 code, or -1 when
                // ConnectDisk caught an exception.
                result=client.ConnectDisk(SmbPath,User,Password);
                if (result == 0)
                {
                    return 0;
                }
                else
                {
                    return result;

                }
            }
            catch
            {
                // -2 is returned for any exception that reaches Main.
                return -2;
            }
        }

    }
}
