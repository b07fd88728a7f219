// Stand-in for the Tekla Structures API: Tekla.Structures.Plugins.PluginBase and the plug-in attributes.
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Plugins
{
    public abstract class PluginBase
    {
        /// <summary>What the host leaves in an unset int or double field.</summary>
        internal const int DefaultInt = int.MinValue;
        internal const double DefaultDouble = int.MinValue;

        public abstract List<InputDefinition> DefineInput();

        public abstract bool Run(List<InputDefinition> Input);

        /// <summary>True for the value the host leaves in an unset int field.</summary>
        public bool IsDefaultValue(int value)
        {
            return value == DefaultInt;
        }

        /// <summary>True for the value the host leaves in an unset double field.</summary>
        public bool IsDefaultValue(double value)
        {
            return value == DefaultDouble;
        }

        /// <summary>True for the value the host leaves in an unset string field.</summary>
        public bool IsDefaultValue(string value)
        {
            return value == string.Empty;
        }

        public class InputDefinition
        {
            private readonly object input;

            public InputDefinition(Point point)
            {
                input = point;
            }

            public object GetInput()
            {
                return input;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public PluginAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PluginUserInterfaceAttribute : Attribute
    {
        public PluginUserInterfaceAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class StructuresFieldAttribute : Attribute
    {
        public StructuresFieldAttribute(string attributeName)
        {
            AttributeName = attributeName;
        }

        public string AttributeName { get; private set; }
    }
}
