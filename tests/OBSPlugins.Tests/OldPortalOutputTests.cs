/*
 * Checks that the portal output plugin, talking to the OldPortalFixture, first sends an edit that
 * adds a list value the portal lacks, then sends the document with its indexes. The setup creates
 * a list, a document type and a list metadata through DmsManager. The plugin's output then maps
 * the document's Status index to that metadata, a document is queued, and the queue is run through
 * the plugin.
 */
using System.Collections.Generic;
using System.IO;
using DRADEZA;
using OBSPluginOutputOBPortal;
using OpenBeeApi.Common.Serialisation;
using Xunit;

namespace OBSPlugins.Tests
{
    public class OldPortalOutputTests : IClassFixture<OldPortalFixture>
    {
        private readonly OldPortalFixture _portal;

        public OldPortalOutputTests(OldPortalFixture portal)
        {
            Assert.NotNull(RunFolder.Root);
            _portal = portal;
        }

        /// <summary>
        /// Before 6.2 the document goes through the V2 API, and a list value the portal's list
        /// lacks is added to it first.
        /// </summary>
        [Fact]
        public void APortalBefore62GetsTheDocumentThroughItsV2ApiAndTheNewListValue()
        {
            OBPortalManager.SaveOBPSetting("127.0.0.1", "scanner", "s3cret", false, _portal.Port, false);
            // Settings are saved and then loaded again so that the DmsManager created next uses
            // the fixture's port.
            OBPortalManager.LoadOBPSettings();
            var dms = new DmsManager();
            var idList = (string)dms.AddList("Statuses", new List<ListValue> { new ListValue { name = "Open" }, new ListValue { name = "Late" } });
            var type = (DocumentTypeObject)dms.AddDocumentType("Order");
            var idMetadata = (string)dms.AddDocumentTypeMetadata(new OBSIndexModel { Name = "Status", Type = "List" }, type.id, idList);
            // Creating the list sends one line; reading it here leaves only the plugin's lines for
            // the assertions after start.
            Assert.Equal("addList Statuses 2 2", _portal.ReadLine());
            var plugin = PluginAPI.loadPluginByName("OBSPluginOutputOBPortal");
            var output = new PortalOutput { IdDocumentType = type.id, IdFolder = "3" };
            output.Indexes.Add(new Index { Name = "Status", Type = "List" });
            output.Indexes[0].Properties.Add("IdMetadata", idMetadata);
            plugin.Outputs.Add(output);
            var file = Path.Combine(RunFolder.Root, "order-5.pdf");
            File.WriteAllText(file, "%PDF-1.4 order");
            var document = new Document(file);
            // "Paid" is absent from the list, which holds Open and Late, so the plugin must extend
            // the list before sending the document.
            document.Indexes.Add(new Index { Name = "Status", Value = "Paid" });
            var queue = new DocumentQueue();
            queue.Queue.Enqueue(document);

            // start takes the queue by reference and is expected to empty it.
            plugin.start(ref queue);

            Assert.Empty(queue.Queue);
            // The list edit must arrive before the document line, which names the type, folder 3
            // and the Status value.
            Assert.Equal("editList Statuses 3", _portal.ReadLine());
            Assert.Equal("document 1 order-5 type=Order folder=3 Status=Paid", _portal.ReadLine());
        }
    }
}
