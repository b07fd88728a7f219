using System;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// example message TEXT: shows the message dialog and, after OK, prints whether "Do not show this window again" was checked.
    /// </summary>
    internal static class MessageCommand
    {
        public static int Run(string[] args)
        {
            using (pelnovel.MessageBoxDialog dialog = new pelnovel.MessageBoxDialog())
            {
                dialog.MessageText = string.Join(" ", args);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    Console.WriteLine("Closed without OK");
                    return 1;
                }
                Console.WriteLine("Do not show this window again: " + (dialog.CheckShow ? "checked" : "not checked"));
                return 0;
            }
        }
    }
}
