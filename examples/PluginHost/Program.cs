using System;
using System.IO;
using DRADEZA;

namespace PluginHost
{
    /// <summary>
    /// Example host (the workflow program that loads plugins is not part of this code base): loads
    /// a plugin by name from the bin folder, hands it a DocumentQueue holding the given document
    /// and runs it.
    /// Usage: PluginHost.exe &lt;plugin name&gt; &lt;document&gt; [&lt;workflow&gt;]; with a workflow
    /// (Workflows\&lt;workflow&gt;.wf), the plugin gets the settings saved for it there.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 && args.Length != 3)
            {
                Console.Error.WriteLine("Usage: PluginHost.exe <plugin name> <document> [<workflow>]");
                return 2;
            }
            var plugin = PluginAPI.loadPluginByName(args[0]);
            if (plugin == null)
            {
                Console.Error.WriteLine("No plugin " + args[0] + " in " + OBSConst.BIN_FOLDER);
                return 1;
            }
            var document = new Document(Path.GetFullPath(args[1]));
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
            }
            var documentQueue = new DocumentQueue();
            documentQueue.Queue.Enqueue(document);
            plugin.start(ref documentQueue);
            Console.WriteLine(plugin.Name + " ran; " + documentQueue.Queue.Count + " document(s) handed on");
            return 0;
        }
    }
}
