/*
 * Registers the OpenAPI input as an administrable, paid plugin whose only working part is its
 * admin screen. createAdminUI builds FrmSetting and marks the plugin configured. The start, stop
 * and activation hooks are empty, so the plugin takes no documents from a queue itself. Its
 * version text is built from the three product numbers set in the constructor.
 */
using System.IO;
using System.Reflection;
using DRADEZA;
using OPI;

namespace OBSPluginInputOpenAPI
{
    /// <summary>
    /// The input plugin of the MFPs' scans: its admin screen (FrmSetting) lists the MFPs and
    /// registers the scan application on each.
    /// </summary>
    public class PluginInputOpenAPI : Plugin
    {
        /// <summary>
        /// Config starts empty. The product name is the assembly name, which
        /// getLastModificationDate also uses to find the plugin's dll.
        /// </summary>
        public PluginInputOpenAPI()
        {
            Config = new XmlSerializableDictionary<string, string>();
            isAdministrable = true;
            isFree = false;
            FriendlyName = "OpenAPI";
            OBS_ProductName = Assembly.GetExecutingAssembly().GetName().Name;
            OBS_ProductMajorVersion = 5;
            OBS_ProductMinorVersion = 0;
            OBS_ProductBuildVersion = 0;
        }

        public override string getInfo()
        {
            return I18n._("OBSPluginInputOpenAPI.PluginInfo");
        }

        public override string getVersion()
        {
            // Joins the major, minor and build numbers with dots, so 5, 0 and 0 give "5.0.0".
            return OBS_ProductMajorVersion + "." + OBS_ProductMinorVersion + "." + OBS_ProductBuildVersion;
        }

        public override string getLastModificationDate()
        {
            // The date is read from the plugin's own dll in OBSConst.BIN_FOLDER, named after the
            // executing assembly.
            return Utility.GetLastModificationDate(new FileInfo(OBSConst.BIN_FOLDER + Assembly.GetExecutingAssembly().GetName().Name + ".dll"));
        }

        public override bool isAdministrated()
        {
            return PluginAPI.isAdministrated(this);
        }

        public override void createInfoUI()
        {
        }

        public override void createAdminUI()
        {
            AdminUI = new FrmSetting();
            // IsConfigured is set as soon as the screen is created, before anything is saved on
            // it.
            IsConfigured = true;
        }

        public override void createExecutionUI()
        {
        }

        public override void start()
        {
        }

        public override void start(ref DocumentQueue documentQueue)
        {
        }

        public override void stop()
        {
        }

        public override void afterActivation()
        {
        }

        public override void afterDesactivation()
        {
        }
    }
}
