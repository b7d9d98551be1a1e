using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRADEZA.Controls;
using DRADEZA.Forms.FolderNaming;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRADEZA.Tests
{
    /// <summary>
    /// The screens under Xvfb, shown on a form as their callers host them, filled in as a user
    /// would.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// Preferences and texts are loaded anew for each test, because the screens read and write
        /// them through statics.
        /// </summary>
        public ScreenTests()
        {
            Assert.NotNull(RunFolder.Root);
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            OPI.I18n.init("EN-GB", "EN-GB", OBSConst.I18N_FILE);
        }

        private static T Field<T>(object owner, string name)
        {
            // Fields are found by their designer names. A rename makes GetField return null, and
            // the test then fails with a NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static Form Show(Control control)
        {
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            form.Activate();
            // Lets the form's load and show handlers run before the test touches the control.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// As a user types: the box has the focus while its text changes.
        /// </summary>
        private static void Type(TextBox box, string text)
        {
            box.Focus();
            // Lets the focus change take effect before the text is set.
            Application.DoEvents();
            box.Text = text;
        }

        [Fact]
        public void ProxyScreenKeepsTheProxyEntered()
        {
            var proxy = new uctProxy();
            // Disposing the form disposes the screen on it as well.
            using (Show(proxy))
            {
                Assert.Equal("No proxy", Field<RadioButton>(proxy, "radioButtonNoProxy").Text);
                Field<RadioButton>(proxy, "radioButtonPersonalisedProxy").Checked = true;
                Type(Field<TextBox>(proxy, "ipAddress"), "127.0.0.1");
                Type(Field<TextBox>(proxy, "textBoxPort"), "3128");
            }

            // Reloading the preferences from the file means the reopened screen can only show what
            // was written to disk.
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            var reopened = new uctProxy();
            using (Show(reopened))
            {
                Assert.True(Field<RadioButton>(reopened, "radioButtonPersonalisedProxy").Checked);
                Assert.False(Field<RadioButton>(reopened, "radioButtonNoProxy").Checked);
                Assert.Equal("127.0.0.1", Field<TextBox>(reopened, "ipAddress").Text);
                Assert.Equal("3128", Field<TextBox>(reopened, "textBoxPort").Text);
                // Choosing "No proxy" and closing must leave no proxy configured.
                Field<RadioButton>(reopened, "radioButtonNoProxy").Checked = true;
            }
            OPI.PreferencesManager.init(OBSConst.PREFENRENCE_FILE);
            Assert.Null(Utility.GetProxyConfig());
        }

        [Fact]
        public void OutputConfigKeepsTheFormatTypeAndQualityChosen()
        {
            var config = new uctOutputConfig();
            using (Show(config))
            {
                config.InputType = "TIF";
                config.FillCbxOutputItems(new System.Collections.Generic.List<string> { "PDF", "TIF", "" });
                config.FillCbxQuality();
                config.OutputType = "PDF";
                // The document types depend on the output type, so they are filled after it is set
                // and before DocType is chosen.
                config.FillCbxDocType(config.OutputType);
                config.DocType = "Text/Image";
                config.DocQuality = "High";

                Assert.Equal(2, config.cbxOutputType.Items.Count);
                Assert.Equal("PDF", config.OutputType);
                Assert.Equal("Text/Image", config.DocType);
                Assert.Equal("High", config.DocQuality);
            }
        }

        [Fact]
        public void OrderPopupMovesTheSelectedIndexUp()
        {
            using (var popup = new frmPopupOrderConcatIndex("Supplier#Date#Number"))
            {
                popup.Show();
                // Item 2 is "Number". Moving it up swaps it with "Date".
                popup.listIndex.Items[2].Selected = true;
                Field<Button>(popup, "btnUp").PerformClick();

                Assert.Equal(new[] { "Supplier", "Number", "Date" }, popup.listIndex.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("Order of the indexes", popup.Text);
            }
        }
    }
}
