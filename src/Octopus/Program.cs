using System;
using System.Windows.Forms;
using Octopus.Forms;

namespace Octopus
{
    static class Program
    {
        /// <summary>
        /// The main window logs the user in and opens the modules.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormParent());
        }
    }
}
