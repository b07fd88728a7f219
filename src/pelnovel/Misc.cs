/*
 * Reads a Tekla advanced option by name into value and returns Tekla's success flag.
 */
using Tekla.Structures;

namespace pelnovel
{
    public static class Misc
    {
        public static bool GetTeklaAdvancedOption(string name, ref string value)
        {
            return TeklaStructuresSettings.GetAdvancedOption(name, ref value);
        }
    }
}
