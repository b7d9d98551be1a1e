/*
 * Holds the document and folder naming choices as two check boxes, each with read-only rule text
 * beside it, and a label for the root folder. The properties only pass values to and from these
 * controls. The rule text changes only through the DocNaming and FolderNaming setters. The two
 * link labels are public so the owning screen can attach the handlers that open the rule editors.
 */
using System.Drawing;
using System.Windows.Forms;
using OPI;

namespace OBSPluginOutputFtp
{
    /// <summary>
    /// The naming part of the output screen: whether documents and folders are named by rules,
    /// the rules as text, and the links that open their editors.
    /// </summary>
    public class uctDocFolderNaming : UserControl
    {
        /// <summary>
        /// Both links use the same caption key and differ only by row position.
        /// </summary>
        public LinkLabel linkLabelDocNaming = new LinkLabel { Left = 330, Top = 22, AutoSize = true };
        public LinkLabel linkLabelFolderNaming = new LinkLabel { Left = 330, Top = 52, AutoSize = true };
        private readonly CheckBox checkBoxDocNaming = new CheckBox { Left = 8, Top = 20, Width = 140 };
        private readonly CheckBox checkBoxFolderNaming = new CheckBox { Left = 8, Top = 50, Width = 140 };
        /// <summary>
        /// Read-only, so users cannot type rules here; the text comes from the setters.
        /// </summary>
        private readonly TextBox txtDocNaming = new TextBox { Left = 150, Top = 20, Width = 170, ReadOnly = true };
        private readonly TextBox txtFolderNaming = new TextBox { Left = 150, Top = 50, Width = 170, ReadOnly = true };
        /// <summary>
        /// Sits above both naming rows; its text is empty until RootFolder is set.
        /// </summary>
        private readonly Label lblRootFolder = new Label { Left = 8, Top = 2, Width = 400 };

        public uctDocFolderNaming()
        {
            Size = new Size(456, 80);
            checkBoxDocNaming.Text = I18n._("uctDocFolderNaming.checkBoxDocNaming");
            checkBoxFolderNaming.Text = I18n._("uctDocFolderNaming.checkBoxFolderNaming");
            linkLabelDocNaming.Text = I18n._("uctDocFolderNaming.linkLabelNaming");
            linkLabelFolderNaming.Text = I18n._("uctDocFolderNaming.linkLabelNaming");
            Controls.AddRange(new Control[] { lblRootFolder, checkBoxDocNaming, txtDocNaming, linkLabelDocNaming, checkBoxFolderNaming, txtFolderNaming, linkLabelFolderNaming });
        }

        /// <summary>
        /// Only reflects the check box. Nothing here ties it to the rule text, so a rule can stay
        /// filled while unchecked.
        /// </summary>
        public bool HasDocNaming
        {
            get { return checkBoxDocNaming.Checked; }
            set { checkBoxDocNaming.Checked = value; }
        }

        public bool HasFolderNaming
        {
            get { return checkBoxFolderNaming.Checked; }
            set { checkBoxFolderNaming.Checked = value; }
        }

        public string DocNaming
        {
            get { return txtDocNaming.Text; }
            set { txtDocNaming.Text = value; }
        }

        public string FolderNaming
        {
            get { return txtFolderNaming.Text; }
            set { txtFolderNaming.Text = value; }
        }

        public string RootFolder
        {
            get { return lblRootFolder.Text; }
            set { lblRootFolder.Text = value; }
        }
    }
}
