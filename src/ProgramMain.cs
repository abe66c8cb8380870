using System;
using System.Windows.Forms;
using LiveEventLogListener.Listeners;
using LiveEventLogListener.UI;

namespace LiveEventLogListener
{
    static partial class Program
    {
        /// <summary>
        /// Creates the log, the listener controller and the main window, which is handed the
        /// controller and receives every entry the listeners hear.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ApplicationLog.WriteEntry("Starting");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Controller = new ListenerController();
            var ui = new frmControllerUI();
            ui.SetController(Controller);
            Controller.EventLogEntryWritten += ui.AddEntry;
            Controller.LogFileEntryWritten += ui.AddEntry;

            Application.Run(ui);
            Quit(false);
        }
    }
}
