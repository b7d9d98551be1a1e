/*
 * Exposes the one application-scoped setting, smcConnectionString, through a synchronized
 * singleton. SmcTableAdapter reads it by key when each adapter first connects, and the default
 * below applies when configuration gives no value.
 */
using System.Configuration;

namespace DRADEVIO.LogManager.Properties
{
    /// <summary>
    /// ログマネージャの設定(接続文字列は RemotingServer.Initialize が設定する)
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.ConnectionString)]
        [DefaultSettingValue(@"Data Source=DB\smc.sdf")]
        public string smcConnectionString
        {
            get { return (string)this["smcConnectionString"]; }
        }
    }
}
