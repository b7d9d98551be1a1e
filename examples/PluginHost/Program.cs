using System;
using System.IO;
using DRADEZA;

namespace PluginHost
{
    /// <summary>
    /// Example host (the workflow program that loads plugins is not part of this code base): loads
    /// a plugin by name from the bin folder, hands it a DocumentQueue holding the given document
    /// and runs it.
    /// Usage: PluginHost.exe &lt;plugin name&gt; &lt;document&gt;
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: PluginHost.exe <plugin name> <document>");
                return 2;
            }
            var plugin = PluginAPI.loadPluginByName(args[0]);
            if (plugin == null)
            {
                Console.Error.WriteLine("No plugin " + args[0] + " in " + OBSConst.BIN_FOLDER);
                return 1;
            }
            var documentQueue = new DocumentQueue();
            documentQueue.Queue.Enqueue(new Document(Path.GetFullPath(args[1])));
            plugin.start(ref documentQueue);
            Console.WriteLine(plugin.Name + " ran; " + documentQueue.Queue.Count + " document(s) handed on");
            return 0;
        }
    }
}
