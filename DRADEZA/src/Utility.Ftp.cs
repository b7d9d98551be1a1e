using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using OPI;

namespace DRADEZA
{
    /// <summary>
    /// The naming rules of the output plugins and what they send beside a document. A document
    /// rule (Naming.Value) is the index names joined by "#", their values joined by the Separator;
    /// a folder rule is such levels joined by "/". A part that names no index is kept as text.
    /// </summary>
    public static partial class Utility
    {
        private static readonly char[] IndexSeparator = { '#' };

        /// <summary>
        /// The document's name by the rule; empty when there is no rule.
        /// </summary>
        public static string RenameDocument(Document document, Naming naming)
        {
            if (naming == null || string.IsNullOrEmpty(naming.Value))
            {
                return string.Empty;
            }
            return FileNameOf(document, naming.Value, naming.Separator);
        }

        /// <summary>
        /// The folders under the root, by the rule: "level/level", empty when there is no rule.
        /// </summary>
        public static string BuildSubDirectory(Document document, Naming naming)
        {
            if (naming == null || string.IsNullOrEmpty(naming.Value))
            {
                return string.Empty;
            }
            return string.Join("/", naming.Value.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                                                .Select(level => FileNameOf(document, level, naming.Separator))
                                                .Where(level => level != string.Empty));
        }

        private static string FileNameOf(Document document, string rule, string separator)
        {
            var values = rule.Split(IndexSeparator, StringSplitOptions.RemoveEmptyEntries).Select(part =>
            {
                var index = document.Indexes.FirstOrDefault(i => i.Name == part);
                return index == null ? part : (index.Value ?? string.Empty);
            });
            var name = string.Join(separator ?? string.Empty, values);
            foreach (var c in Path.GetInvalidFileNameChars().Concat(new[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' }))
            {
                name = name.Replace(c, '_');
            }
            return name.Trim();
        }

        /// <summary>
        /// The rule as the naming screens show it: "&lt;&lt;Index&gt;&gt;" for an index, text as it is.
        /// </summary>
        public static string GetDocFormattedName(Naming naming, List<Index> indexes)
        {
            if (naming == null || string.IsNullOrEmpty(naming.Value))
            {
                return string.Empty;
            }
            return FormattedLevel(naming.Value, naming.Separator, indexes);
        }

        public static string GetFolderFormattedName(Naming naming, string concatenatedIndex, List<Index> indexes)
        {
            if (naming == null || string.IsNullOrEmpty(naming.Value))
            {
                return string.Empty;
            }
            return string.Join("/", naming.Value.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                                                .Select(level => FormattedLevel(level, naming.Separator, indexes)));
        }

        private static string FormattedLevel(string rule, string separator, List<Index> indexes)
        {
            return string.Join(separator ?? string.Empty, rule.Split(IndexSeparator, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => indexes != null && indexes.Any(i => i.Name == part) ? "<<" + part + ">>" : part));
        }

        /// <summary>
        /// The workflow's indexes and those the LAD models read, each name once.
        /// </summary>
        public static List<Index> GetAllIndexes(List<Index> listIndex, List<IndexLAD> listIndexesLad)
        {
            var all = new List<Index>(listIndex ?? new List<Index>());
            foreach (var lad in listIndexesLad ?? new List<IndexLAD>())
            {
                if (all.All(i => i.Name != lad.Name))
                {
                    all.Add(new Index { Name = lad.Name, Type = lad.Type.ToString(), PluginProducer = IndexAPI.PluginProducerLadManager });
                }
            }
            return all;
        }

        public static bool CompareOrderedLists(List<string> first, List<string> second)
        {
            return (first ?? new List<string>()).SequenceEqual(second ?? new List<string>());
        }

        /// <summary>
        /// Writes the document's indexes to path + ".xml", the index file sent beside it.
        /// </summary>
        public static void CreateXMLIndexFile(string path, Document document)
        {
            new XDocument(new XElement("Document",
                new XAttribute("File", document.File.Name),
                new XAttribute("Workflow", document.WorkflowName ?? string.Empty),
                document.Indexes.Select(i => new XElement("Index", new XAttribute("Name", i.Name ?? string.Empty), i.Value ?? string.Empty))))
                .Save(path + ".xml");
        }

        /// <summary>
        /// A server name or address is set and well formed.
        /// </summary>
        public static bool IsValidFtpServer(FTPclient ftpClient)
        {
            return ftpClient != null && !string.IsNullOrEmpty(ftpClient.Server) && Uri.CheckHostName(ftpClient.Server) != UriHostNameType.Unknown;
        }

        private static NotifyIcon _notifyIcon;

        /// <summary>
        /// Tells the user how a document went, in the log and, where there is a desktop, by a
        /// balloon of the notification area.
        /// </summary>
        public static void DisplayNotifyIcon(string message, bool isSuccess)
        {
            if (isSuccess)
            {
                LogFileManager.Info(message, typeof(Utility));
            }
            else
            {
                LogFileManager.Error(message, typeof(Utility));
            }
            try
            {
                var icon = _notifyIcon ?? new NotifyIcon { Icon = SystemIcons.Information, Text = OBSConst.PRODUCT_NAME };
                // The icon goes with the process: Mono's finalizer would reach a display already closed.
                GC.SuppressFinalize(icon);
                icon.Visible = true;
                icon.ShowBalloonTip(5000, OBSConst.PRODUCT_NAME, message, isSuccess ? ToolTipIcon.Info : ToolTipIcon.Warning);
                _notifyIcon = icon;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("No notification area", typeof(Utility), ex);
            }
        }

        public static bool DeleteFile(FileInfo file)
        {
            return DeleteFile(file.FullName);
        }

        public static bool DeleteFileFromCancel(FileInfo file)
        {
            return DeleteFileFromCancel(file.FullName);
        }
    }
}
