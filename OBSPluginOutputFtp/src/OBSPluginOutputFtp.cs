/*
 * Uploads queued documents to an FTP server and gives administrators a form for setting up one FTP
 * output per model. createAdminUI builds the form and wires its events. FillAdminUI and the model
 * combo box load the edited output into _currentOutput and copy it into the form; Validate (on
 * closing) and SaveConfiguration compare the form against it and store it in Outputs with an
 * encrypted password. At run time, start(ref DocumentQueue) picks the output for each document,
 * decrypts the password, connects, and uploads through Upload. Upload applies the naming rules,
 * builds subfolders, picks a free numeric suffix and can also upload an XML index. Documents that
 * are not sent are copied into an OBSOutputFtp subfolder and put back on the message queue with an
 * error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRADEZA;
using DRADEZA.Forms;
using DRADEZA.Forms.FolderNaming;
using OPI;
using System.IO;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using OBSLicenceManager;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Threading;

namespace OBSPluginOutputFtp
{
    public class OBSPluginOutputFtp : PluginOutput
    {
        /// <summary>
        /// Turns a stored encoding name into an Encoding. A null or empty name gives
        /// Encoding.Default, and any other name goes to Encoding.GetEncoding, which throws for
        /// unknown names. SaveConfiguration passes the form encoding's WebName and SendToFtp passes
        /// the stored FtpEncoding; both catch the exception.
        /// </summary>
        private Encoding GetFtpEncoding(string fTPEncoding)
        {
            if (string.IsNullOrEmpty(fTPEncoding))
            {
                return Encoding.Default;
            }
            else
            {
                return Encoding.GetEncoding(fTPEncoding);
            }
        }
        public frmFtpOutPutSetting frmFtpSettings;
        /// <summary>
        /// The combo box index that comboBoxCheckedModels_SelectedIndexChanged last settled on. It
        /// stays -1 until that handler has run once, which keeps the first selection from prompting
        /// to save. It is also the index restored when the user cancels a switch or a save fails.
        /// </summary>
        private int _comboboxSelectedIndex = -1;
        /// <summary>
        /// Set at the start of each batch and after an upload throws, and cleared after a
        /// successful upload and by stop. It decides whether a failed document raises a tray
        /// notification. So after one successful upload in a batch, later failures stay silent
        /// until an upload throws or a new batch starts.
        /// </summary>
        bool _isStarting;
        /// <summary>
        /// The output being edited in the admin form. FillAdminUI, the combo box handler and
        /// GetCurrentOutput replace it. SaveConfiguration adds this same instance to Outputs, so
        /// later edits to it also reach the stored entry.
        /// </summary>
        FTPOutput _currentOutput;
        /// <summary>
        /// The stored output whose IdModel matches the model selected in the combo box, refreshed
        /// after every selection change. GetCurrentOutput(models, ...) copies it when more than one
        /// model exists, and it is null while nothing is selected.
        /// </summary>
        FTPOutput _selectedOutput;
        /// <summary>
        /// Set by the keywords dialog when the chosen index list differs from the stored one.
        /// HasModifications counts it as a change, and SaveConfiguration clears it after a
        /// successful save.
        /// </summary>
        bool _hasChangeIndexesToKeyWords;
        /// <summary>
        /// Merged index list built from ListIndex and the form's ListIndexesLad. It is rebuilt
        /// before naming text is formatted, because Utility.GetDocFormattedName and
        /// GetFolderFormattedName need it, as do the two naming comparison methods.
        /// </summary>
        List<Index> _listAllIndex;
        /// <summary>
        /// Starts with no outputs and not configured. The version numbers come from the file
        /// version of the executing assembly; getVersion joins them.
        /// </summary>
        public OBSPluginOutputFtp()
        {
            Outputs = new List<Output>();
            isAdministrable = false;
            isFree = false;
            IsToGED = true;
            IsConfigured = false;
            FriendlyName = "FTP Output";
            OBS_ProductID = 12;
            OBS_ProductName = Assembly.GetExecutingAssembly().GetName().Name;
            OBS_ProductMajorVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMajorPart;
            OBS_ProductMinorVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMinorPart;
            OBS_ProductBuildVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileBuildPart;
            OBS_ProductEncryptionKey = "YOUR_PRODUCT_ENCRYPTION_KEY";
            OBS_ProductPersistenceKey = "{DBE719DD-1C6D-4011-829F-FBF1C4A143DE}";
        }

        public void run()
        {
        }
        /// <summary>
        /// Return inforamtion about the plugin
        /// </summary>
        /// <returns></returns>
        public override string getInfo()
        {
            return I18n._("FtpOutput.PluginInfo");
        }
        /// <summary>
        /// Return the plugin version
        /// </summary>
        /// <returns></returns>
        public override string getVersion()
        {
            // Joins the three file-version parts with dots, for example major 2, minor 1 and build
            // 7 give "2.1.7".
            return OBS_ProductMajorVersion + "." + OBS_ProductMinorVersion + "." + OBS_ProductBuildVersion;
        }
        /// <summary>
        /// Return plugin last modificatio date
        /// </summary>
        /// <returns></returns>
        public override string getLastModificationDate()
        {
            return "";
        }
        /// <summary>
        /// configuration de la classe
        /// </summary>
        /// <returns></returns>
        public override bool configure()
        {

            // The plugin Name is set to the executing assembly's name. Any exception is logged and
            // reported as a failed configuration by returning false.
            try
			{
                var assembly = Assembly.GetExecutingAssembly();
                Name = assembly.GetName().Name;
				return true;
			}
			catch (Exception ex)
            {

                LogFileManager.Error("configure plugin error :" + ex.Message, this.GetType(), ex);
                return false;
            }
        }

        /// <summary>
        /// Destructor of the class
        /// </summary>
        /// <param name="ParamCollection"></param>
        public override void finalizePlugin(params object[] ParamCollection)
        {
            
        }


        /// <summary>
        /// create the user interface for dispkay information about plugin
        /// </summary>
        public override void createInfoUI()
        {
            
        }



        public override void createAdminUI()
        {

            // The form is built only here, and FillAdminUI calls this when AdminUI is still null.
            // The Closing subscription routes every close through Validate, so the user can be
            // asked to save or to stay on the form.
            AdminUI = new frmFtpOutPutSetting();

            (AdminUI as frmFtpOutPutSetting).BtnValider.Click += btnValider_Click;
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.linkLabelDocNaming.Click += linkLabelDocNaming_LinkClicked;
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.linkLabelFolderNaming.Click += linkLabelFolderNaming_LinkClicked;
            (AdminUI as frmFtpOutPutSetting).LinkLabelPdfKeyWord.Click += linkLabelPdfKeyWord_LinkClicked;
            (AdminUI as frmFtpOutPutSetting).ComboBoxCheckedModels.SelectedIndexChanged += comboBoxCheckedModels_SelectedIndexChanged;
            (AdminUI as frmFtpOutPutSetting).Closing += frmFtpOutPutSetting_Closing;
        }
        /// <summary>
        /// Exceptions from Validate are only logged, and the form then closes unless Validate had
        /// already set e.Cancel.
        /// </summary>
        private void frmFtpOutPutSetting_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                Validate(e);
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Une erreur est survenue lors de la fermeture de la fenêtre", this.GetType(), ex);
            }
        }

        /// <summary>
        /// Prompts only when HasModifications finds a difference and InputType is set. Yes saves,
        /// and a failed save keeps the form open. No lets it close without saving. Cancel keeps it
        /// open. Whatever the answer, IsConfigured is then recomputed from what is stored in
        /// Outputs, not from the form.
        /// </summary>
        private void Validate(CancelEventArgs e)
        {
            try
            {
                if (HasModifications() && !string.IsNullOrEmpty(InputType))
                {

                    var resultMessage = MessageBox.Show(I18n._("MappingViewModel.SaveModification"), I18n._("Confirmation"), MessageBoxButtons.YesNoCancel);

                    if (resultMessage == DialogResult.Yes)
                    {
                        if (!SaveConfiguration())
                        {
                            e.Cancel = true;
                            return;
                        }

                    }
                    else if (resultMessage == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // With models listed, the plugin counts as configured only when every stored
                // output is flagged IsConfiguredModel and there are at least as many outputs as
                // models. For example, 3 models and 2 configured outputs give false.
                if ((AdminUI as frmFtpOutPutSetting).ComboBoxCheckedModels.Items.Count > 0)
                {
                    IsConfigured = Outputs.Cast<FTPOutput>().All(m => m.IsConfiguredModel);

                    if (Outputs.Count < (AdminUI as frmFtpOutPutSetting).ComboBoxCheckedModels.Items.Count)
                    {
                        IsConfigured = false;
                    }
                }
                else if (Outputs.Count == 0)
                {
                    IsConfigured = false;
                }
                else
                {
                    IsConfigured = ((FTPOutput)Outputs[0]).IsConfiguredModel;
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Validate method", GetType(), ex);
            }

        }

        /// <summary>
        /// Validates the form, checks the FTP connection, and then writes the form values into
        /// _currentOutput, which replaces any stored output with the same IdModel. IsConfigured is
        /// cleared first, so every failure path leaves it false; only the success path at the end
        /// sets it back to true.
        /// </summary>
        private bool SaveConfiguration()
        {
            FTPclient FtpClient = null;
            IsConfigured = false;
            try
            {
                // An empty port passes through to FTPclient as an empty string. Non-numeric text
                // such as "21a" is rejected before any connection attempt.
                if (!string.IsNullOrEmpty((AdminUI as frmFtpOutPutSetting).FtpPort) && !(int.TryParse((AdminUI as frmFtpOutPutSetting).FtpPort, out var Port)))
                {
                    MessageBox.Show(I18n._("frmServers.msg.ErrorConnexionFtp"),
                        I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                bool enableSSL = (AdminUI as frmFtpOutPutSetting).EnableSSl;
                // The client uses the form's server, credentials, SSL flag, port, encoding (by
                // WebName) and selected path. It exists only to check the connection and to read
                // back the current directory.
                FtpClient = new FTPclient((AdminUI as frmFtpOutPutSetting).FtpServer, (AdminUI as frmFtpOutPutSetting).FtpUser, (AdminUI as frmFtpOutPutSetting).FtpUserPwd, enableSSL, (AdminUI as frmFtpOutPutSetting).FtpPort, GetFtpEncoding((AdminUI as frmFtpOutPutSetting).EncodingFtp.WebName.ToString()), (AdminUI as frmFtpOutPutSetting).FtpSelectedPath);

                // Both the input and output types must be non-blank and Utility.IsValidFtpServer
                // must accept the client. Only then is the live connection checked, and each
                // failure shows its own message.
                if ((AdminUI as frmFtpOutPutSetting).UctOutputConfig.InputType.Trim() != string.Empty
                         && (AdminUI as frmFtpOutPutSetting).UctOutputConfig.OutputType.Trim() != string.Empty && Utility.IsValidFtpServer(FtpClient))
                {

                    if (FtpClient.CheckFtpConnection())
                    {
                        // A missing current output is created fresh. IdModel is taken from the
                        // selected model only when it is not already set, so an output that
                        // already belongs to a model keeps it.
                        if (_currentOutput == null)
                        {
                            _currentOutput = new FTPOutput();

                        }
                        if ((AdminUI as frmFtpOutPutSetting).SelectedModel != null && _currentOutput.IdModel == null)
                        {
                            _currentOutput.IdModel = (AdminUI as frmFtpOutPutSetting).SelectedModel.Id;
                        }
                        _currentOutput.XMLFileIndex = (AdminUI as frmFtpOutPutSetting).XMLFtp.ToString();
                        // RootFolder is taken from the client's CurrentDirectory rather than the
                        // raw form text. HasModifications compares it against the form path with a
                        // trailing "/" added.
                        _currentOutput.RootFolder = FtpClient.CurrentDirectory;
                        _currentOutput.DocFormat = (AdminUI as frmFtpOutPutSetting).UctOutputConfig.OutputType;
                        _currentOutput.DocQuality = (AdminUI as frmFtpOutPutSetting).UctOutputConfig.DocQuality;
                        _currentOutput.DocType = (AdminUI as frmFtpOutPutSetting).UctOutputConfig.DocType;
                        _currentOutput.FtpEncoding = (AdminUI as frmFtpOutPutSetting).EncodingFtp.WebName;                      
                        _currentOutput.FtpPort = (AdminUI as frmFtpOutPutSetting).FtpPort;
                        // Boolean options are stored as their ToString text ("True" or "False").
                        // Later reads parse them back with bool.Parse, which rejects other text.
                        _currentOutput.EnableSSl = (AdminUI as frmFtpOutPutSetting).EnableSSl.ToString();
                        _currentOutput.FtpServer = (AdminUI as frmFtpOutPutSetting).FtpServer;
                        _currentOutput.FtpUser = (AdminUI as frmFtpOutPutSetting).FtpUser;
                        _currentOutput.FtpUserPwd = (AdminUI as frmFtpOutPutSetting).FtpUserPwd;
                        _currentOutput.XMLFtp = (AdminUI as frmFtpOutPutSetting).XMLFtp.ToString();
                        _currentOutput.AddIndexesToKeywords = (AdminUI as frmFtpOutPutSetting).CheckBoxPdfKeyWord.Checked.ToString();
                        // When PDF keywords are switched off, the chosen index list is emptied so
                        // that stale selections are not stored.
                        if (!bool.Parse(_currentOutput.AddIndexesToKeywords))
                        {
                            _currentOutput.SelectedIndexes = new List<string>();
                        }

                        // Document naming is reset to an empty Naming when it is disabled or its
                        // text is empty. Otherwise the Naming written by the naming dialog, which
                        // received _currentOutput by ref, is kept.
                        if (!(AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasDocNaming ||
                           ((AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasDocNaming && string.IsNullOrEmpty((AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.DocNaming)))
                        {
                            _currentOutput.DocumentNaming = new Naming();
                        }

                        if (!(AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasFolderNaming ||
                            ((AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasFolderNaming && string.IsNullOrEmpty((AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.FolderNaming)))
                        {
                            _currentOutput.FolderNaming = new Naming();
                        }

                        // Any stored output with the same IdModel is removed before the current
                        // one is added. The == test on two null ids is true, so with no model the
                        // single unassigned output is replaced instead of duplicated.
                        _currentOutput.IsConfiguredModel = true;
                        var outputToModify = (FTPOutput)Outputs.FirstOrDefault(o => o.IdModel == _currentOutput.IdModel);
                        if (outputToModify != null)
                        {
                            Outputs.Remove(outputToModify);
                        }
                        // The password is encrypted on the same instance that goes into Outputs,
                        // so _currentOutput now holds the encrypted text. HasModifications copes
                        // with this through its Base64 check.
                        _currentOutput.FtpUserPwd = Utility.EncryptString(_currentOutput.FtpUserPwd);
                        Outputs.Add(_currentOutput);                        
                        MessageBox.Show(I18n._("OBSPluginOutputWindowsFolder.Msg.SaveConfiguration"), I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                      
                        // Clearing the keyword flag and the static HasChanges flags of both naming
                        // forms makes HasModifications stop reporting the changes just saved.
                        if (_hasChangeIndexesToKeyWords)
                        {
                            _hasChangeIndexesToKeyWords = false;
                        }
                        frmDocumentNaming.HasChanges = false;
                        frmFolderNaming.HasChanges = false;
                        IsConfigured = true;
                        return true;
                    }
                    else
                    {
                        FtpClient = null;
                        MessageBox.Show(I18n._("frmServers.msg.ErrorConnexionFtp"),
                        I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(I18n._("frmServers.msg.Fillallparameters"),
                        I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FtpClient = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                FtpClient = null;
                LogFileManager.Error("SaveConfiguration method ", GetType(), ex);
                MessageBox.Show(I18n._("OBSPluginOutputWindowsFolder.Msg.ErrorSavingConfiguration"),
                I18n._("frmMain.msg.Information"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        /// <summary>
        /// Returns false when no output is being edited. Each stored field is compared only when it
        /// is non-null, so the unset fields of a new output never count as changes. Any one
        /// differing field, naming change or keyword change returns true.
        /// </summary>
        private bool HasModifications()
        {
            if (_currentOutput != null)
            {
                var tempFtpEncoding = (AdminUI as frmFtpOutPutSetting).FTPEncoding;
                var tempEncodingFtp = (AdminUI as frmFtpOutPutSetting).EncodingFtp;
                // The form path gets a trailing "/" before it is compared with the stored
                // RootFolder; for example "/in" becomes "/in/".
                var tempFtpSelectedpath = (AdminUI as frmFtpOutPutSetting).FtpSelectedPath.EndsWith("/") ? (AdminUI as frmFtpOutPutSetting).FtpSelectedPath :
                         (AdminUI as frmFtpOutPutSetting).FtpSelectedPath + "/";
                string tempFtpUserPwd;

                // If the stored password parses as Base64 it is treated as already encrypted, and
                // the form text is encrypted before the comparison. Otherwise both are compared as
                // plain text. The encrypted branch finds no change only when encrypting the same
                // text gives the same string that was stored.
                try
                {
                    Convert.FromBase64String(_currentOutput.FtpUserPwd);
                    tempFtpUserPwd = Utility.EncryptString((AdminUI as frmFtpOutPutSetting).FtpUserPwd);
                }
                catch
                {
                    tempFtpUserPwd = (AdminUI as frmFtpOutPutSetting).FtpUserPwd;
                }

                // bool.Parse on the stored SSL and XML flags throws for text other than "True" or
                // "False". The exception goes to the caller, whose catch block logs it in Validate
                // or resets the form in the combo box handler.
                if ((_currentOutput.FtpServer != null && _currentOutput.FtpServer != (AdminUI as frmFtpOutPutSetting).FtpServer)
                    || (_currentOutput.FtpUser != null && _currentOutput.FtpUser != (AdminUI as frmFtpOutPutSetting).FtpUser)
                    || (_currentOutput.FtpUserPwd != null && _currentOutput.FtpUserPwd != tempFtpUserPwd)
                    || (_currentOutput.RootFolder != null && _currentOutput.RootFolder != tempFtpSelectedpath)
                     || (_currentOutput.FtpPort != null && _currentOutput.FtpPort != (AdminUI as frmFtpOutPutSetting).FtpPort)
                    || (_currentOutput.EnableSSl != null && bool.Parse(_currentOutput.EnableSSl) != (AdminUI as frmFtpOutPutSetting).EnableSSl)
                     || (_currentOutput.XMLFtp != null && bool.Parse(_currentOutput.XMLFtp) != (AdminUI as frmFtpOutPutSetting).XMLFtp)
                    || (_currentOutput.FtpEncoding != null && _currentOutput.FtpEncoding != (AdminUI as frmFtpOutPutSetting).EncodingFtp.WebName)
                    || _currentOutput.FolderNaming != null && HasFolderNamingModification()
                    || _currentOutput.DocumentNaming != null && HasDocNamingModification()
                    || _hasChangeIndexesToKeyWords
                    || (_currentOutput.DocFormat != null && _currentOutput.DocFormat != (AdminUI as frmFtpOutPutSetting).UctOutputConfig.OutputType)
                    || (_currentOutput.DocType != null && _currentOutput.DocType != (AdminUI as frmFtpOutPutSetting).UctOutputConfig.DocType)
                    || (_currentOutput.DocQuality != null && _currentOutput.DocQuality != (AdminUI as frmFtpOutPutSetting).UctOutputConfig.DocQuality))

                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// With document naming enabled, the static HasChanges flag of the naming dialog wins.
        /// Otherwise the stored naming is formatted with _listAllIndex and compared with the form
        /// text. With naming disabled, the raw stored Value is compared. Any exception, for example
        /// a null DocumentNaming, counts as no change.
        /// </summary>
        private bool HasDocNamingModification()
        {
            try
            {
                if ((AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasDocNaming)
                {
                    if (frmDocumentNaming.HasChanges)
                    {
                        return true;
                    }
                    else
                    {
                        return Utility.GetDocFormattedName(_currentOutput.DocumentNaming, _listAllIndex) != (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.DocNaming;
                    }
                }
                else
                {
                    return _currentOutput.DocumentNaming.Value != (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.DocNaming;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// In the folder-naming branch it compares the document naming text.
        /// </summary>
        private bool HasFolderNamingModification()
        {
            try
            {
                if ((AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasFolderNaming)
                {
                    if (frmFolderNaming.HasChanges)
                    {
                        return true;
                    }
                    else
                    {
                        return Utility.GetDocFormattedName(_currentOutput.DocumentNaming, _listAllIndex) != (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.DocNaming;
                    }
                }
                else
                {
                    // With folder naming disabled, the stored FolderNaming Value is compared
                    // directly with the form's folder naming text. As in the document variant, an
                    // exception counts as no change.
                    return _currentOutput.FolderNaming.Value != (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.FolderNaming;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Acts only when the PDF keyword box is both enabled and checked. For a configured model,
        /// _currentOutput is first reloaded by GetCurrentOutput, which returns the stored instance
        /// itself, so the selection made below is written straight into Outputs.
        /// </summary>
        private void linkLabelPdfKeyWord_LinkClicked(object sender, EventArgs e)
        {
            if ((AdminUI as frmFtpOutPutSetting).CheckBoxPdfKeyWord.Enabled && (AdminUI as frmFtpOutPutSetting).CheckBoxPdfKeyWord.Checked)
            {
                if (_currentOutput.IsConfiguredModel)
                {
                    GetCurrentOutput();
                }
                var frmIndexesToKeywords = new frmIndexesToKeywords(_currentOutput.SelectedIndexes, ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad);
                frmIndexesToKeywords.ShowDialog();

                // The change flag is computed before the current list is cleared and replaced,
                // because afterwards there would be nothing left to compare against.
                _hasChangeIndexesToKeyWords = !Utility.CompareOrderedLists(_currentOutput.SelectedIndexes, frmIndexesToKeywords.SelectedIndexes);
                _currentOutput.SelectedIndexes.Clear();
                _currentOutput.SelectedIndexes = frmIndexesToKeywords.SelectedIndexes;
            }
        }
        /// <summary>
        /// Opens the folder naming dialog only when folder naming is enabled. If the dialog type is
        /// not yet configured and the output is a saved model, the stored output is reloaded first.
        /// _listAllIndex is rebuilt so that the later comparison in HasFolderNamingModification
        /// formats with the current indexes.
        /// </summary>
        private void linkLabelFolderNaming_LinkClicked(object sender, EventArgs e)
        {
            if ((AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasFolderNaming)
            {

                if (!frmFolderNaming.IsConfigured && _currentOutput.IsConfiguredModel)
                {
                    GetCurrentOutput();
                }

                _listAllIndex = Utility.GetAllIndexes(ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad);

                // Holds the FolderNaming reference from before the dialog's constructor runs. The
                // constructor gets _currentOutput by ref, and the next assignment after it puts
                // this reference back, so anything the constructor stored there is undone before
                // the dialog is shown.
                WindowsOutput copy = new WindowsOutput
                {
                    FolderNaming = _currentOutput.FolderNaming
                };


                var frm = new frmFolderNaming(ref _currentOutput, ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad);

                _currentOutput.FolderNaming = copy.FolderNaming;

                frm.ShowDialog();

                (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.FolderNaming = frm.NameText;
            }
        }

        /// <summary>
        /// Same flow as the folder naming link but for document naming: optional reload, rebuilt
        /// index list, FolderNaming-style snapshot and restore around the constructor, modal
        /// dialog, then the text written back to the form.
        /// </summary>
        private void linkLabelDocNaming_LinkClicked(object sender, EventArgs e)
        {
            if ((AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasDocNaming)
            {
                if (!frmDocumentNaming.IsConfigured && _currentOutput.IsConfiguredModel)
                {
                    GetCurrentOutput();
                }

                _listAllIndex = Utility.GetAllIndexes(ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad);

                WindowsOutput copy = new WindowsOutput
                {
                    DocumentNaming = _currentOutput.DocumentNaming
                };


                var frm = new frmDocumentNaming(ref _currentOutput, ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad);

                _currentOutput.DocumentNaming = copy.DocumentNaming;

                frm.ShowDialog();

                (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.DocNaming = frm.NameText;

            }
        }
        /// <summary>
        /// Prompts to save only when switching away from a settled, different model that has
        /// unsaved changes. When the previous index is restored after a Cancel or a failed save,
        /// the event fires again. In that nested call the index equals _comboboxSelectedIndex, so
        /// no second prompt appears.
        /// </summary>
        private void comboBoxCheckedModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_currentOutput != null && _currentOutput.IdModel != null &&
                    (AdminUI as frmFtpOutPutSetting).SelectedModel != null && _currentOutput.IdModel != (AdminUI as frmFtpOutPutSetting).SelectedModel.Id
                 && (sender as ComboBox).SelectedIndex != _comboboxSelectedIndex && _comboboxSelectedIndex != -1 && HasModifications())
                {
                    var resultMessage = MessageBox.Show(I18n._("MappingViewModel.SaveModification"), I18n._("Confirmation"), MessageBoxButtons.YesNoCancel);

                    if (resultMessage == DialogResult.Yes)
                    {
                        if (!SaveConfiguration() && _comboboxSelectedIndex != (sender as ComboBox).SelectedIndex)
                        {
                            (sender as ComboBox).SelectedIndex = _comboboxSelectedIndex;
                            return;
                        }

                    }
                    else if (resultMessage == DialogResult.Cancel && _comboboxSelectedIndex != (sender as ComboBox).SelectedIndex)
                    {
                        (sender as ComboBox).SelectedIndex = _comboboxSelectedIndex;
                        return;
                    }

                }

                // An index of -1 is forced to 0, which raises this event again before this call
                // goes on with index 0. With an empty list the assignment throws, and the catch
                // block resets the form through InitUi(true).
                if ((sender as ComboBox).SelectedIndex.Equals(-1))
                {
                    (sender as ComboBox).SelectedIndex = 0;
                }

                // Looks up the stored output for the selected model's Id. If one is found, its
                // values fill the form and both naming options are switched on. If none is found,
                // a new output bound to that model, with the form's current output type, is
                // created and the form is reset through InitUi(false).
                _currentOutput = (FTPOutput)Outputs.FirstOrDefault(o => o.IdModel == ((Model)(sender as ComboBox).Items[(sender as ComboBox).SelectedIndex]).Id);
                (AdminUI as frmFtpOutPutSetting).UctOutputConfig.InputType = InputType;
                if (_currentOutput != null)
                {
                    (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.RootFolder = _currentOutput.RootFolder;
                    (AdminUI as frmFtpOutPutSetting).UctOutputConfig.OutputType = _currentOutput.DocFormat;
                    (AdminUI as frmFtpOutPutSetting).Output = _currentOutput.DocFormat;
                    (AdminUI as frmFtpOutPutSetting).UctOutputConfig.DocQuality = _currentOutput.DocQuality;
                    (AdminUI as frmFtpOutPutSetting).UctOutputConfig.DocType = _currentOutput.DocType;                   
                    (AdminUI as frmFtpOutPutSetting).XMLFtp = string.IsNullOrEmpty(_currentOutput.XMLFtp) ? false : bool.Parse(_currentOutput.XMLFtp);
                    _listAllIndex = Utility.GetAllIndexes(ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad);
                    (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.DocNaming = Utility.GetDocFormattedName(_currentOutput.DocumentNaming, _listAllIndex);
                    (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasDocNaming = true;
                    (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.FolderNaming = Utility.GetFolderFormattedName(_currentOutput.FolderNaming, frmFolderNaming.ConctanedIndex, _listAllIndex);
                    (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasFolderNaming = true;
                    (AdminUI as frmFtpOutPutSetting).CheckBoxPdfKeyWord.Checked = bool.Parse(_currentOutput.AddIndexesToKeywords);
                }
                else
                {
                    var newOutput = new FTPOutput();
                    newOutput.IdModel = (AdminUI as frmFtpOutPutSetting).SelectedModel.Id;
                    newOutput.DocFormat = (AdminUI as frmFtpOutPutSetting).UctOutputConfig.OutputType;
                    _currentOutput = newOutput;
                    InitUi(false);
                }


            }
            catch (Exception ex)
            {
                LogFileManager.Error("Une erreur est survenue lors du chargement des informations.", GetType(), ex);
                InitUi(true);
            }

            // Recorded after the try/catch, so even a failed load becomes the baseline for the
            // next change. _selectedOutput is recomputed from the stored outputs and is null when
            // nothing is selected.
            _comboboxSelectedIndex = (sender as ComboBox).SelectedIndex;
            _selectedOutput = _comboboxSelectedIndex == -1 ? null : (FTPOutput)Outputs.FirstOrDefault(o => o.IdModel == ((Model)(sender as ComboBox).Items[_comboboxSelectedIndex]).Id);

        }

        public override void createExecutionUI()
        {
            
        }

        public override void start()
        {
            
        }

        /// <summary>
        /// Processes a snapshot of the queue. Each document that is not ignored is either uploaded
        /// and deleted, or copied into the OBSOutputFtp subfolder and resent to the queue. Files
        /// missing from disk are resent without an upload attempt. Any exception stops the rest of
        /// the batch, and only the log records it.
        /// </summary>
        public override void start(ref DocumentQueue documentQueue)
        {
            // Any exception ends the rest of the batch; the finishing log line is still written
            // after the catch.
            try
            {
                LogFileManager.Info("Debut de plugin FTP Output", this.GetType());
                _isStarting = true;
                // Both thread cultures are aligned with the application culture before any
                // localized message or formatted log line is produced.
                System.Threading.Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = Application.CurrentCulture;
                // Works on an array copy, so this method never dequeues anything. Documents that
                // are not sent are put back through MSMQsender as new messages.
                var tabDocument = documentQueue.Queue.ToArray();

                for (int i = 0; i < tabDocument.Length; i++)
                {
                    // Ignored documents are skipped completely: no upload, no copy and no resend.
                    if (!tabDocument[i].IsIgnored)
                    {
                        if (IsDocumentToSend(tabDocument[i]))
                        {
                            string errCode = string.Empty;
                            // A document SendToFtp could not send gets the notice, the move and
                            // the resend with errCode.
                            if (!SendToFtp(tabDocument[i], out errCode))
                            {
                                // The tray notice combines the localized failure text with the
                                // error code, for example "- <message>\n- FTP_E1". It is shown
                                // only while _isStarting is set.
                                if (_isStarting)
                                {
                                    Utility.DisplayNotifyIcon(
                                        "- " + I18n._("OBSPluginOutputFtp.msg.WfDocumentNotArchived") + "\n- " + errCode,
                                        false);
                                }
                                // The copy keeps the local original, because on this path
                                // SendToFtp has not deleted it. WorkflowName is set explicitly
                                // from the queued document before the resend.
                                var document = MoveDocumentInSpecificFolder(tabDocument[i]);
                                document.WorkflowName = tabDocument[i].WorkflowName;
                                var msmQsender = new MSMQsender();
                                msmQsender.ResendDocumentToMSMQ(document, "OBSPluginOutputFtp", false, errCode);
                            }
                        }
                        else
                        {
                            // A document not to be sent is copied into the OBSOutputFtp subfolder
                            // before requeueing.
                            var document = MoveDocumentInSpecificFolder(tabDocument[i]);
                            document.WorkflowName = tabDocument[i].WorkflowName;
                            var msmQsender = new MSMQsender();
                            msmQsender.ResendDocumentToMSMQ(document, "OBSPluginOutputFtp", false, string.Empty);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("start plugin error :" + ex.Message, this.GetType(), ex);
            }

            LogFileManager.Info("Fin de plugin FTP Output", this.GetType());
        }
        /// <summary>
        /// Clearing the flag suppresses failure notifications until the next batch sets it again.
        /// </summary>
        public override void stop()
        {
            _isStarting = false;
        }

        /// <summary>
        /// Determines if the doc extension is valid to be send
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private bool IsDocumentToSend(Document doc)
        {
            // A document parked in the "OBSOutputFtp" folder is sent again when the output
            // service retries it.
            return doc.File.Exists;
        }
        /// <summary>
        /// Error codes: "FTP_E1" when no output matches or the connection check fails, and "FTP_E2"
        /// when the upload fails or anything throws. A document with IdLadModel uses the output for
        /// that model, and one without uses the first output. Only a full success deletes the local
        /// file and returns an empty code.
        /// </summary>
        private bool SendToFtp(Document doc, out string errCode)
        {
            errCode = "FTP_E2";
            FTPOutput output = null;
            try
            {
                if (Outputs.Count > 0)
                {
                    if (!string.IsNullOrEmpty(doc.IdLadModel))
                    {
                        output = (FTPOutput)Outputs.FirstOrDefault(o => o.IdModel == doc.IdLadModel);
                    }
                    else
                    {
                        output = (FTPOutput)Outputs.FirstOrDefault();
                    }
                }
                if (output != null)
                {
                    // The logged error code is always the initial "FTP_E2" here, because the
                    // result is not yet known.
                    LogFileManager.Info(string.Format("OutPutFtp-->Document/WorkFlow : {0}/{1} - FTPServer/FTPUser/ErrorCode : {2}/{3}/{4}", doc.File.Name, doc.WorkflowName, output.FtpServer, output.FtpUser, errCode), this.GetType());

                    var enableSSL = string.IsNullOrEmpty(output.EnableSSl) ? false : bool.Parse(output.EnableSSl);
                    // Stored passwords are encrypted, so they are decrypted before a new client is
                    // built for each document.
                    string passKey = Utility.DecryptString(output.FtpUserPwd);
                    FTPclient FtpClient = new FTPclient(output.FtpServer, output.FtpUser, passKey, enableSSL, output.FtpPort, GetFtpEncoding(output.FtpEncoding), output.RootFolder);
                    if (FtpClient.CheckFtpConnection())
                    {
                        if (!UploadDocumentToFtpServer(doc, FtpClient, output))
                        {
                            return false;
                        }
                        errCode = string.Empty;
                        // The local file is deleted only after the document, and the XML index if
                        // enabled, uploaded successfully.
                        Utility.DeleteFile(doc.File);
                        return true;
                    }
                }
                errCode = "FTP_E1";
                return false;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("Une erreur est survenue lors du upload du document", this.GetType(), ex);
                return false;
            }
        }
        /// <summary>
        /// Copies the document into the OBSOutputFtp subfolder of its directory, creating it if needed
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private Document MoveDocumentInSpecificFolder(Document document)
        {
            // A document already inside an OBSOutputFtp folder is returned unchanged, so resent
            // documents are not nested again. Name clashes add a counter: if "scan.pdf" exists,
            // "scan1.pdf" is tried, then "scan2.pdf", and so on. If the copy throws, the original
            // document is returned.
            if (!document.File.DirectoryName.EndsWith("OBSOutputFtp"))
            {
                var outputDocument = new Document(document);
                string specificFolder = document.File.DirectoryName + @"\OBSOutputFtp\";
                if (!Directory.Exists(specificFolder))
                {
                    Directory.CreateDirectory(specificFolder);
                }
                string newPath = specificFolder + document.File.Name;
                int i = 1;
                while (File.Exists(newPath))
                {
                    newPath = specificFolder + Path.GetFileNameWithoutExtension(document.File.FullName) + i + document.File.Extension;
                    i++;
                }
                outputDocument.File = new FileInfo(newPath);
                try
                {
                    FileInfo file = new FileInfo(document.File.FullName) { };
                    file.CopyTo(newPath, true);
                }
                catch (Exception)
                {
                    return document;
                }

                return outputDocument;
            }
            return document;
        }

        /// <summary>
        /// Finds the first numeric suffix free on the server. With XML index upload on, a name
        /// counts as taken when either the document or its .xml exists. For example, with "inv.pdf"
        /// present and "inv1.pdf" absent but "inv1.xml" present, and "inv2" free, the result is 2.
        /// Any exception returns 0, so the unsuffixed name is used.
        /// </summary>
        private int GetMaxIndiceFromFTPDirectory(string docExtension, string docName, string xmlFTP, FTPclient ftpClient)
        {

            try
            {
                var indice = 0;
                do
                {
                    var docFileName = indice == 0 ? docName + docExtension : docName + indice + docExtension;
                    if (!ftpClient.FtpFileExists(docFileName))
                    {
                        if (!string.IsNullOrEmpty(xmlFTP) && bool.Parse(xmlFTP))
                        {
                            var xmlIndexFile = indice == 0 ? docName + ".xml" : docName + indice + ".xml";
                            if (ftpClient.FtpFileExists(xmlIndexFile))
                            {
                                indice++;
                                continue;
                            }
                        }
                        break;
                    }
                    indice++;

                } while (true);
                return indice;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
                return 0;
            }
        }
        /// <summary>
        /// On success a tray notice is shown and _isStarting is cleared. An exception sets
        /// _isStarting again so that the next failure is announced. A plain false from Upload
        /// leaves the flag as it was.
        /// </summary>
        private bool UploadDocumentToFtpServer(Document document, FTPclient ftpClient, FTPOutput ftpOutput)
        {
            try
            {
                if (!Upload(document, ftpClient, ftpOutput))
                {
                    return false;
                }
                Utility.DisplayNotifyIcon(I18n._("OBSPluginOutputFtp.msg.FTPDocumentArchived"), true);
                _isStarting = false;
                return true;
            }
            catch (Exception ex)
            {
                _isStarting = true;
                LogFileManager.Error("", this.GetType(), ex);
                return false;
            }
        }

        /// <summary>
        /// Splits the path on '/' and, for each part, creates CurrentDirectory plus the part
        /// (joined directly with no separator) and then moves into it. Any FTP error is logged and
        /// returns false. An empty path creates nothing and returns true.
        /// </summary>
        private bool CreationSubFtpDirectory(string directory, FTPclient ftpClient)
        {
            try
            {
                if (!string.IsNullOrEmpty(directory))
                {
                    var dictionaryTabs = directory.Split('/');
                    foreach (var subDir in dictionaryTabs)
                    {
                        ftpClient.FtpCreateDirectory(ftpClient.CurrentDirectory + subDir);
                        ftpClient.CurrentDirectory = ftpClient.CurrentDirectory + subDir;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
                return false;
            }
        }

        /// <summary>
        /// Prepares the form each time it is shown: the form is created if needed, the
        /// naming-change flags are reset, the plugin is linked back to the form, models are listed,
        /// and the output-type list is filled from the conversion types licensed for InputType. Any
        /// exception ends in an empty form through InitUi(true).
        /// </summary>
        public override void FillAdminUI()
        {
            if (AdminUI == null)
            {
                createAdminUI();
            }

            try
            {
                frmDocumentNaming.HasChanges = false;
                frmFolderNaming.HasChanges = false;
                (AdminUI as frmFtpOutPutSetting).ObsPluginOutputFTP = this;
                var listLadModels = (AdminUI as frmFtpOutPutSetting).ShowLadModels();
                (AdminUI as frmFtpOutPutSetting).UctOutputConfig.IsScan4U = LicenceManager.OBS_IsScan4U;
                (AdminUI as frmFtpOutPutSetting).UctOutputConfig.InputType = InputType;
                (AdminUI as frmFtpOutPutSetting).UctOutputConfig.FillCbxOutputItems(LicenceManager.GetConversionTypes((AdminUI as frmFtpOutPutSetting).UctOutputConfig.InputType));
                if (Outputs != null)
                {
                    if (Outputs.Count > 0)
                    {
                        // Selects the output to edit. The ref argument is not used by that
                        // overload, which assigns _currentOutput directly.
                        GetCurrentOutput(listLadModels, ref _currentOutput);
                        if (_currentOutput != null)
                        {
                            FillAdminUIWithCurrentOutput();
                        }
                        else
                        {
                            // No output could be resolved, so a blank one is bound to the selected
                            // model and the form is initialised from it.
                            var newOutput = new FTPOutput();
                            newOutput.IdModel = (AdminUI as frmFtpOutPutSetting).SelectedModel.Id;
                            _currentOutput = newOutput;
                            _listAllIndex = Utility.GetAllIndexes(ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad);

                            InitUi(false);
                        }
                    }
                    else
                    {
                        // Without stored outputs a blank output is started with DocFormat equal to
                        // InputType. DocType "Default" is set for any non-empty input except TIF,
                        // compared case-insensitively: "pdf" gets "Default" and "tif" gets none.
                        _currentOutput = new FTPOutput();
                        _currentOutput.DocFormat = InputType;
                        if (!string.IsNullOrEmpty(InputType) && !InputType.ToUpper().Equals("TIF"))
                        {
                            _currentOutput.DocType = "Default";
                        }
                        InitUi(false);
                    }
                }
            }
            catch
            {
                InitUi(true);
            }
        }
        /// <summary>
        /// Copies every stored field of _currentOutput into the form. Empty SSL and XML flags read
        /// as false, but AddIndexesToKeywords is parsed directly, so a null or non-boolean value
        /// throws and makes FillAdminUI fall back to an empty form.
        /// </summary>
        private void FillAdminUIWithCurrentOutput()
        {
            (AdminUI as frmFtpOutPutSetting).FtpSelectedPath = _currentOutput.RootFolder;
            (AdminUI as frmFtpOutPutSetting).FtpServer = _currentOutput.FtpServer;
            (AdminUI as frmFtpOutPutSetting).FtpUser = _currentOutput.FtpUser;
            (AdminUI as frmFtpOutPutSetting).FtpUserPwd = _currentOutput.FtpUserPwd;
            (AdminUI as frmFtpOutPutSetting).FtpPort = _currentOutput.FtpPort;
            (AdminUI as frmFtpOutPutSetting).EnableSSl = string.IsNullOrEmpty(_currentOutput.EnableSSl) ? false : bool.Parse(_currentOutput.EnableSSl);
            (AdminUI as frmFtpOutPutSetting).UctOutputConfig.OutputType = _currentOutput.DocFormat;
            (AdminUI as frmFtpOutPutSetting).Output = _currentOutput.DocFormat;
            (AdminUI as frmFtpOutPutSetting).UctOutputConfig.DocQuality = _currentOutput.DocQuality;
            (AdminUI as frmFtpOutPutSetting).UctOutputConfig.DocType = _currentOutput.DocType;
            (AdminUI as frmFtpOutPutSetting).XMLFtp = string.IsNullOrEmpty(_currentOutput.XMLFtp) ? false : bool.Parse(_currentOutput.XMLFtp);
            // Without a stored encoding name the form keeps whatever encoding it already shows.
            if (!string.IsNullOrEmpty(_currentOutput.FtpEncoding))
            {
                (AdminUI as frmFtpOutPutSetting).EncodingFtp = Encoding.GetEncoding(_currentOutput.FtpEncoding);
            }
            _listAllIndex = Utility.GetAllIndexes(ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad);
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.DocNaming = Utility.GetDocFormattedName(_currentOutput.DocumentNaming, _listAllIndex);

            // The folder naming text is taken from a frmFolderNaming that is built but never
            // shown. It works on a holder passed by ref, and the naming left in that holder
            // afterwards is copied back into _currentOutput.
            var copy = new WindowsOutput { FolderNaming = _currentOutput.FolderNaming };
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.FolderNaming = new frmFolderNaming(ref copy, ListIndex, (AdminUI as frmFtpOutPutSetting).ListIndexesLad).NameText;
            _currentOutput.FolderNaming = copy.FolderNaming;
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasDocNaming = true;
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasFolderNaming = true;
            (AdminUI as frmFtpOutPutSetting).CheckBoxPdfKeyWord.Checked = bool.Parse(_currentOutput.AddIndexesToKeywords);

        }

        /// <summary>
        /// With models listed, uses the stored output for the selected model or else a new one;
        /// this is the stored instance, not a copy. Without models and with exactly one output,
        /// that output is used unless it carries a model id, in which case all outputs are cleared
        /// and a blank one is started. Other counts leave _currentOutput unchanged.
        /// </summary>
        private void GetCurrentOutput()
        {
            if ((AdminUI as frmFtpOutPutSetting).ComboBoxCheckedModels.Items.Count > 0)
            {
                _currentOutput = (FTPOutput)Outputs.FirstOrDefault(o => o.IdModel == (AdminUI as frmFtpOutPutSetting).SelectedModel.Id) ?? new FTPOutput();
                return;
            }

            if (Outputs.Count == 1)
            {
                _currentOutput = Outputs[0] as FTPOutput;

                if (!string.IsNullOrEmpty(_currentOutput.IdModel))
                {
                    Outputs.Clear();
                    _currentOutput = new FTPOutput();
                }
            }
        }
        /// <summary>
        /// With more than one model, the current output is a copy of _selectedOutput, which is null
        /// until a model has been selected. Otherwise the first output is used, or a copy of it with
        /// the password decrypted when that parses as Base64. An invalid output with a model id
        /// clears all outputs and starts a blank one.
        /// </summary>
        private void GetCurrentOutput(List<Model> models, ref FTPOutput currentOutput)
        {
            if (models != null)
            {
                if (models.Count > 1)
                {
                    _currentOutput = new FTPOutput(_selectedOutput);
                    return;
                }
                // Outputs[0] throws on an empty list, and FillAdminUI calls this only when
                // Outputs.Count > 0.
                _currentOutput = Outputs[0] as FTPOutput;
                if (_currentOutput != null)
                {
                    try
                    {
                        Convert.FromBase64String(((FTPOutput)Outputs[0]).FtpUserPwd);
                        // The form works on a copy, so the stored output keeps the encrypted
                        // password that the upload decrypts.
                        _currentOutput = new FTPOutput(_currentOutput) { IdModel = _currentOutput.IdModel, IsValide = _currentOutput.IsValide, FtpUserPwd = Utility.DecryptString(((FTPOutput)Outputs[0]).FtpUserPwd) };
                    }
                    catch
                    {
                        // already decoded
                       
                    }
                    // An output that is not valid but carries a model id causes every stored
                    // output to be dropped and a blank one to be started, using the same TIF rule
                    // for DocType as FillAdminUI.
                    if (!_currentOutput.IsValide && _currentOutput.IdModel != null)
                    {
                        Outputs.Clear();
                        _currentOutput = new FTPOutput();
                        _currentOutput.DocFormat = InputType;
                        if (!string.IsNullOrEmpty(InputType) && !InputType.ToUpper().Equals("TIF"))
                        {
                            _currentOutput.DocType = "Default";
                        }
                    }
                }

            }
            else
            {
                // With no model list, the first stored output is used as it is, without the
                // password decryption done above.
                _currentOutput = Outputs[0] as FTPOutput;
            }
        }

        /// <summary>
        /// With isEmpty true the form is blanked, the output type is set to "PDF", and the output
        /// and document-type lists are refilled. With false the connection fields come from
        /// _currentOutput. In both cases the XML, encoding, naming and keyword options are reset.
        /// </summary>
        private void InitUi(bool isEmpty)
        {
            (AdminUI as frmFtpOutPutSetting).FtpSelectedPath = isEmpty ? string.Empty : _currentOutput.RootFolder;
            (AdminUI as frmFtpOutPutSetting).FtpServer = isEmpty ? string.Empty : _currentOutput.FtpServer;
            (AdminUI as frmFtpOutPutSetting).FtpUser = isEmpty ? string.Empty : _currentOutput.FtpServer;
            (AdminUI as frmFtpOutPutSetting).FtpUserPwd = isEmpty ? string.Empty : _currentOutput.FtpUserPwd;
            (AdminUI as frmFtpOutPutSetting).FtpPort = isEmpty ? string.Empty : _currentOutput.FtpPort;
            (AdminUI as frmFtpOutPutSetting).EnableSSl = isEmpty ? false : bool.Parse(_currentOutput.EnableSSl);
            (AdminUI as frmFtpOutPutSetting).UctOutputConfig.OutputType = isEmpty ? "PDF" : _currentOutput.DocFormat;
            (AdminUI as frmFtpOutPutSetting).Output = isEmpty ? string.Empty : _currentOutput.DocFormat;
            (AdminUI as frmFtpOutPutSetting).UctOutputConfig.InputType = InputType;
            (AdminUI as frmFtpOutPutSetting).XMLFtp = false;
            (AdminUI as frmFtpOutPutSetting).FTPEncoding = false;
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.DocNaming = string.Empty;
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.FolderNaming = string.Empty;
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasFolderNaming = false;
            (AdminUI as frmFtpOutPutSetting).UctDocFolderNaming.HasDocNaming = false;
            (AdminUI as frmFtpOutPutSetting).CheckBoxPdfKeyWord.Checked = false;
            if (isEmpty)
            {
                (AdminUI as frmFtpOutPutSetting).UctOutputConfig.FillCbxOutputItems(LicenceManager.GetConversionTypes((AdminUI as frmFtpOutPutSetting).UctOutputConfig.InputType));
                (AdminUI as frmFtpOutPutSetting).UctOutputConfig.FillCbxDocType("PDF");
            }
        }


        /// <summary>
        /// The save result is ignored here because SaveConfiguration already shows its own success
        /// or error message.
        /// </summary>
        private void btnValider_Click(object sender, EventArgs e)
        {

            SaveConfiguration();
        }
        
        /// <summary>
        /// Retourne si un plugin est administrable
        /// </summary>
        /// <returns></returns>
        public override bool isAdministrated()
        {
            return true;
        }
        public override void afterActivation()
        {

        }
        public override void afterDesactivation()
        {

        }
        /// <summary>
        /// Reports the output type and root folder only when exactly one output is stored; zero or
        /// several give an empty dictionary. That output also replaces _currentOutput, and errors
        /// are logged while the empty or partial dictionary is still returned.
        /// </summary>
        public override XmlSerializableDictionary<string, string> GetSpecificInformation()
        {
            var specificInformation = new XmlSerializableDictionary<string, string>();
            try
            {
                if (Outputs.Count == 1)
                {
                    _currentOutput = Outputs[0] as FTPOutput;
                    if (_currentOutput != null)
                    {
                        specificInformation.Add(OBSConst.OUTPUT_TYPE, _currentOutput.DocFormat);
                        specificInformation.Add(OBSConst.OUTPUT_LOCATION_SPEC, _currentOutput.RootFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFileManager.Error("", this.GetType(), ex);
            }
            return specificInformation;
        }

        private bool Upload(Document document, FTPclient ftpClient, FTPOutput ftpOutput)
        {
            // When the naming rules give a blank name, the file name without its extension is
            // used. Replace removes every occurrence of the extension text, so "x.pdf.pdf" becomes
            // "x".
            var documentName = Utility.RenameDocument(document, ftpOutput.DocumentNaming);
            if (documentName.Trim() == string.Empty)
            {
                documentName = document.File.Name.Replace(document.File.Extension, "");
            }

            var subFolder = Utility.BuildSubDirectory(document, ftpOutput.FolderNaming);
            CreationSubFtpDirectory(subFolder, ftpClient);
            // The directory is rebuilt from RootFolder whatever CreationSubFtpDirectory left it
            // as, and doubled forward slashes are then collapsed.
            ftpClient.CurrentDirectory = string.IsNullOrEmpty(subFolder) ? ftpOutput.RootFolder : ftpOutput.RootFolder + "\\" + subFolder;
            ftpClient.CurrentDirectory = ftpClient.CurrentDirectory.Replace("//", "/");
            // A suffix of 0 keeps the plain name ("inv.pdf"), and 2 gives "inv2.pdf". The XML
            // index reuses the same base name.
            var indice = GetMaxIndiceFromFTPDirectory(document.File.Extension, documentName, ftpOutput.XMLFtp, ftpClient);
            var baseDocName = indice == 0 ? documentName : documentName + indice;
            var docName = baseDocName + document.File.Extension.ToString();
            if (ftpClient.Upload(document.File.FullName, docName))
            {
                if (!string.IsNullOrEmpty(ftpOutput.XMLFtp) && bool.Parse(ftpOutput.XMLFtp))
                {
                    // The XML index is built in the temp folder under the document's base name.
                    // The local path plus ".xml" is uploaded as baseDocName.xml, and that upload's
                    // result becomes the overall result.
                    string xmlIndexFileName = Path.GetTempPath() + "\\" + baseDocName;                  
                    Utility.CreateXMLIndexFile(xmlIndexFileName, document);
                    return ftpClient.Upload(xmlIndexFileName + ".xml", baseDocName + ".xml");                  
                }
                else
                {
                    return true;
                }
            }
            // A failed document upload returns false without trying the XML file; SendToFtp then
            // reports "FTP_E2".
            return false;
        }
    }
}
