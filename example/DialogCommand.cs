using System;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// example dialog: opens the plug-in's dialog as the host does. Apply and OK store the values for `example roof`,
    /// Modify stores the checked fields only, Get brings the stored values back, On/Off toggles the check boxes.
    /// </summary>
    internal static class DialogCommand
    {
        public static int Run(string[] args)
        {
            Application.EnableVisualStyles();
            using (JalbeRex.JalbeRexForm form = new JalbeRex.JalbeRexForm())
            {
                Application.Run(form);
            }
            Console.WriteLine("Attributes: " + Tekla.Structures.Plugins.AttributesFile.PathFor(typeof(JalbeRex.JalbeRexForm).FullName));
            return 0;
        }
    }
}
