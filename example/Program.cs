/*
 * Dispatches on the first argument to the matching command's Run, passes it the remaining
 * arguments and returns that command's exit code; an absent or unknown command prints the usage
 * and gives 2. ParsePoint turns an X,Y,Z text into a Tekla point.
 */
using System;

namespace Example
{
    /// <summary>
    /// Runs the plug-in and the pelnovel helpers in the host's place: one command each.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The commands open WinForms dialogs, which need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : string.Empty;
            // With no arguments the empty array itself is passed on, so a command always gets an
            // array and never null; for "roof 1,2,3" rest is ["1,2,3"].
            string[] rest = args.Length > 0 ? System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(args, 1)) : args;
            switch (command)
            {
                case "roof": return RoofCommand.Run(rest);
                case "dialog": return DialogCommand.Run(rest);
                case "rebar": return RebarCommand.Run(rest);
                case "message": return MessageCommand.Run(rest);
                case "draw": return DrawCommand.Run(rest);
                default:
                    Console.Error.WriteLine("usage: example roof|dialog|rebar|message|draw ...");
                    return 2;
            }
        }

        /// <summary>Reads a picked point written as X,Y,Z.</summary>
        internal static Tekla.Structures.Geometry3d.Point ParsePoint(string text)
        {
            string[] parts = text.Split(',');
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            // The invariant culture makes the dot the decimal mark on any locale, so "1.5,2,0"
            // gives (1.5, 2, 0); parts after the third are ignored, fewer than three throw
            // IndexOutOfRangeException, and a non-number throws FormatException.
            return new Tekla.Structures.Geometry3d.Point(double.Parse(parts[0], invariant), double.Parse(parts[1], invariant), double.Parse(parts[2], invariant));
        }
    }
}
