/*
 * Launches the main window, passing it the first command-line argument as a file path, or an empty
 * string when none is given.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenroRia
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string filePath = "";
            if (args.Length > 0)
            {
                filePath = args[0];
            }
            Application.Run(new lanveVexMainWnd(filePath));
        }
    }
}
