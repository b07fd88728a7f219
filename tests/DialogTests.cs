/*
 * These xUnit tests drive the plug-in dialog JalbeRexForm through its private fields, which they
 * read by reflection, and through the buttons of its OkApplyModifyGetOnOffCancel control. They
 * then check three things: what lands in the dialog's attributes file, what the plug-in builds in
 * the stub model, and which panels and boxes the dialog shows or enables. xUnit builds a new
 * DialogTests for each test, so every test starts with a freshly shown form and disposes it at the
 * end. The attributes file on disk, the static model, the environment variables and the dialog's
 * remembered location outlive a single test, so one test can see what another left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalbeRex;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Xunit;
using TeklaPoint = Tekla.Structures.Geometry3d.Point;

// The dialogs, the attributes file, the model and the environment are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DialogTests : IDisposable
    {
        private readonly JalbeRexForm form = new JalbeRexForm();

        public DialogTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Reads a private instance field of the form by its name. A mistyped or renamed field
        /// makes GetField return null, which fails with a NullReferenceException. A wrong T fails
        /// with an InvalidCastException. Either way the failure shows at run time, not at compile
        /// time.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T)typeof(JalbeRexForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Click(string button)
        {
            // Looks for the button by its caption among the children of the control's first child.
            // First throws when no button there carries the caption, so the captions Apply,
            // Modify, Get and On/Off must match exactly.
            Field<OkApplyModifyGetOnOffCancel>("okApplyModifyGetOnOffCancel").Controls[0].Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        // Acts on the picker once its modal loop is running.
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // The test runs on the UI thread, and the button click below blocks inside the
            // picker's ShowDialog. A timer set up beforehand is the only way left to reach the
            // picker: its Tick runs through that modal message loop, polling every 50 ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (shown != null)
                {
                    // Disposing the timer before acting makes the action run once, even though the
                    // picker stays open until act closes it.
                    timer.Dispose();
                    act(shown);
                }
            };
            timer.Start();
        }

        [Fact]
        public void AppliedValuesReachThePlugin()
        {
            // The asserts at the end read the profile and material of every plate, so these two
            // texts are the values to follow from the dialog into the model.
            Field<TextBox>("txt_profile").Text = "PL12";
            Field<TextBox>("txt_material").Text = "S355J2";
            // With index 0 the write-area combo stays enabled, as in the first row of the area
            // theory below. The asserts here need the plug-in to create at least one plate.
            Field<ComboBox>("cb_frontunique").SelectedIndex = 0;
            Click("Apply");
            // Empties the shared static model and resets the work plane, so plates left by earlier
            // runs are not counted.
            Model.Clear();
            // PluginHost queues these four picks, a 6000 by 4000 rectangle at Z 0, for the Picker.
            // It fills the plug-in's data from the attributes file named by the plug-in's dialog
            // description, which lets Apply's values reach the plug-in. If DefineInput picks a
            // fifth point, the empty queue throws and Run returns false.
            Assert.True(PluginHost.Run(typeof(CSRoofPlatesm024Plugin), new TeklaPoint(0, 0, 0), new TeklaPoint(6000, 0, 0), new TeklaPoint(6000, 4000, 0), new TeklaPoint(0, 4000, 0)));
            // Model.Objects hands back a copy of the stored list, in insertion order and in global
            // coordinates.
            List<ContourPlate> plates = Model.Objects.OfType<ContourPlate>().ToList();
            Assert.NotEmpty(plates);
            Assert.All(plates, plate => Assert.Equal("PL12 S355J2", plate.Profile.ProfileString + " " + plate.Material.MaterialString));
        }

        [Fact]
        public void ModifyStoresOnlyTheCheckedFields()
        {
            Field<TextBox>("txt_text1").Text = "ROOF";
            Field<TextBox>("txt_text2").Text = "3";
            Click("Apply");
            Field<TextBox>("txt_text1").Text = "EAVE";
            // The emptied text2 is unchecked just below, so Modify must keep the applied "3" for
            // PlClass rather than the empty box. The checked text1 carries its new value, EAVE.
            Field<TextBox>("txt_text2").Text = "";
            Field<CheckBox>("ck_text2").Checked = false;
            Field<TextBox>("txt_back1").Text = "2500";
            Field<CheckBox>("ck_back1").Checked = false;
            Click("Modify");
            // Reads the same file the dialog wrote, named after the form's full type name, under
            // TEKLA_MODEL_PATH or else the current folder.
            Dictionary<string, string> stored = AttributesFile.Read(typeof(JalbeRexForm).FullName);
            Assert.Equal("EAVE", stored["PlName"]);
            Assert.Equal("3", stored["PlClass"]);
            // ApexX, whose field was unchecked, must not appear in the file after Modify.
            Assert.False(stored.ContainsKey("ApexX"));
        }

        [Fact]
        public void GetBringsBackTheStoredValuesAndTheirFields()
        {
            Field<ComboBox>("cb_gussettype").SelectedIndex = 1;
            Field<TextBox>("txt_back1").Text = "2500";
            Click("Apply");
            // These edits come after Apply. Get must undo them from the file, not keep them.
            Field<ComboBox>("cb_gussettype").SelectedIndex = 0;
            Field<TextBox>("txt_back1").Text = "";
            Field<TextBox>("txt_text3").Text = "not applied";
            Click("Get");
            Assert.Equal(1, Field<ComboBox>("cb_gussettype").SelectedIndex);
            Assert.Equal("2500", Field<TextBox>("txt_back1").Text);
            // text3 was empty when Apply ran, so Get puts the empty text back over the edit that
            // was never applied.
            Assert.Equal("", Field<TextBox>("txt_text3").Text);
            // Get also re-applies the apex-type rule from the theory below: the restored index 1
            // shows pn_back.
            Assert.True(Field<Panel>("pn_back").Visible);
        }

        [Fact]
        public void OnOffClearsAllCheckBoxesWhenAllAreOnElseSetsThem()
        {
            CheckBox[] boxes = { Field<CheckBox>("ck_material"), Field<CheckBox>("ck_gussettype") };
            // A fresh form starts with every box checked, so the first click finds all boxes on
            // and clears them.
            Click("On/Off");
            Assert.All(boxes, box => Assert.False(box.Checked));
            // With just one box on, not all of them are checked, so the next click sets every box.
            boxes[0].Checked = true;
            Click("On/Off");
            Assert.All(boxes, box => Assert.True(box.Checked));
        }

        [Fact]
        public void MaterialButtonFillsTheFieldFromTheCatalogAndCancelKeepsIt()
        {
            string[] offered = null;
            Form shown = null;
            // Selects the Plate tab before the button is clicked.
            Field<TabControl>("tabControl").SelectedTab = Field<TabPage>("tabPagePlate");
            WhenShown<MaterialSelectionForm>(picker =>
            {
                shown = picker;
                offered = picker.list.Items.Cast<string>().ToArray();
                picker.list.SelectedItem = "S355J2";
                picker.ok.PerformClick();
            });
            Field<Button>("btn_material").PerformClick();
            // The picker lists the catalog's materials in this order, and OK copies the selected
            // one into the material box.
            Assert.Equal(new[] { "S235JR", "S275JR", "S355J2", "S355J2+N" }, offered);
            Assert.Equal("S355J2", Field<TextBox>("txt_material").Text);
            Assert.True(shown.IsDisposed);
            // The second picker is set up the same way, but it selects S235JR and closes with its
            // cancel button. The material box must still hold S355J2.
            WhenShown<MaterialSelectionForm>(picker =>
            {
                picker.list.SelectedItem = "S235JR";
                ((Button)picker.CancelButton).PerformClick();
            });
            Field<Button>("btn_material").PerformClick();
            Assert.Equal("S355J2", Field<TextBox>("txt_material").Text);
        }

        [Fact]
        public void ProfileButtonOffersThePlateProfilesOfTheCatalog()
        {
            string[] offered = null;
            Form shown = null;
            Field<TabControl>("tabControl").SelectedTab = Field<TabPage>("tabPagePlate");
            WhenShown<ProfileSelectionForm>(picker =>
            {
                shown = picker;
                offered = picker.list.Items.Cast<string>().ToArray();
                picker.list.SelectedItem = "PL10";
                picker.ok.PerformClick();
            });
            Field<Button>("btn_profile").PerformClick();
            // Expects the plate profiles of the catalog, plain PL and BL included, in catalog
            // order.
            Assert.Equal(new[] { "PL6", "PL8", "PL10", "PL12", "PL", "BL" }, offered);
            Assert.Equal("PL10", Field<TextBox>("txt_profile").Text);
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void DialogOpensWhereItWasLastClosed()
        {
            // The X position varies between 100 and 299 from run to run, so a location remembered
            // by an earlier run is unlikely to match by chance.
            System.Drawing.Point closedAt = new System.Drawing.Point(100 + Environment.TickCount % 200, 145);
            form.Location = closedAt;
            // Closing the form stores its location. The form opened next must come up at the same
            // spot.
            form.Close();
            using (JalbeRexForm again = new JalbeRexForm())
            {
                again.Show();
                Assert.Equal(closedAt, again.Location);
            }
        }

        [Fact]
        public void HelpKeywordIsSetOnlyWhenTheHelpFileIsFound()
        {
            // The default form finds no help file. This holds only while XS_BASE_DIRECTORY does
            // not point at a folder holding Modified_Templates_help.chm.
            Assert.Equal("", Field<SaveLoad>("saveLoad").HelpKeyword);
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string help = Path.Combine(folder, "Modified_Templates_help.chm");
            Directory.CreateDirectory(folder);
            // An empty file is enough. The dialog only needs the file to exist under the folder
            // that XS_BASE_DIRECTORY names.
            File.WriteAllText(help, "");
            Environment.SetEnvironmentVariable("XS_BASE_DIRECTORY", folder);
            try
            {
                using (JalbeRexForm withHelp = new JalbeRexForm())
                {
                    withHelp.Show();
                    // Field<T> reads the test's own form, so the new form's SaveLoad is fetched
                    // directly.
                    SaveLoad saveLoad = (SaveLoad)typeof(JalbeRexForm).GetField("saveLoad", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(withHelp);
                    Assert.Equal(help, saveLoad.HelpUrl);
                    Assert.EndsWith("24.htm\">", saveLoad.HelpKeyword);
                }
            }
            finally
            {
                // Unsets the variable and removes the folder, so forms built later in the process
                // find no help file.
                Environment.SetEnvironmentVariable("XS_BASE_DIRECTORY", null);
                Directory.Delete(folder, true);
            }
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        public void ApexTypeShowsTheLevelsOrTheApexFields(int apexType, bool levels)
        {
            // Index 0 shows pn_front and enables its direction and type. Index 1 shows pn_back
            // instead and disables both.
            Field<ComboBox>("cb_gussettype").SelectedIndex = apexType;
            Assert.Equal(levels, Field<Panel>("pn_front").Visible);
            Assert.Equal(!levels, Field<Panel>("pn_back").Visible);
            Assert.Equal(levels, Field<ComboBox>("cb_frontdirection").Enabled);
            Assert.Equal(levels, Field<TextBox>("txt_fronttype").Enabled);
        }

        [Theory]
        [InlineData("cb_frontshape", "txt_frontshaperadius")]
        [InlineData("cb_backshape", "txt_backshaperadius")]
        public void AboveDistanceIsEnabledOnlyByTheSecondChoice(string choice, string distance)
        {
            // In both the front and the back version, the second choice enables the distance box
            // and the first choice disables it again.
            Field<ComboBox>(choice).SelectedIndex = 1;
            Assert.True(Field<TextBox>(distance).Enabled);
            Field<ComboBox>(choice).SelectedIndex = 0;
            Assert.False(Field<TextBox>(distance).Enabled);
        }

        [Theory]
        [InlineData(0, 0, true, true)]
        [InlineData(0, 1, true, false)]
        [InlineData(1, 0, false, false)]
        public void AreaAttributeNeedsCreatedPlatesAndWriteArea(int create, int writeArea, bool writeAreaEnabled, bool areaEnabled)
        {
            // Traced rows: with create 0, write-area 0 enables both controls, and write-area 1
            // enables the combo but not the area box. With create 1, both controls are disabled
            // whatever the write-area choice.
            Field<ComboBox>("cb_frontunique").SelectedIndex = create;
            Field<ComboBox>("cb_frontplate").SelectedIndex = writeArea;
            Assert.Equal(writeAreaEnabled, Field<ComboBox>("cb_frontplate").Enabled);
            Assert.Equal(areaEnabled, Field<TextBox>("txt_frontextra").Enabled);
        }
    }
}
