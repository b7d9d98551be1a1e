using System.Collections.Generic;
using System.Linq;

namespace DRADEZA.Forms.FolderNaming
{
    /// <summary>
    /// The folder naming rule of an output: one folder level per part, a part being one index or
    /// several concatenated with the separator.
    /// </summary>
    public class frmFolderNaming : NamingForm
    {
        public static bool HasChanges;
        public static bool IsConfigured;
        /// <summary>
        /// The concatenated parts of the last rule shown, "#"-joined within a part, "/" between parts.
        /// </summary>
        public static string ConctanedIndex = string.Empty;
        private readonly WindowsOutput _output;

        public frmFolderNaming(ref WindowsOutput output, List<Index> listIndex, List<IndexLAD> listIndexesLad)
            : base(listIndex, listIndexesLad, "frmFolderNaming.Text")
        {
            _output = output;
            Init();
        }

        public frmFolderNaming(ref FTPOutput output, List<Index> listIndex, List<IndexLAD> listIndexesLad)
            : base(listIndex, listIndexesLad, "frmFolderNaming.Text")
        {
            _output = output;
            Init();
        }

        private void Init()
        {
            if (_output.FolderNaming == null)
            {
                _output.FolderNaming = new Naming(string.Empty, string.Empty, string.Empty);
            }
            Fill((_output.FolderNaming.Value ?? string.Empty).Split('/'), _output.FolderNaming.Separator);
            ConctanedIndex = _output.FolderNaming.ConcatenatedIndex ?? string.Empty;
            NameText = Utility.GetFolderFormattedName(_output.FolderNaming, ConctanedIndex, AllIndexes);
        }

        protected override void Save()
        {
            ConctanedIndex = string.Join("/", Parts.Where(p => p.Contains("#")));
            _output.FolderNaming = new Naming(string.Join("/", Parts), txtSeparator.Text, ConctanedIndex);
            NameText = Utility.GetFolderFormattedName(_output.FolderNaming, ConctanedIndex, AllIndexes);
            HasChanges = true;
            IsConfigured = true;
        }
    }
}
