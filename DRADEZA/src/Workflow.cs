using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// A workflow (.wf file): its plugins in the order they run.
    /// </summary>
    public class Workflow
    {
        public WorkflowConfiguration WorkflowConfiguration { get; set; }

        public Workflow()
        {
            WorkflowConfiguration = new WorkflowConfiguration();
        }
    }

    public class WorkflowConfiguration
    {
        public List<WorkflowPlugin> WorkflowPlugins { get; set; }
        /// <summary>
        /// The workflow's index definitions, which the running workflow hands its plugins (PluginAPI.ListIndex).
        /// </summary>
        public List<Index> Indexes { get; set; }

        public WorkflowConfiguration()
        {
            WorkflowPlugins = new List<WorkflowPlugin>();
            Indexes = new List<Index>();
        }
    }

    /// <summary>
    /// A plugin's place in a workflow, with the settings saved for it there.
    /// </summary>
    public class WorkflowPlugin
    {
        public string Name { get; set; }
        public XmlSerializableDictionary<string, string> Config { get; set; }
        public List<Output> Outputs { get; set; }
        public bool IsStartable { get; set; }

        public WorkflowPlugin()
        {
            Config = new XmlSerializableDictionary<string, string>();
            Outputs = new List<Output>();
            IsStartable = true;
        }
    }

    public static class WorkflowAPI
    {
        /// <summary>
        /// The serializer knows every Output kind of the loaded assemblies, so a plugin's own
        /// outputs read back as themselves.
        /// </summary>
        private static XmlSerializer Serializer()
        {
            var outputTypes = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                .Where(t => typeof(Output).IsAssignableFrom(t) && t != typeof(Output) && !t.IsAbstract)
                .ToArray();
            return new XmlSerializer(typeof(Workflow), outputTypes);
        }

        /// <summary>
        /// Null when the file is missing or unreadable.
        /// </summary>
        public static Workflow LoadWorkflowFromXML(string path)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    return (Workflow)Serializer().Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Workflow " + path + " could not be read", typeof(WorkflowAPI), ex);
                return null;
            }
        }

        /// <summary>
        /// Writes the workflow in the form LoadWorkflowFromXML reads.
        /// </summary>
        public static void SaveWorkflowToXML(Workflow workflow, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
            {
                Serializer().Serialize(stream, workflow);
            }
        }
    }
}
