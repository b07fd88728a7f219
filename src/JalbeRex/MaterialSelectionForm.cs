/*
 * A modal picker that lists each catalog material by name and preselects the current one.
 * SelectedMaterial starts as the current name and changes only when OK is clicked.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;

namespace JalbeRex
{
    /// <summary>Lists the catalog's materials; OK gives the one chosen, Cancel keeps the current one.</summary>
    public class MaterialSelectionForm : Form
    {
        internal readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
        internal readonly Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };

        public MaterialSelectionForm(List<MaterialItem> materials, string current)
        {
            SelectedMaterial = current;
            foreach (MaterialItem material in materials)
            {
                list.Items.Add(material.MaterialName);
            }
            list.SelectedItem = current;
            // Pressing Enter goes through AcceptButton, which clicks ok, so this handler runs then
            // too; OK with no row selected falls back to current.
            ok.Click += (sender, e) => SelectedMaterial = (string)list.SelectedItem ?? current;
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            // The Fill list is added before the Bottom panel so the panel claims its strip first
            // and the list fills the rest.
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Text = "Material";
            StartPosition = FormStartPosition.CenterScreen;
        }

        public string SelectedMaterial { get; private set; }
    }
}
