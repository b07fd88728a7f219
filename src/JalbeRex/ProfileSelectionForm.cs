/*
 * A modal picker that lists the library profile names first and the parametric prefixes after
 * them. Choosing a row copies it into the editable text box, and OK takes whatever that box then
 * holds. Cancel or closing leaves SelectedProfile at the current profile.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;

namespace JalbeRex
{
    /// <summary>Lists the catalog's plate profiles (library names, parametric prefixes to complete in the text box);
    /// OK gives the profile in the text box, Cancel keeps the current one.</summary>
    public class ProfileSelectionForm : Form
    {
        internal readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
        internal readonly TextBox profile = new TextBox { Dock = DockStyle.Bottom };
        internal readonly Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };

        public ProfileSelectionForm(List<LibraryProfileItem> libraryProfiles, List<ParametricProfileItem> parametricProfiles, string current)
        {
            SelectedProfile = current;
            foreach (LibraryProfileItem item in libraryProfiles)
            {
                list.Items.Add(item.ProfileName);
            }
            foreach (ParametricProfileItem item in parametricProfiles)
            {
                list.Items.Add(item.ProfilePrefix);
            }
            // No row is selected at start, so this text stays until the user picks one.
            profile.Text = current;
            // Each selection change overwrites anything typed so far; a cleared selection gives a
            // null item, which the text box shows as empty.
            list.SelectedIndexChanged += (sender, e) => profile.Text = (string)list.SelectedItem;
            // There is no fallback here, unlike the material form: OK with an empty box gives an
            // empty profile.
            ok.Click += (sender, e) => SelectedProfile = profile.Text;
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            // Both lower controls dock Bottom, and the last one added takes the edge: the buttons
            // sit at the very bottom with the text box above them, and the list fills the rest.
            Controls.Add(list);
            Controls.Add(profile);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Text = "Profile";
            StartPosition = FormStartPosition.CenterScreen;
        }

        public string SelectedProfile { get; private set; }
    }
}
