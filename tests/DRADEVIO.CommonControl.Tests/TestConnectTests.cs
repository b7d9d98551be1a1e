/*
 * Runs the TestConnect program's entry point in process against a Samba share and asserts its int
 * exit code for a good login, a wrong password, a missing share and missing arguments.
 */
using System.Reflection;
using Xunit;

namespace DRADEVIO.CommonControl.Tests
{
    [Collection("Samba")]
    public class TestConnectTests
    {
        static int Run(params string[] args)
        {
            MethodInfo main = Assembly.Load("TestConnect").EntryPoint;
            return (int)main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void ExitCodeIsTheShareLoginsResultOrMinusOneWithoutPathAndUser()
        {
            using (SambaShare samba = new SambaShare())
            {
                Assert.Equal(0, Run(@"\\127.0.0.1\share", samba.User, "secret"));
                // A path without leading backslashes and with a trailing one still reaches the
                // share, so only the password fails.
                Assert.Equal(1326, Run(@"127.0.0.1\share\", samba.User, "wrong"));
                Assert.Equal(67, Run(@"\\127.0.0.1\nosuch", samba.User, "secret"));
                Assert.Equal(-1, Run(@"\\127.0.0.1\share"));
            }
        }
    }
}
