using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// Loads plugins from their assemblies in OBSConst.BIN_FOLDER, and holds what the running
    /// workflow shares with its plugins.
    /// </summary>
    public static class PluginAPI
    {
        /// <summary>
        /// The indexes of the running workflow.
        /// </summary>
        public static List<Index> ListIndex = new List<Index>();

        /// <summary>
        /// The portal output plugin of the running workflow, if it has one.
        /// </summary>
        public static Plugin PluginOutputOBPortal;

        /// <summary>
        /// Creates the plugin of the assembly {name}.dll in the bin folder; null when there is none.
        /// </summary>
        public static Plugin loadPluginByName(string name)
        {
            try
            {
                // The path goes with the platform's separator, so the plugin's own assemblies are found beside it.
                var assembly = Assembly.LoadFrom(Path.Combine(OBSConst.BIN_FOLDER, name + ".dll").Replace('\\', Path.DirectorySeparatorChar));
                var type = assembly.GetTypes().First(t => typeof(Plugin).IsAssignableFrom(t) && !t.IsAbstract);
                var plugin = (Plugin)Activator.CreateInstance(type, true);
                plugin.Name = assembly.GetName().Name;
                return plugin;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Plugin " + name + " could not be loaded", typeof(PluginAPI), ex);
                return null;
            }
        }

        public static bool isAdministrated(Plugin plugin)
        {
            return plugin.isAdministrable;
        }
    }

    /// <summary>
    /// Every plugin found in the bin folder, by name.
    /// </summary>
    public static class PluginManager
    {
        private static Dictionary<string, Plugin> _plugins;

        public static Dictionary<string, Plugin> Plugins
        {
            get
            {
                if (_plugins == null)
                {
                    _plugins = new Dictionary<string, Plugin>();
                    foreach (var file in Directory.GetFiles(OBSConst.BIN_FOLDER, "OBSPlugin*.dll"))
                    {
                        var plugin = PluginAPI.loadPluginByName(Path.GetFileNameWithoutExtension(file));
                        if (plugin != null)
                        {
                            _plugins[plugin.Name] = plugin;
                        }
                    }
                }
                return _plugins;
            }
        }
    }
}
