/*
 * Checks the text that forms and controls get from .ail files: the shipped dialog in English, firm
 * values with escapes, and context menu items. Each test runs with XS_FIRM pointed at its own
 * empty temporary folder, which the constructor sets up and Dispose removes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalbeRex;
using pelnovel;
using Xunit;

namespace Tests
{
    public class LocalizationTests : IDisposable
    {
        // The host always defines the firm folder (XS_FIRM); CSLocalization looks for no .ail file without it.
        private readonly string firm = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Saved before the constructor overwrites XS_FIRM, so Dispose can put it back; if it was
        /// unset this is null, and restoring null removes the variable again.
        /// </summary>
        private readonly string oldFirm = Environment.GetEnvironmentVariable("XS_FIRM");

        public LocalizationTests()
        {
            Directory.CreateDirectory(firm);
            Environment.SetEnvironmentVariable("XS_FIRM", firm);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XS_FIRM", oldFirm);
            Directory.Delete(firm, true);
        }

        private static Control Find(Form form, string name)
        {
            // Searches all nested controls; an absent name gives an empty array, and indexing it
            // throws and fails the test.
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void DialogReadsInEnglishFromItsAilFile()
        {
            using (JalbeRexForm form = new JalbeRexForm())
            {
                Assert.Equal("Roof", Find(form, "tabPageGusset").Text);
                Assert.Equal("Apex type", Find(form, "lbl_gussettype").Text);
                ComboBox create = (ComboBox)Find(form, "TypeOfCreate");
                Assert.Equal(new object[] { "Plates", "Preview", "Control lines", "Plates, lines and preview", "All" }, create.Items.Cast<object>());
            }
        }

        [Fact]
        public void FirmFileValuesAreUnescapedInTheSettingsLanguage()
        {
            Directory.CreateDirectory(Path.Combine(firm, "lang", "Escapes"));
            // The firm file sits at lang/<name>/<name>.ail, and its enu value holds backslash
            // escapes for quotes, a tab and a backslash, which GetText must return unescaped.
            File.WriteAllText(Path.Combine(firm, "lang", "Escapes", "Escapes.ail"),
                "string albl_Quote\n{\n    entry = (\"deu\", \"Zitat\");\n    entry = (\"enu\", \"Say \\\"hi\\\"\\tto C:\\\\roof\");\n};\n");
            Assert.Equal("Say \"hi\"\tto C:\\roof", new CSLocalization("Escapes.ail").GetText("albl_Quote"));
        }

        [Fact]
        public void ContextMenuItemsAreLocalized()
        {
            // The menu item's text is the key albl_Roof, which Localize replaces with its English
            // text.
            using (Control control = new Control { ContextMenu = new ContextMenu(new[] { new MenuItem("albl_Roof") }) })
            {
                new CSLocalization("JalbeRex.ail").Localize(control);
                Assert.Equal("Roof", control.ContextMenu.MenuItems[0].Text);
            }
        }
    }
}
