// Stand-in for the Tekla Structures host, no API type: does the host's part in running a plug-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

namespace Tekla.Structures.Plugins
{
    public static class PluginHost
    {
        /// <summary>Fills the plug-in's data from the attributes its dialog applied (the host's defaults where
        /// missing or unreadable), lets it pick the given points and runs it; false when picking fails.</summary>
        public static bool Run(Type pluginType, params Point[] picked)
        {
            ConstructorInfo constructor = pluginType.GetConstructors()[0];
            Type dataType = constructor.GetParameters()[0].ParameterType;
            object data = Activator.CreateInstance(dataType);
            PluginUserInterfaceAttribute dialog = (PluginUserInterfaceAttribute)Attribute.GetCustomAttribute(pluginType, typeof(PluginUserInterfaceAttribute));
            Dictionary<string, string> values = AttributesFile.Read(dialog.Description);
            foreach (FieldInfo field in dataType.GetFields())
            {
                StructuresFieldAttribute attribute = (StructuresFieldAttribute)Attribute.GetCustomAttribute(field, typeof(StructuresFieldAttribute));
                if (attribute != null)
                {
                    string text;
                    values.TryGetValue(attribute.AttributeName, out text);
                    field.SetValue(data, Parse(field.FieldType, text));
                }
            }
            PluginBase plugin = (PluginBase)constructor.Invoke(new object[] { data });
            Picker.Picked.Clear();
            foreach (Point point in picked)
            {
                Picker.Picked.Enqueue(point);
            }
            List<PluginBase.InputDefinition> inputs;
            try
            {
                inputs = plugin.DefineInput();
            }
            catch (ApplicationException)
            {
                return false;
            }
            return plugin.Run(inputs);
        }

        private static object Parse(Type type, string text)
        {
            CultureInfo invariant = CultureInfo.InvariantCulture;
            if (type == typeof(int))
            {
                int number;
                return int.TryParse(text, NumberStyles.Integer, invariant, out number) ? number : PluginBase.DefaultInt;
            }
            if (type == typeof(double))
            {
                double number;
                return double.TryParse(text, NumberStyles.Float, invariant, out number) ? number : PluginBase.DefaultDouble;
            }
            return text ?? string.Empty;
        }
    }
}
