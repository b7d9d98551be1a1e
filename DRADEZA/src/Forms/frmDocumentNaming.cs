using System.Collections.Generic;

namespace DRADEZA.Forms
{
    /// <summary>
    /// The document naming rule of an output: the indexes whose values make the file name.
    /// </summary>
    public class frmDocumentNaming : NamingForm
    {
        /// <summary>
        /// Set when a rule is saved here, until the output's settings are saved.
        /// </summary>
        public static bool HasChanges;
        public static bool IsConfigured;
        private readonly WindowsOutput _output;

        public frmDocumentNaming(ref FTPOutput output, List<Index> listIndex, List<IndexLAD> listIndexesLad)
            : base(listIndex, listIndexesLad, "frmDocumentNaming.Text")
        {
            if (output.DocumentNaming == null)
            {
                output.DocumentNaming = new Naming(string.Empty, string.Empty, string.Empty);
            }
            _output = output;
            Fill((output.DocumentNaming.Value ?? string.Empty).Split('#'), output.DocumentNaming.Separator);
            NameText = Utility.GetDocFormattedName(output.DocumentNaming, AllIndexes);
        }

        /// <summary>
        /// Each part of the name is one index.
        /// </summary>
        protected override void AddPart()
        {
            foreach (string name in listAvailable.SelectedItems)
            {
                listChosen.Items.Add(name);
            }
        }

        protected override void Save()
        {
            _output.DocumentNaming = new Naming(string.Join("#", Parts), txtSeparator.Text, string.Empty);
            NameText = Utility.GetDocFormattedName(_output.DocumentNaming, AllIndexes);
            HasChanges = true;
            IsConfigured = true;
        }
    }
}
