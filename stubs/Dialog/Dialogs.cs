// Stand-in for the Tekla Structures API (the host): dialog settings, the host's own dialog texts and its help.
using System.Diagnostics;

namespace Tekla.Structures.Dialog
{
    public static class Dialogs
    {
        /// <summary>The stand-in host keeps no dialog settings of its own: units and language come from Datatype.Settings.</summary>
        public static void SetSettings(string settings)
        {
        }
    }

    /// <summary>The host's translations of its own dialog texts; the stand-in host has none, so a key stays as it is.</summary>
    public class Localization
    {
        public string GetText(string key)
        {
            return key;
        }
    }

    public static class HelpViewer
    {
        public static void DisplayHelpTopic(string topic)
        {
            Process.Start(topic);
        }
    }
}
