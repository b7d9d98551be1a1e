using System.IO;
using Xunit;

namespace DRADEZA.Tests
{
    /// <summary>
    /// Marks each document it is handed, so the test sees the host ran it.
    /// </summary>
    public class MarkingPlugin : PluginOutput
    {
        public override string getInfo() { return "marks documents"; }
        public override string getVersion() { return "1.0.0"; }
        public override string getLastModificationDate() { return string.Empty; }
        public override void createInfoUI() { }
        public override void createAdminUI() { }
        public override void createExecutionUI() { }
        public override bool isAdministrated() { return false; }
        public override void start() { }
        public override void stop() { }
        public override void afterActivation() { }
        public override void afterDesactivation() { }

        public override void start(ref DocumentQueue documentQueue)
        {
            foreach (var document in documentQueue.Queue)
            {
                File.WriteAllText(document.File + ".done", Name);
            }
        }
    }

    public class PluginHostTests
    {
        public PluginHostTests()
        {
            Assert.NotNull(RunFolder.Root);
        }

        [Fact]
        public void HostLoadsThePluginByNameAndRunsItOnTheDocument()
        {
            File.Copy(typeof(MarkingPlugin).Assembly.Location, Path.Combine(OBSConst.BIN_FOLDER, "DRADEZA.Tests.dll"), true);
            var document = Path.Combine(RunFolder.Root, "scan.pdf");
            File.WriteAllText(document, "scan");

            Assert.Equal(0, PluginHost.Program.Main(new[] { "DRADEZA.Tests", document }));

            Assert.Equal("DRADEZA.Tests", File.ReadAllText(document + ".done"));
        }
    }
}
