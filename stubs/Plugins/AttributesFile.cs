// Stand-in for the Tekla Structures API (the host): where the host keeps the attributes that a
// plug-in's dialog applied, one file per dialog, read back when the plug-in runs.
using System;
using System.Collections.Generic;
using System.IO;

namespace Tekla.Structures.Plugins
{
    internal static class AttributesFile
    {
        /// <summary>The model folder: TEKLA_MODEL_PATH, else the current folder.</summary>
        public static string PathFor(string dialogName)
        {
            string model = Environment.GetEnvironmentVariable("TEKLA_MODEL_PATH");
            if (string.IsNullOrEmpty(model))
            {
                model = Directory.GetCurrentDirectory();
            }
            return Path.Combine(model, "attributes", dialogName + ".attributes");
        }

        public static Dictionary<string, string> Read(string dialogName)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            string path = PathFor(dialogName);
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                    {
                        values[line.Substring(0, split)] = line.Substring(split + 1);
                    }
                }
            }
            return values;
        }

        public static void Write(string dialogName, IDictionary<string, string> values)
        {
            string path = PathFor(dialogName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }
    }
}
