using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LiveEventLogListener.Configuration;
using LiveEventLogListener.FileSystem;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.Listeners.Exceptions;
using LiveEventLogListener.Listeners.ULSLog;

namespace LiveEventLogListener.Listeners
{
    /// <summary>
    /// Holds the event log and ULS log file listeners, counts what they hear and hands each entry
    /// on to its consumers (the main window's AddEntry overloads). Entries arrive on the
    /// listeners' threads.
    /// </summary>
    public class ListenerController : IDisposable
    {
        /// <summary>
        /// The kinds of entry a listener writes.
        /// </summary>
        public class EntryWrittenEventArgs : EventArgs
        {
            public enum EntryType { EventLog, LogFile }
        }

        private readonly EventLogListenerThreadCollection _eventLogListeners = new EventLogListenerThreadCollection();
        private readonly List<FileSystemListenerThread> _fileSystemListeners = new List<FileSystemListenerThread>();
        private int _eventLogEventsRaised;
        private int _fileLogEventsRaised;

        public event Action<EventLogEntryData> EventLogEntryWritten;
        public event Action<ULSLogEntry> LogFileEntryWritten;

        public EventLogListenerThreadCollection EventLogListeners
        {
            get { return _eventLogListeners; }
        }

        public List<FileSystemListenerThread> FileSystemListeners
        {
            get { return _fileSystemListeners; }
        }

        public bool HasEventLogListeners
        {
            get { return _eventLogListeners.Count > 0; }
        }

        public bool HasFileSystemListeners
        {
            get { return _fileSystemListeners.Count > 0; }
        }

        public int EventLogEventsRaised
        {
            get { return _eventLogEventsRaised; }
        }

        public int FileLogEventsRaised
        {
            get { return _fileLogEventsRaised; }
        }

        /// <summary>
        /// One entry for each machine and kind of listener, built from the listeners there are now.
        /// </summary>
        public MonitoredMachineCollecton CurrentConfig
        {
            get
            {
                var config = new MonitoredMachineCollecton();
                foreach (EventLogListenerThread t in _eventLogListeners.Values)
                {
                    p_AddMachine(config, t.MachineName, EntryWrittenEventArgs.EntryType.EventLog);
                }
                foreach (FileSystemListenerThread t in _fileSystemListeners)
                {
                    p_AddMachine(config, t.MachineName, EntryWrittenEventArgs.EntryType.LogFile);
                }
                return config;
            }
        }

        /// <summary>
        /// The names of the machines monitored, each once.
        /// </summary>
        public List<string> Machines
        {
            get { return CurrentConfig.Select(m => m.Name).Distinct().ToList(); }
        }

        private static void p_AddMachine(MonitoredMachineCollecton config, string name, EntryWrittenEventArgs.EntryType type)
        {
            if (!config.Exists(m => m.Name == name && m.type == type))
            {
                config.Add(name, type);
            }
        }

        /// <summary>
        /// Listens to a log on a machine; a log that does not exist fails with
        /// AddEVentLogListenerFailedException. A log already listened to is kept as it is, since
        /// the Event Logs dialogue keeps its checked logs between clicks.
        /// </summary>
        public void AddEventLogListener(string log, string machine, bool enabled)
        {
            EventLogListenerThread t = null;
            try
            {
                if (_eventLogListeners.ContainsKey(machine + "\\" + log))
                {
                    return;
                }
                t = new EventLogListenerThread(log, machine, enabled, p_EventLogEntryWritten);
                lock (_eventLogListeners.SynchRoot)
                {
                    _eventLogListeners.Add(machine + "\\" + log, t);
                }
            }
            catch (Exception ex)
            {
                if (null != t)
                {
                    t.Dispose();
                }
                throw new AddEVentLogListenerFailedException(string.Format("Could not listen to the {0} log on {1}", log, machine), ex);
            }
        }

        public void AddLogFileListener(string path)
        {
            AddLogFileListener(path, Environment.MachineName, true);
        }

        /// <summary>
        /// Watches the ULS .log files of a folder on the machine named (another machine's through
        /// its administrative share); the entries carry the machine name given.
        /// </summary>
        public void AddLogFileListener(string path, string machine, bool enabled)
        {
            try
            {
                var t = new FileSystemListenerThread(new RemoteFileSystemHelper(machine).getDirectory(path).FullName, machine, enabled, p_LogFileEntryWritten);
                lock (_fileSystemListeners)
                {
                    _fileSystemListeners.Add(t);
                }
            }
            catch (Exception ex)
            {
                throw new ListenerContollerException(ex);
            }
        }

        /// <summary>
        /// Listens to each machine as the discovery wizard does: its Application, Security
        /// (disabled) and System logs, or the farm's ULS log folder. A listener that cannot be
        /// added is logged and skipped.
        /// </summary>
        public void AddMonitoring(MonitoredMachineCollecton machines)
        {
            foreach (MonitoredMachine m in machines)
            {
                if (EntryWrittenEventArgs.EntryType.LogFile == m.type)
                {
                    p_TryAdd(() => AddLogFileListener(ULSLogHelper.getLogLocation(), m.Name, true));
                }
                else
                {
                    p_TryAdd(() => AddEventLogListener("Application", m.Name, true));
                    p_TryAdd(() => AddEventLogListener("Security", m.Name, false));
                    p_TryAdd(() => AddEventLogListener("System", m.Name, true));
                }
            }
        }

        private static void p_TryAdd(Action add)
        {
            try
            {
                add();
            }
            catch (Exception ex)
            {
                Program.ApplicationLog.WriteEntry(ex);
            }
        }

        private void p_EventLogEntryWritten(EventLogEntryData e)
        {
            Interlocked.Increment(ref _eventLogEventsRaised);
            EventLogEntryWritten?.Invoke(e);
        }

        private void p_LogFileEntryWritten(ULSLogEntry e)
        {
            Interlocked.Increment(ref _fileLogEventsRaised);
            LogFileEntryWritten?.Invoke(e);
        }

        /// <summary>
        /// Stops and releases every listener; the controller can be disposed more than once.
        /// </summary>
        public void Dispose()
        {
            _eventLogListeners.Dispose();
            lock (_fileSystemListeners)
            {
                foreach (FileSystemListenerThread t in _fileSystemListeners)
                {
                    t.Dispose();
                }
                _fileSystemListeners.Clear();
            }
        }
    }
}
