/*
 * Checks that RegCommon values written by one instance are read back by a fresh one, so they pass
 * through the registry rather than instance state, and checks IP address validation. The
 * constructor calls UseRunRegistry first, so under Mono the machine-wide keys land in a temp
 * folder before any RegCommon touches them.
 */
using System;
using System.IO;
using DRADEVIO.CommonControl.Access;
using Xunit;

namespace DRADEVIO.CommonControl.Tests
{
    public class RegCommonTests
    {
        /// <summary>
        /// HKLM goes to a folder of the run's own unless the run set one.
        /// </summary>
        internal static void UseRunRegistry()
        {
            // A MONO_REGISTRY_PATH already set for the run is left alone. Otherwise the
            // process-wide variable points at a fixed temp subfolder shared by every test in the
            // run.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "dradevio-registry"));
            }
        }

        public RegCommonTests()
        {
            UseRunRegistry();
        }

        [Fact]
        public void SettingsWrittenByTheSettingsProgramAreReadByTheServices()
        {
            RegCommon setting = new RegCommon();
            setting.SetPortNo("2121");
            setting.SetRootFolder("/srv/sort");
            setting.SetUserName("scan");
            setting.SetPassword("secret");
            setting.SetAnonymous(true);
            setting.SetProxy(true);
            setting.SetPassive(true);
            setting.SetTempFileRootPath("/srv/temp");
            setting.SetTCPPort(9100);
            // The panel service records its port conflict as FTP, the settings program reads FTPType.
            setting.SetErrorInfo(RegCommon.EnumServiceType.FTP, 10048, "port in use");
            setting.SetErrorInfo(RegCommon.EnumServiceType.BOXType, 0, "");

            RegCommon service = new RegCommon();
            Assert.Equal(2121, service.GetPortNo());
            Assert.Equal("/srv/sort", service.GetRootFolder());
            Assert.Equal("scan", service.GetUserName());
            Assert.Equal("secret", service.GetPassword());
            // SetPassive(true) alone must make both GetPassive and IsPasv true.
            Assert.True(service.GetAnonymous() && service.IsProxy() && service.GetPassive() && service.IsPasv());
            Assert.Equal("/srv/temp", service.GetTempFileRootPath());
            Assert.Equal(9100, service.GetTCPPort());
            int code;
            string message;
            Assert.True(service.GetErrorInfo(RegCommon.EnumServiceType.FTPType, out code, out message));
            Assert.Equal(10048, code);
            Assert.Equal("port in use", message);
            // A zero code with an empty message still counts as stored.
            Assert.True(service.GetErrorInfo(RegCommon.EnumServiceType.BOXType, out code, out message));
            Assert.Equal(0, code);
        }

        [Fact]
        public void CheckIPAddressAcceptsOnlyDottedIPv4AndNormalisesIt()
        {
            RegCommon reg = new RegCommon();
            string address = "192.168.001.010";
            // Each octet loses its leading zeros through the ref argument: 001 becomes 1 and 010
            // becomes 10.
            Assert.True(reg.CheckIPAddress(ref address));
            Assert.Equal("192.168.1.10", address);
            string shortForm = "10.1";
            Assert.False(reg.CheckIPAddress(ref shortForm));
        }
    }
}
