/*
 * Keeps per-plugin attributes in memory as a map from plugin name to attributes and mirrors it to
 * the plugins XML file. The map is loaded once when the class is first used. If the file is
 * missing or unreadable, defaults are built from the plugin list and the portal setting files,
 * then saved. Attribute names are stored upper-case and values are compared ignoring case, while
 * plugin names must match exactly. Set and delete calls change memory and write the file only when
 * their save flag is true.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using OPI;

namespace DRADEZA
{
    public static class PluginAttributesManager
    {
        public static PluginAttributes PluginAttributes { get; private set; }
        /// <summary>
        /// Runs autoInit during the class's static initialization, so PluginAttributes is filled
        /// before it is read. The value is 1 when the file loaded and 0 when defaults were used
        /// after an error.
        /// </summary>
        private static int init = autoInit();

        /// <summary>
        /// The default path reads PluginManager.Plugins, so that list must be ready. The
        /// missing-file path and the error path both start from an empty map, mark plugins visible,
        /// record which portal setting files exist, and save.
        /// </summary>
        public static int autoInit()
        {
            try
            {
                if (File.Exists(OBSConst.PLUGINS_FILE))
                {
                    PluginAttributes = ObjectXMLSerializer<PluginAttributes>.Load(OBSConst.PLUGINS_FILE);
                    LogFileManager.Info(string.Format("Load Plug-ins Attributes {0} -->Ok", new FileInfo(OBSConst.PLUGINS_FILE).Name),
                                        typeof(PluginAttributesManager));
                }
                else
                {
                    PluginAttributes = new PluginAttributes();
                    initForFreePlugins(false);
                    initForDefaultOBPortal();
                    SavePlugins();
                    LogFileManager.Info(
                        string.Format(
                            "Plug-ins attributes file was not founded {0}, the defaults attributes is loaded",
                            OBSConst.PLUGINS_FILE), typeof(PluginAttributesManager));
                }
                return 1;
            }
            catch (Exception ex)
            {
                PluginAttributes = new PluginAttributes();
                initForFreePlugins(false);
                initForDefaultOBPortal();
                SavePlugins();
                LogFileManager.Error(
                    string.Format(
                        "Error while reading Plug-ins attributes file {0}, the defaults attributes is loaded",
                        OBSConst.PLUGINS_FILE), typeof(PluginAttributesManager), ex);
                return 0;
            }
        }

        /// <summary>
        /// With true every plugin gets VISIBLE=true; with false only plugins flagged isFree do.
        /// Nothing is set to false, so plugins already visible stay visible. The file is saved once
        /// at the end rather than after each attribute.
        /// </summary>
        public static void initForFreePlugins(bool OBS_isOBSXpress)
        {
            try
            {
                if (OBS_isOBSXpress)
                {
                    foreach (var plugin in PluginManager.Plugins.Values)
                    {
                        SetAttribute(plugin.Name, "VISIBLE", "true", false);
                    }
                }
                else
                {
                    foreach (var plugin in PluginManager.Plugins.Values)
                    {
                        if (plugin.isFree)
                            SetAttribute(plugin.Name, "VISIBLE", "true", false);
                    }
                }


                SavePlugins();
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(PluginAttributesManager), ex);
            }
        }

        /// <summary>
        /// ISCONFIGURED for each portal plugin mirrors whether its settings file exists. Nothing is
        /// saved here, so the caller saves afterwards.
        /// </summary>
        private static void initForDefaultOBPortal()
        {
            try
            {
                if (File.Exists(OBSConst.DMS_SETTING_FILE))
                {
                    SetAttribute(OBSConst.OBSPluginOutputOBPortal, "ISCONFIGURED", "true", false);
                }
                else
                {
                    SetAttribute(OBSConst.OBSPluginOutputOBPortal, "ISCONFIGURED", "false", false);
                }

                if (File.Exists(OBSConst.DMSV4_SETTING_FILE))
                {
                    SetAttribute(OBSConst.OBSPluginOutputOBPortalV4, "ISCONFIGURED", "true", false);
                }
                else
                {
                    SetAttribute(OBSConst.OBSPluginOutputOBPortalV4, "ISCONFIGURED", "false", false);
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(PluginAttributesManager), ex);
            }
        }

        /// <summary>
        /// Does nothing when the map has not been created. Write errors are logged, not thrown.
        /// </summary>
        public static void SavePlugins()
        {
            try
            {
                if (PluginAttributes != null)
                {
                    ObjectXMLSerializer<PluginAttributes>.Save(PluginAttributes, OBSConst.PLUGINS_FILE);
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(PluginAttributesManager), ex);
            }
        }

        /// <summary>
        /// Returns true only when the plugin exists, has the attribute, and its value equals value
        /// ignoring case; a stored "TRUE" matches "true". A null argument or map throws inside the
        /// try and gives false.
        /// </summary>
        public static bool IsAttributeHasValue(string pluginName, string attribute, string value)
        {
            try
            {
                attribute = attribute.ToUpper();
                if (PluginAttributes.PluginsWithAttributes.ContainsKey(pluginName))
                    if (PluginAttributes.PluginsWithAttributes[pluginName].ContainsKey(attribute))
                        if (PluginAttributes.PluginsWithAttributes[pluginName][attribute].ToUpper().Equals(value.ToUpper()))
                            return true;
                        else
                            return false;
                    else
                        return false;
                else
                    return false;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(PluginAttributesManager), ex);
                return false;
            }
        }

        /// <summary>
        /// Skips both the write and the save when the stored value already matches ignoring case,
        /// so setting "True" over "true" keeps "true". Otherwise it updates or adds the upper-cased
        /// attribute, creating the plugin's entry when missing.
        /// </summary>
        public static void SetAttribute(string pluginName, string attribute, string value, bool saveAfterSet)
        {
            try
            {
                if (!IsAttributeHasValue(pluginName, attribute, value))
                {
                    attribute = attribute.ToUpper();
                    if (PluginAttributes.PluginsWithAttributes.ContainsKey(pluginName))
                    {
                        if (PluginAttributes.PluginsWithAttributes[pluginName].ContainsKey(attribute))
                        {
                            PluginAttributes.PluginsWithAttributes[pluginName][attribute] = value;
                        }
                        else
                        {
                            PluginAttributes.PluginsWithAttributes[pluginName].Add(attribute, value);
                        }
                    }
                    else
                    {
                        var atts = new XmlSerializableDictionary<String, String>();
                        atts.Add(attribute, value);
                        PluginAttributes.PluginsWithAttributes.Add(pluginName, atts);
                    }
                    if (saveAfterSet)
                    {
                        SavePlugins();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(PluginAttributesManager), ex);
            }
        }

        /// <summary>
        /// When found, copies the value into value and returns true. When the plugin or attribute
        /// is missing, value keeps what the caller passed and false is returned.
        /// </summary>
        public static bool GetValueOfAttribute(string pluginName, string attribute, ref string value)
        {
            try
            {
                attribute = attribute.ToUpper();
                if (PluginAttributes.PluginsWithAttributes.ContainsKey(pluginName))
                    if (PluginAttributes.PluginsWithAttributes[pluginName].ContainsKey(attribute))
                    {
                        value = PluginAttributes.PluginsWithAttributes[pluginName][attribute];
                        return true;
                    }
                    else
                        return false;
                else
                    return false;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(PluginAttributesManager), ex);
                return false;
            }
        }

        /// <summary>
        /// Removes the attribute if present. With saveAfter true the file is written even when
        /// nothing was removed.
        /// </summary>
        public static void DeleteAttribute(string pluginName, string attribute, bool saveAfter)
        {
            try
            {
                attribute = attribute.ToUpper();
                if (PluginAttributes.PluginsWithAttributes.ContainsKey(pluginName))
                    if (PluginAttributes.PluginsWithAttributes[pluginName].ContainsKey(attribute))
                    {
                        PluginAttributes.PluginsWithAttributes[pluginName].Remove(attribute);
                    }
                if (saveAfter)
                {
                    SavePlugins();
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(PluginAttributesManager), ex);
            }
        }

        /// <summary>
        /// Drops the plugin with all its attributes, following the same save rule as
        /// DeleteAttribute.
        /// </summary>
        public static void DeletePlugin(string pluginName, bool saveAfter)
        {
            try
            {
                if (PluginAttributes.PluginsWithAttributes.ContainsKey(pluginName))
                {
                    PluginAttributes.PluginsWithAttributes.Remove(pluginName);
                }
                if (saveAfter)
                {
                    SavePlugins();
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", typeof(PluginAttributesManager), ex);
            }
        }
    }
}
