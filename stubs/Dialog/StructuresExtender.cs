// Stand-in for the Tekla Structures API (the host): binds a dialog's controls to plug-in attributes
// (attribute name, type, bound property, filter check box), as the designer code registers them.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    public class StructuresExtender
    {
        private readonly Dictionary<Control, Binding> bindings = new Dictionary<Control, Binding>();

        internal IEnumerable<Control> Controls
        {
            get { return bindings.Keys; }
        }

        public void SetAttributeName(Control control, string value)
        {
            For(control).AttributeName = value;
        }

        public string GetAttributeName(Control control)
        {
            return For(control).AttributeName;
        }

        public void SetAttributeTypeName(Control control, string value)
        {
            For(control).AttributeTypeName = value;
        }

        public void SetBindPropertyName(Control control, string value)
        {
            For(control).BindPropertyName = value;
        }

        public string GetBindPropertyName(Control control)
        {
            return For(control).BindPropertyName;
        }

        public void SetIsFilter(Control control, bool value)
        {
            For(control).IsFilter = value;
        }

        public bool GetIsFilter(Control control)
        {
            return For(control).IsFilter;
        }

        private Binding For(Control control)
        {
            Binding binding;
            if (!bindings.TryGetValue(control, out binding))
            {
                binding = new Binding();
                bindings.Add(control, binding);
            }
            return binding;
        }

        private class Binding
        {
            public string AttributeName;
            public string AttributeTypeName;
            public string BindPropertyName;
            public bool IsFilter;
        }
    }
}
