/*
 * Files a scanned document through the portal output plugin against a portal fixture. The test
 * saves and loads the portal settings, then creates a document type with a mandatory Customer
 * metadata on the portal. The output points at that type and folder 7. Started on a one-document
 * queue, the plugin files the document and empties the queue, and the fixture reports the filing
 * as one line. After the settings are saved again with a wrong password, the same document stays
 * queued with the login error.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRADEZA;
using OBSPluginOutputOBPortal;
using OpenBeeApi.Common.Serialisation;
using Xunit;

namespace OBSPlugins.Tests
{
    public class PortalOutputTests : IClassFixture<PortalFixture>
    {
        private readonly PortalFixture _portal;

        public PortalOutputTests(PortalFixture portal)
        {
            Assert.NotNull(RunFolder.Root);
            _portal = portal;
        }

        [Fact]
        public void TheDocumentIsFiledWithItsMetadataAndARefusedLoginKeepsItWithTheError()
        {
            // The settings are loaded right after saving, so the portal manager uses them for the
            // calls below.
            OBPortalManager.SaveOBPSetting("http://127.0.0.1", "scanner", "s3cret", false, _portal.Port, false);
            OBPortalManager.LoadOBPSettings();
            var dms = new DmsManager();
            Assert.IsType<List<ListObject>>(dms.GetLists());
            var type = (DocumentTypeObject)dms.AddDocumentType("Invoice");
            // The metadata call returns "1" when the metadata is added to the new type.
            Assert.Equal("1", dms.AddDocumentTypeMetadata(new OBSIndexModel { Name = "Customer", Type = "text", IsMandatory = true }, type.id, string.Empty));
            var plugin = PluginAPI.loadPluginByName("OBSPluginOutputOBPortal");
            var output = new PortalOutput { IdDocumentType = type.id, IdFolder = "7" };
            output.Indexes.Add(new Index { Name = "Customer" });
            plugin.Outputs.Add(output);
            var file = Path.Combine(RunFolder.Root, "invoice-17.pdf");
            File.WriteAllText(file, "%PDF-1.4 scanned invoice");
            var document = new Document(file);
            document.Indexes.Add(new Index { Name = "Customer", Value = "Acme" });

            var queue = new DocumentQueue();
            queue.Queue.Enqueue(document);
            plugin.start(ref queue);

            // A filed document leaves the queue.
            Assert.Empty(queue.Queue);
            Assert.Equal("document 1 invoice-17 type=Invoice folder=7 Customer=Acme", _portal.ReadLine());

            OBPortalManager.SaveOBPSetting("127.0.0.1", "scanner", "wrong", false, _portal.Port, false);
            queue.Queue.Enqueue(document);
            plugin.start(ref queue);

            // A refused login keeps the document in the queue, with the portal's error text stored
            // on it.
            Assert.Equal("Bad login or password", queue.Queue.Single().MSQErrorMsg);
        }
    }
}
