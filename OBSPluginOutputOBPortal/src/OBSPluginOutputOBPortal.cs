/*
 * Sends queued documents to the portal. start takes every document out of the queue and picks, for
 * each, the PortalOutput of its LAD model or else the first portal output. It builds a metadata
 * map from the mapped indexes and adds the file through the portal call that matches the portal's
 * version. Settings are loaded and the version read once per call, before the loop. Afterwards the
 * queue holds only ignored documents, documents without an output and refused documents; sent ones
 * are dropped from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DRADEZA;
using OPI;

namespace OBSPluginOutputOBPortal
{
    /// <summary>
    /// Output plugin: files each document with its metadata on the portal (DmsManager), in the
    /// document type and folder of its model's PortalOutput. A document the portal refuses stays
    /// in the queue with the error in MSQErrorMsg.
    /// </summary>
    public class OBSPluginOutputOBPortal : PluginOutput
    {
        /// <summary>
        /// Starts unconfigured and not administrable, with no outputs. Until Outputs holds a
        /// PortalOutput, start puts every document back unsent.
        /// </summary>
        public OBSPluginOutputOBPortal()
        {
            Config = new XmlSerializableDictionary<string, string>();
            Outputs = new List<Output>();
            IsConfigured = false;
            isAdministrable = false;
            isFree = false;
            FriendlyName = "OB Portal";
            OBS_ProductName = Assembly.GetExecutingAssembly().GetName().Name;
            OBS_ProductMajorVersion = 5;
            OBS_ProductMinorVersion = 0;
            OBS_ProductBuildVersion = 0;
        }

        public override string getInfo()
        {
            return I18n._("OBSPluginOutputOBPortal.PluginInfo");
        }

        public override string getVersion()
        {
            return OBS_ProductMajorVersion + "." + OBS_ProductMinorVersion + "." + OBS_ProductBuildVersion;
        }

        public override string getLastModificationDate()
        {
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
        /// The mapping screen (FrmMappingPortal) hosts a WPF control and is not part of this build.
        /// </summary>
        public override void createAdminUI()
        {
        }

        public override void createExecutionUI()
        {
        }

        public override void start()
        {
        }

        public override void start(ref DocumentQueue documentQueue)
        {
            // Copying first lets the queue be cleared and then refilled, during the loop, with the
            // documents that stay.
            var documents = documentQueue.Queue.ToList();
            documentQueue.Queue.Clear();
            OBPortalManager.LoadOBPSettings();
            var dms = new DmsManager();
            var version = dms.GetVersion();
            foreach (var doc in documents)
            {
                // With no output for the document's model, the first portal output is used. For
                // example, a document of model 7 with outputs for models 3 and 5 goes to model 3's
                // output.
                var output = Outputs.OfType<PortalOutput>().FirstOrDefault(o => o.IdModel == doc.IdLadModel) ?? Outputs.OfType<PortalOutput>().FirstOrDefault();
                // Ignored documents, and any document when no portal output exists, go back to the
                // queue untouched.
                if (doc.IsIgnored || output == null)
                {
                    documentQueue.Queue.Enqueue(doc);
                    continue;
                }
                var metadatas = new Dictionary<string, string>();
                foreach (var mapped in output.Indexes)
                {
                    var index = doc.Indexes.Find(i => i.Name == mapped.Name);
                    // An index named Invoice with IdMetadata 12 fills metadata 12; without that
                    // property it fills metadata Invoice.
                    var metadata = mapped.Properties.ContainsKey("IdMetadata") ? mapped.Properties["IdMetadata"] : mapped.Name;
                    // A missing index or a null value gives an empty string, so every mapped
                    // metadata appears in the map.
                    var value = index == null ? string.Empty : index.Value ?? string.Empty;
                    // Assigning through the indexer means two indexes mapped to one metadata don't
                    // throw; the later one wins.
                    metadatas[metadata] = value;
                    // A list metadata gets the value added to its portal list when it lacks it.
                    if (mapped.Type == EnumModel.IndexType.List.ToString() && value.Length > 0)
                    {
                        // The list is found by document type and metadata id. When none is found,
                        // the value is still sent and no list is updated.
                        var idList = dms.GetIdIndexList(output.IdDocumentType, metadata);
                        if (idList != null)
                        {
                            dms.UpdateListItems(idList, value);
                        }
                    }
                }
                // Portals at PortalVersion62 or above get V3 with the file object and its full
                // name. Older portals get V2 with the path, the name without extension and two
                // empty strings.
                bool sent = version >= DmsManager.PortalVersion62
                    ? dms.AddDocumentV3(doc.File, metadatas, output.IdDocumentType, doc.File.Name, output.IdFolder)
                    : dms.AddDocumentV2(output.IdFolder, Path.GetFileNameWithoutExtension(doc.File.Name), doc.File.FullName, metadatas, string.Empty, string.Empty, output.IdDocumentType);
                if (!sent)
                {
                    // Falls back to the generic Err_DDS text when the portal reports no error.
                    doc.MSQErrorMsg = string.IsNullOrEmpty(dms.LastError) ? I18n._("Err_DDS") : dms.LastError;
                    LogFileManager.Error("OutPutPortal-->" + doc.File.Name + " : " + doc.MSQErrorMsg, GetType());
                    // A refused document is re-queued so it stays visible with its message.
                    documentQueue.Queue.Enqueue(doc);
                }
            }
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
