// Stand-in for the Tekla Structures API: Tekla.Structures.TeklaStructuresSettings, the advanced options, here
// read from environment variables of the same names.
using System;

namespace Tekla.Structures
{
    public static class TeklaStructuresSettings
    {
        /// <summary>Reads the option into value; false when it is not set.</summary>
        public static bool GetAdvancedOption(string name, ref string value)
        {
            string option = Environment.GetEnvironmentVariable(name);
            if (option == null)
            {
                return false;
            }
            value = option;
            return true;
        }
    }
}
