// Stand-in for the Tekla Structures API (the host): the base of a plug-in's dialog. Apply and Modify write
// the bound controls' values to the dialog's attributes file, Get reads them back, ToggleSelection switches
// the filter check boxes. An empty text or a combo box with nothing chosen leaves the attribute unset.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Tekla.Structures.Plugins;

namespace Tekla.Structures.Dialog
{
    public class PluginFormBase : Form
    {
        protected StructuresExtender structuresExtender = new StructuresExtender();

        protected void Apply()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            Store(values, false);
            AttributesFile.Write(GetType().FullName, values);
        }

        /// <summary>
        /// Here Modify only merges the checked fields into the stored file; in Tekla Structures
        /// Modify changes the plug-in objects selected in the model.
        /// </summary>
        protected void Modify()
        {
            Dictionary<string, string> values = AttributesFile.Read(GetType().FullName);
            Store(values, true);
            AttributesFile.Write(GetType().FullName, values);
        }

        /// <summary>
        /// Here Get reads the stored file, and an attribute missing from it resets its control to
        /// -1 or empty; in Tekla Structures Get reads the plug-in selected in the model.
        /// </summary>
        protected void Get()
        {
            Dictionary<string, string> values = AttributesFile.Read(GetType().FullName);
            foreach (Control control in BoundControls())
            {
                string value;
                values.TryGetValue(structuresExtender.GetAttributeName(control), out value);
                PropertyInfo property = BoundProperty(control);
                if (property.PropertyType == typeof(int))
                {
                    property.SetValue(control, value == null ? -1 : int.Parse(value, CultureInfo.InvariantCulture), null);
                }
                else
                {
                    property.SetValue(control, value ?? string.Empty, null);
                }
            }
        }

        protected void ToggleSelection()
        {
            List<CheckBox> filters = structuresExtender.Controls.Where(structuresExtender.GetIsFilter).Cast<CheckBox>().ToList();
            bool allOn = filters.All(filter => filter.Checked);
            foreach (CheckBox filter in filters)
            {
                filter.Checked = !allOn;
            }
        }

        protected T GetAttributeValue<T>(Control control)
        {
            return (T)Convert.ChangeType(BoundProperty(control).GetValue(control, null), typeof(T), CultureInfo.InvariantCulture);
        }

        protected void SetAttributeValue(Control control, object value)
        {
            PropertyInfo property = BoundProperty(control);
            property.SetValue(control, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture), null);
        }

        private IEnumerable<Control> BoundControls()
        {
            return structuresExtender.Controls.Where(control => structuresExtender.GetBindPropertyName(control) != null).ToList();
        }

        private PropertyInfo BoundProperty(Control control)
        {
            return control.GetType().GetProperty(structuresExtender.GetBindPropertyName(control));
        }

        private void Store(Dictionary<string, string> values, bool onlyChecked)
        {
            foreach (Control control in BoundControls())
            {
                string name = structuresExtender.GetAttributeName(control);
                List<CheckBox> filters = structuresExtender.Controls.Where(filter => structuresExtender.GetIsFilter(filter) && structuresExtender.GetAttributeName(filter) == name).Cast<CheckBox>().ToList();
                if (onlyChecked && filters.Count > 0 && !filters.Any(filter => filter.Checked))
                {
                    continue;
                }
                object value = BoundProperty(control).GetValue(control, null);
                if (Equals(value, string.Empty) || Equals(value, -1))
                {
                    values.Remove(name);
                }
                else
                {
                    values[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
