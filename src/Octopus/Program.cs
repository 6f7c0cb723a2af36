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
            // Under Mono an exception left by an event handler ends the program's windows; it is logged
            // and shown, and the program goes on, as under .NET.
            Application.ThreadException += (sender, e) => { ClsFenmevik.LogError(e.Exception); MessageBox.Show(e.Exception.Message); };
            Application.Run(new FormParent());
        }
    }
}
