using System;
using System.IO;
using System.Linq;
using DRADEZA;

namespace PluginHost
{
    /// <summary>
    /// Example host (the workflow program that loads plugins is not part of this code base): starts
    /// the log and the texts, loads a plugin by name from the bin folder, hands it a DocumentQueue
    /// holding the document of the given document XML (as the capture programs hand one on) and
    /// runs it, then prints each document it hands on with its index values and error.
    /// Usage: PluginHost.exe &lt;plugin name&gt; &lt;document.xml&gt; [&lt;workflow&gt;]; with a workflow
    /// (Workflows\&lt;workflow&gt;.wf), the plugin gets the settings saved for it there and the
    /// workflow's indexes.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 && args.Length != 3)
            {
                Console.Error.WriteLine("Usage: PluginHost.exe <plugin name> <document.xml> [<workflow>]");
                return 2;
            }
            Utility.InitLog();
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            OPI.I18n.init(OPI.PreferencesManager.GetValueOfAttribute(OBSConst.PREF_CURRENT_CULTURE), OBSConst.PREF_CURRENT_CULTURE_DEFAULT, OBSConst.I18N_FILE);
            var plugin = PluginAPI.loadPluginByName(args[0]);
            if (plugin == null)
            {
                Console.Error.WriteLine("No plugin " + args[0] + " in " + OBSConst.BIN_FOLDER);
                return 1;
            }
            var file = OPI.ObjectXMLSerializer<SerializableDocument>.Load(Path.GetFullPath(args[1]));
            var document = new Document(file);
            document.RelatedFiles.AddRange(file.RelatedFiles);
            if (args.Length == 3)
            {
                var workflow = WorkflowAPI.LoadWorkflowFromXML(OBSConst.WORKFLOWS_FOLDER + args[2] + ".wf");
                var entry = workflow == null ? null : workflow.WorkflowConfiguration.WorkflowPlugins.Find(p => p.Name == plugin.Name);
                if (entry == null)
                {
                    Console.Error.WriteLine("No " + plugin.Name + " in workflow " + args[2]);
                    return 1;
                }
                document.WorkflowName = args[2];
                plugin.Config = entry.Config;
                plugin.Outputs = entry.Outputs;
                plugin.IsStartable = entry.IsStartable;
                PluginAPI.ListIndex.Clear();
                PluginAPI.ListIndex.AddRange(workflow.WorkflowConfiguration.Indexes);
            }
            var documentQueue = new DocumentQueue();
            documentQueue.Queue.Enqueue(document);
            plugin.start(ref documentQueue);
            Console.WriteLine(plugin.Name + " ran; " + documentQueue.Queue.Count + " document(s) handed on");
            foreach (var done in documentQueue.Queue)
            {
                Console.WriteLine(done.File.Name + ": " + string.Join(", ", done.Indexes.Select(i => i.Name + "=" + i.Value)) +
                                  (string.IsNullOrEmpty(done.MSQErrorMsg) ? string.Empty : " | error: " + done.MSQErrorMsg));
            }
            return 0;
        }
    }
}
