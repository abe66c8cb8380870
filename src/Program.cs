using LiveEventLogListener.Listeners;
using LiveEventLogListener.Logging;
using System.Windows.Forms;

namespace LiveEventLogListener
{
    static partial class Program
    {
        /// <summary>
        /// The application's log, created before anything else.
        /// </summary>
        public static readonly ILogger ApplicationLog = new Log();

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
