/*
 * Starts the app by authenticating the Bunifu library, then opening Form1 with null when no
 * arguments were given, or otherwise with the whole argument array, including the executable path.
 */
using System;
using System.Windows.Forms;

namespace EASY
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Bunifu.Framework.License.Authenticate("licensing@vendor.example", "BUNIFU_LICENSE_KEY");
            //Arguments
            int argt = -1;
            string[] args = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the executable path at index zero, so only a length above
            // one means the user passed arguments.
            if (args.Length > 1)
            {
                argt = 1;
            }
            //Start
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (argt == -1)
            {
                Application.Run(new Form1(null));
            }
            else
                Application.Run(new Form1(args));
        }
    }
}
