using System.Reflection;
using Xunit;

namespace DRADEVIO.CommonControl.Tests
{
    public class TestConnectTests
    {
        static int Run(params string[] args)
        {
            MethodInfo main = Assembly.Load("TestConnect").EntryPoint;
            return (int)main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void ExitCodeIsMinusOneWithoutPathAndUserOrWhenTheConnectFails()
        {
            Assert.Equal(-1, Run(@"\\127.0.0.1\share"));
            // No mpr.dll and no ComSpec under Mono: ConnectDisk's own error path answers -1.
            Assert.Equal(-1, Run(@"127.0.0.1\share\", "user", "secret"));
        }
    }
}
