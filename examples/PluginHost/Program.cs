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
    /// workflow's indexes. PluginHost.exe &lt;plugin name&gt; --admin &lt;workflow&gt; shows the plugin's
    /// admin screen instead and, when it closes, saves its settings and the indexes into the
    /// workflow (the plugin joins a workflow that lacks it; a new workflow holds it alone).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 && args.Length != 3 || args[1] == "--admin" && args.Length != 3)
            {
                Console.Error.WriteLine("Usage: PluginHost.exe <plugin name> <document.xml> [<workflow>] | <plugin name> --admin <workflow>");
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
            var admin = args[1] == "--admin";
            var path = args.Length == 3 ? OBSConst.WORKFLOWS_FOLDER + args[2] + ".wf" : null;
            Workflow workflow = null;
            WorkflowPlugin entry = null;
            if (path != null)
            {
                workflow = admin && !File.Exists(path) ? new Workflow() : WorkflowAPI.LoadWorkflowFromXML(path);
                entry = workflow == null ? null : workflow.WorkflowConfiguration.WorkflowPlugins.Find(p => p.Name == plugin.Name);
                if (entry == null && workflow != null && admin)
                {
                    entry = new WorkflowPlugin { Name = plugin.Name };
                    workflow.WorkflowConfiguration.WorkflowPlugins.Add(entry);
                }
                if (entry == null)
                {
                    Console.Error.WriteLine("No " + plugin.Name + " in workflow " + args[2]);
                    return 1;
                }
                plugin.Config = entry.Config;
                plugin.Outputs = entry.Outputs;
                plugin.IsStartable = entry.IsStartable;
                PluginAPI.ListIndex.Clear();
                PluginAPI.ListIndex.AddRange(workflow.WorkflowConfiguration.Indexes);
            }
            if (admin)
            {
                // The host hands an output PDF documents (its admin screen offers the formats it may
                // convert them to, and saves none without one).
                if (plugin is PluginOutput)
                {
                    ((PluginOutput)plugin).InputType = "PDF";
                }
                plugin.createAdminUI();
                plugin.FillAdminUI();
                plugin.AdminUI.ShowDialog();
                entry.Config = plugin.Config;
                entry.Outputs = plugin.Outputs;
                workflow.WorkflowConfiguration.Indexes = PluginAPI.ListIndex;
                WorkflowAPI.SaveWorkflowToXML(workflow, path);
                Console.WriteLine(plugin.Name + " settings saved in workflow " + args[2]);
                return 0;
            }
            var file = OPI.ObjectXMLSerializer<SerializableDocument>.Load(Path.GetFullPath(args[1]));
            var document = new Document(file);
            document.RelatedFiles.AddRange(file.RelatedFiles);
            if (path != null)
            {
                document.WorkflowName = args[2];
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
