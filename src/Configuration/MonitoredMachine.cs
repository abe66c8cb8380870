using LiveEventLogListener.Listeners;

namespace LiveEventLogListener.Configuration
{
    /// <summary>
    /// A machine the listeners watch, and whether its event logs or its ULS log files; kept in the
    /// user settings.
    /// </summary>
    public class MonitoredMachine
    {
        public string Name;
        public ListenerController.EntryWrittenEventArgs.EntryType type;
    }
}
