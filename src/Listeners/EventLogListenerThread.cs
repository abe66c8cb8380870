using System;
using System.Diagnostics;
using System.Threading;
using LiveEventLogListener.Listeners.EventLog;

namespace LiveEventLogListener.Listeners
{
    /// <summary>
    /// Listens to one event log on one machine and hands each new entry on as EventLogEntryData.
    /// The entries arrive on the event log's own thread.
    /// </summary>
    public class EventLogListenerThread : IDisposable
    {
        private readonly System.Diagnostics.EventLog _eventLog;
        private readonly Action<EventLogEntryData> _handOn;
        private int _eventsreceived;

        /// <summary>
        /// A listener added disabled exists but hears nothing.
        /// </summary>
        public EventLogListenerThread(string log, string machineName, bool enabled, Action<EventLogEntryData> handOn)
        {
            // Windows refuses to listen to a log that does not exist; Mono's local event log
            // would create it instead.
            if (!System.Diagnostics.EventLog.Exists(log, machineName))
            {
                throw new InvalidOperationException(string.Format("The event log '{0}' on computer '{1}' does not exist.", log, machineName));
            }

            _handOn = handOn;
            _eventLog = new System.Diagnostics.EventLog(log, machineName);
            _eventLog.EntryWritten += p_EntryWritten;
            _eventLog.EnableRaisingEvents = enabled;
        }

        public string Log
        {
            get { return _eventLog.Log; }
        }

        public string MachineName
        {
            get { return _eventLog.MachineName; }
        }

        public int Eventsreceived
        {
            get { return _eventsreceived; }
        }

        private void p_EntryWritten(object sender, EntryWrittenEventArgs e)
        {
            Interlocked.Increment(ref _eventsreceived);
            _handOn(new EventLogEntryData(e.Entry));
        }

        public void Stop()
        {
            _eventLog.EnableRaisingEvents = false;
        }

        /// <summary>
        /// Stops listening before the log is released; Mono crashes at exit on a log still raising
        /// events.
        /// </summary>
        public void Dispose()
        {
            Stop();
            _eventLog.EntryWritten -= p_EntryWritten;
            _eventLog.Dispose();
        }
    }
}
