// Stand-in for the Tekla Structures API: Tekla.Structures.Datatype.Settings, the host's settings, here read from
// environment variables of the same names.
using System;

namespace Tekla.Structures.Datatype
{
    public static class Settings
    {
        /// <summary>The setting's value; XS_LOCALIZE_TYPE is "enu" when unset.</summary>
        public static object GetValue(string name)
        {
            string value = Environment.GetEnvironmentVariable(name);
            if (value == null && name == "XS_LOCALIZE_TYPE")
            {
                return "enu";
            }
            return value;
        }
    }
}
