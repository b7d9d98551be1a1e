/*
 * A WinForms dialog that shows an FTP server's folder tree and lets the user pick one folder. The
 * tree starts from one root node labelled OBSConst.DEFAULT_FTP_ROOT. A node lists its sub-folders
 * through FTPclient only the first time it is loaded, and each listed folder gets an empty
 * placeholder child. Select stores the chosen node's backslash-separated FullPath in CurrentPath
 * and ends the dialog with DialogResult.Yes. Cancel ends it with DialogResult.Cancel.
 */
namespace CommonControls
{
    using DRADEZA;
    using OPI;
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Browses the folders of an FTP server from its root ("Root") and returns the one chosen, as
    /// "Root\folder\sub", with DialogResult.Yes.
    /// </summary>
    public class frmFtpServerBrowser : Form
    {
        private readonly string _server;
        private readonly string _user;
        private readonly string _password;
        private readonly string _port;
        private readonly bool _enableSsl;
        /// <summary>
        /// The backslash separator makes FullPath read Root\folder\sub, which LoadFolders turns
        /// back into an FTP path.
        /// </summary>
        private readonly TreeView treeFolders = new TreeView { Left = 10, Top = 10, Width = 330, Height = 300, PathSeparator = @"\" };
        private readonly Button btnSelect = new Button { Left = 160, Top = 320, Width = 85 };
        private readonly Button btnCancel = new Button { Left = 255, Top = 320, Width = 85 };

        public frmFtpServerBrowser(string server, string user, string password, string currentPath, string port, bool enableSsl)
        {
            _server = server;
            _user = user;
            _password = password;
            _port = port;
            _enableSsl = enableSsl;
            CurrentPath = currentPath;
            // FtpEncoding is read on every listing, so a caller can change it after construction
            // and before the form loads.
            FtpEncoding = Encoding.Default;
            Text = I18n._("frmFtpServerBrowser.Text");
            btnSelect.Text = I18n._("frmFtpServerBrowser.btnSelect");
            btnCancel.Text = I18n._("frmNaming.btnCancel");
            ClientSize = new Size(350, 355);
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { treeFolders, btnSelect, btnCancel });
            treeFolders.BeforeExpand += (s, e) => LoadFolders(e.Node);
            btnSelect.Click += (s, e) =>
            {
                // With no node selected, Select does nothing and the dialog stays open.
                if (treeFolders.SelectedNode != null)
                {
                    CurrentPath = treeFolders.SelectedNode.FullPath;
                    DialogResult = DialogResult.Yes;
                }
            };
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
        }

        public Encoding FtpEncoding { get; set; }

        public string CurrentPath { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The root is listed straight away. The Expand that follows raises BeforeExpand, but
            // LoadFolders returns early because the root's Tag is already set.
            var root = treeFolders.Nodes.Add(OBSConst.DEFAULT_FTP_ROOT);
            LoadFolders(root);
            root.Expand();
            treeFolders.SelectedNode = root;
        }

        /// <summary>
        /// Lists the sub-folders of the node's folder once; a placeholder child keeps a folder
        /// expandable until it is opened.
        /// </summary>
        private void LoadFolders(TreeNode node)
        {
            // Tag marks a node as already listed, so expanding it again does not fetch its folders
            // a second time.
            if (node.Tag != null)
            {
                return;
            }
            // Tag is set before the request, so a listing that fails is not retried on the next
            // expansion.
            node.Tag = true;
            // Removes the empty placeholder child that was added when this node was listed under
            // its parent.
            node.Nodes.Clear();
            try
            {
                // Drops the root label and turns backslashes into slashes. For example, with root
                // label Root the node Root\in\scans gives /in/scans, and the root itself gives an
                // empty path.
                var path = node.FullPath.Substring(OBSConst.DEFAULT_FTP_ROOT.Length).Replace(@"\", "/");
                var client = new FTPclient(_server, _user, _password, _enableSsl, _port, FtpEncoding, path);
                foreach (var folder in client.ListDirectories(client.CurrentDirectory))
                {
                    // The empty child makes the tree draw an expand box before the folder's
                    // contents are known.
                    node.Nodes.Add(folder).Nodes.Add(string.Empty);
                }
            }
            catch (Exception ex)
            {
                // On failure the node keeps only the children added before the error, which may be
                // none.
                LogFileManager.Error("", GetType(), ex);
            }
        }
    }
}
