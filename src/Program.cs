using LiveEventLogListener.Listeners;
using LiveEventLogListener.Logging;
using System;
using System.Windows.Forms;
using LiveEventLogListener.UI;

namespace LiveEventLogListener
{
    static class Program
    {
        /// <summary>
        /// The application's log, created before anything else.
        /// </summary>
        public static readonly ILogger ApplicationLog = new Log();

        /// <summary>
        /// Starts the main window (the log is created with the class).
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As on Windows, an exception a window's handler lets through is reported and the
            // program goes on; Mono would otherwise end the message loop.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                ApplicationLog.WriteEntry(e.Exception);
                MessageBox.Show(e.Exception.Message, "SharePoint Logging Spy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            Application.Run(CreateMainWindow());
            // Closing the window ends Run without the Exit menu's Quit.
            Quit(false);
        }

        /// <summary>
        /// Creates the listener controller and the main window, hands the window the controller and
        /// wires every entry the listeners hear to the window.
        /// </summary>
        internal static frmControllerUI CreateMainWindow()
        {
            Controller = new ListenerController();
            var ui = new frmControllerUI();
            ui.SetController(Controller);
            Controller.EventLogEntryWritten += ui.AddEntry;
            Controller.LogFileEntryWritten += ui.AddEntry;
            return ui;
        }

        /// <summary>
        /// The listener controller; the main window is handed the same object.
        /// </summary>
        public static ListenerController Controller { get; private set; }

        /// <summary>
        /// Stops and disposes the listeners (Mono crashes at exit on an event log still raising
        /// events), then ends the application when asked to.
        /// </summary>
        public static void Quit(bool exitApplication)
        {
            if (null != Controller)
            {
                Controller.Dispose();
            }

            if (exitApplication)
            {
                Application.Exit();
            }
        }
    }
}
