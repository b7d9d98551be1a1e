/*
 * Runs the index manager plugin's admin form modally through Ui.Run, with Ui.When steps that each
 * wait for a condition and then act. The steps add a text index and a formatted index, then close
 * the form. The test then reads the resulting definitions from the static PluginAPI.ListIndex.
 */
using System.Linq;
using System.Windows.Forms;
using DRADEZA;
using OBSPluginProcessingIndexManagerPro;
using Xunit;

namespace OBSCapture.Tests
{
    public class IndexDesignTests
    {
        [Fact]
        public void TypeChoiceAndFormatRowsBuildTheIndexDefinitions()
        {
            Assert.NotNull(RunFolder.Root);
            // ListIndex is static, so it is cleared first and holds only the two indexes this test
            // adds.
            PluginAPI.ListIndex.Clear();
            var plugin = new OBSPluginProcessingIndexManagerPro.OBSPluginProcessingIndexManagerPro();
            plugin.createAdminUI();
            Form admin = plugin.AdminUI;
            // The only Button inside the uctIndex control opens the type-choice dialog. Single
            // throws if the layout changes.
            Button add = admin.Controls.OfType<uctIndex>().Single().Controls.OfType<Button>().Single();

            Ui.Run(() => admin.ShowDialog(),
                Ui.When(() => admin.Visible, () => add.PerformClick()),
                Ui.When(() => Ui.Open<frmChoiceTypeOfIndex>() != null, () =>
                {
                    var choice = Ui.Open<frmChoiceTypeOfIndex>();
                    choice.nomIndex = "Number";
                    // The dialog's fields are set directly, then its validate button is clicked.
                    choice.textInd.Checked = true;
                    choice.lengthText = 12;
                    choice.mandatory = true;
                    Ui.Find<Button>(choice, "btnValidate").PerformClick();
                }),
                Ui.When(() => Ui.Open<frmChoiceTypeOfIndex>() == null, () => add.PerformClick()),
                Ui.When(() => Ui.Open<frmChoiceTypeOfIndex>() != null, () =>
                {
                    var choice = Ui.Open<frmChoiceTypeOfIndex>();
                    choice.nomIndex = "Reference";
                    choice.formatedInd.Checked = true;
                    Ui.Find<Button>(choice, "btnValidate").PerformClick();
                }),
                Ui.When(() => Ui.Open<frmEditIndex>() != null, () =>
                {
                    var edit = Ui.Open<frmEditIndex>();
                    Ui.Find<Button>(edit, "btnAddPart").PerformClick();
                    Ui.Find<Button>(edit, "btnAddSeparator").PerformClick();
                    Ui.Find<Button>(edit, "btnAddPart").PerformClick();
                    // panel1 and formatIndex are static on frmEditIndex. The parts are listed in
                    // the order they were added.
                    var parts = frmEditIndex.panel1.Controls.OfType<uctPartOfIndex>().ToList();
                    parts[0].ParLength.Value = 3;
                    parts[0].partType.SelectedIndex = 0;
                    frmEditIndex.panel1.Controls.OfType<uctIndexSeparator>().Single().Controls.OfType<ComboBox>().Single().SelectedIndex = 0;
                    parts[1].partType.SelectedIndex = 1;
                    parts[1].ParLength.Value = 4;
                    // Trace: part type 0 with length 3, then the separator, then part type 1 with
                    // length 4 gives "A(3)-N(4)".
                    Assert.Equal("A(3)-N(4)", frmEditIndex.formatIndex.Text);
                    Ui.Find<Button>(edit, "btnValidate").PerformClick();
                }),
                Ui.When(() => Ui.Open<frmEditIndex>() == null, () => admin.Controls.OfType<Button>().Single().PerformClick()));

            // The Reference index is False because mandatory was never set for it. Text indexes
            // show their length as T(12).
            Assert.Equal(new[] { "Number text T(12) True", "Reference formated A(3)-N(4) False" },
                PluginAPI.ListIndex.Select(i => i.Name + " " + i.Type + " " + i.Properties["INDEX_FORMAT"] + " " + i.IsMandatory).ToArray());
        }
    }
}
