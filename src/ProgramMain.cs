using System;
using System.Windows.Forms;
using LiveEventLogListener.Listeners;
using LiveEventLogListener.UI;

namespace LiveEventLogListener
{
    static partial class Program
    {
        /// <summary>
        /// Creates the listener controller and the main window (the log is created with the class),
        /// hands the window the controller and wires every entry the listeners hear to the window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Controller = new ListenerController();
            var ui = new frmControllerUI();
            ui.SetController(Controller);
            Controller.EventLogEntryWritten += ui.AddEntry;
            Controller.LogFileEntryWritten += ui.AddEntry;

            Application.Run(ui);
            // Closing the window ends Run without the Exit menu's Quit.
            Quit(false);
        }
    }
}
