/*
 * A processing plugin for indexing documents by hand. Its admin form hosts the uctIndex designer,
 * and the form's Validate button replaces this plugin's entries in ListIndex with the designer's
 * definitions. At run time, start(ref DocumentQueue) walks the incoming queue and gives each
 * document every index of ListIndex it lacks. It then shows the document modally in a
 * uctPictureView. Only the parts the view hands over on Next go into a new queue, which replaces
 * the one passed in once every document's form has closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEZA;
using OPI;

namespace OBSPluginProcessingIndexManagerPro
{
    /// <summary>
    /// Manual indexing: its admin screen designs the workflow's indexes (uctIndex), and each
    /// document of the queue is shown beside its index fields (uctPictureView) until all its
    /// pages are sent on or deleted.
    /// </summary>
    public class OBSPluginProcessingIndexManagerPro : PluginProcessing
    {
        private uctIndex designer;

        public OBSPluginProcessingIndexManagerPro()
        {
            Config = new XmlSerializableDictionary<string, string>();
            IsConfigured = false;
            isAdministrable = true;
            isFree = false;
            FriendlyName = "Index Manager Pro";
            OBS_ProductName = Assembly.GetExecutingAssembly().GetName().Name;
            OBS_ProductMajorVersion = 5;
            OBS_ProductMinorVersion = 0;
            OBS_ProductBuildVersion = 0;
        }

        public override string getInfo()
        {
            return I18n._("OBSPluginProcessingIndexManagerPro.PluginInfo");
        }

        public override string getVersion()
        {
            // The version joins the three numbers set in the constructor, giving "5.0.0".
            return OBS_ProductMajorVersion + "." + OBS_ProductMinorVersion + "." + OBS_ProductBuildVersion;
        }

        public override string getLastModificationDate()
        {
            // The date comes from this plugin's assembly file in the bin folder, found by the
            // assembly name plus ".dll".
            return Utility.GetLastModificationDate(new FileInfo(OBSConst.BIN_FOLDER + Assembly.GetExecutingAssembly().GetName().Name + ".dll"));
        }

        public override bool isAdministrated()
        {
            return PluginAPI.isAdministrated(this);
        }

        public override void createInfoUI()
        {
        }

        /// <summary>
        /// The index designer; Validate replaces this plugin's indexes of the workflow with the
        /// designed ones.
        /// </summary>
        public override void createAdminUI()
        {
            designer = new uctIndex();
            AdminUI = new Form { Text = FriendlyName, ClientSize = new System.Drawing.Size(560, 440) };
            var btnValidate = new Button { Text = I18n._("btnValider.Text"), Location = new System.Drawing.Point(420, 405), Size = new System.Drawing.Size(130, 30) };
            AdminUI.Controls.Add(designer);
            AdminUI.Controls.Add(btnValidate);
            btnValidate.Click += (sender, e) =>
            {
                // Only indexes produced by this plugin are removed, so other plugins' indexes in
                // the workflow stay. Validating again replaces the earlier definitions instead of
                // adding duplicates.
                ListIndex.RemoveAll(index => index.PluginProducer == OBSConst.ObsPluginProcessingIndexManagerPro);
                ListIndex.AddRange(designer.GetIndexes());
                // Closing the admin form without Validate leaves ListIndex and IsConfigured as
                // they were.
                IsConfigured = true;
                AdminUI.Close();
            };
        }

        public override void createExecutionUI()
        {
        }

        public override void start()
        {
        }

        /// <summary>
        /// Shows each document; the parts sent on make the new queue, deleted pages are dropped.
        /// </summary>
        public override void start(ref DocumentQueue documentQueue)
        {
            var sent = new DocumentQueue();
            foreach (Document document in documentQueue.Queue)
            {
                // Indexes are matched by name only, so a document that already has an index of
                // that name keeps its own. Each missing one is added as a new Index built from the
                // definition.
                foreach (Index index in ListIndex.Where(i => !document.Indexes.Any(d => d.Name == i.Name)))
                {
                    document.Indexes.Add(new Index(index));
                }
                using (var form = new Form { Text = FriendlyName, ClientSize = new System.Drawing.Size(1000, 700) })
                {
                    var view = new uctPictureView { ListIndex = ListIndex, DocumentToDisplay = document };
                    form.Controls.Add(view);
                    // Next can fire several times for one document, once per part sent, and each
                    // part is queued. The form closes only when the preview reports the document
                    // closed.
                    view.BtnNext.Click += (sender, e) =>
                    {
                        if (view.DocumentTobeSent != null)
                        {
                            sent.Queue.Enqueue(view.DocumentTobeSent);
                        }
                        if (view.ImagePreview.IsDocumentClosed)
                        {
                            form.Close();
                        }
                    };
                    view.BtnDelete.Click += (sender, e) =>
                    {
                        if (view.ImagePreview.IsDocumentClosed)
                        {
                            form.Close();
                        }
                    };
                    // Loading waits for Shown, so the index fields and the document load only once
                    // the view is on screen.
                    form.Shown += (sender, e) =>
                    {
                        view.LoadIndexToSet();
                        view.DisplayDocument();
                    };
                    // ShowDialog blocks, so documents are handled one at a time in queue order.
                    form.ShowDialog();
                    view.DisposeNotifyIcon();
                }
            }
            // The caller's queue is replaced by the sent parts.
            documentQueue = sent;
        }

        public override void stop()
        {
        }

        public override void afterActivation()
        {
        }

        public override void afterDesactivation()
        {
        }
    }
}
