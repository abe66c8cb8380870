/*
 * Wraps a DirectoryListener on the folder's "*.log" files and passes each line it raises through
 * ULSLogEntry.Parse with this listener's machine name; each entry that parses is counted and
 * handed to the callback given at construction. Lines arrive on the watcher's threads, so the
 * count is raised with Interlocked. Stop only turns the watcher off, while Dispose releases it.
 */
using System;
using System.Threading;
using LiveEventLogListener.Listeners.FileSystem;
using LiveEventLogListener.Listeners.ULSLog;

namespace LiveEventLogListener.Listeners
{
    /// <summary>
    /// Watches a folder of ULS .log files of one machine and hands each new line on as a
    /// ULSLogEntry. Lines that are not ULS entries are logged and dropped.
    /// </summary>
    public class FileSystemListenerThread : IDisposable
    {
        private readonly DirectoryListener _listener;
        private readonly Action<ULSLogEntry> _handOn;
        private int _eventsreceived;

        public FileSystemListenerThread(string path, string machineName, bool enabled, Action<ULSLogEntry> handOn)
        {
            Path = path;
            MachineName = machineName;
            _handOn = handOn;
            // Files already in the folder are read from their current end, so only lines written
            // after this point are handed on.
            _listener = new DirectoryListener(path, "*.log");
            _listener.LineWritten += p_LineWritten;
            // The handler is attached before the watcher is enabled, so no line is raised without
            // it; created disabled, the listener hears nothing.
            _listener.Enabled = enabled;
        }

        public string Path { get; private set; }

        public string MachineName { get; private set; }

        public int Eventsreceived
        {
            get { return _eventsreceived; }
        }

        private void p_LineWritten(string line)
        {
            ULSLogEntry e = ULSLogEntry.Parse(line, MachineName);

            if (null == e)
            {
                Program.ApplicationLog.WriteEntry("Not a ULS log entry: {0}", line);
                return;
            }

            // The count is raised only after a successful parse, so header and malformed lines
            // never add to Eventsreceived.
            Interlocked.Increment(ref _eventsreceived);
            _handOn(e);
        }

        public void Stop()
        {
            _listener.Enabled = false;
        }

        public void Dispose()
        {
            // DirectoryListener.Dispose turns its watcher off before releasing it, so Stop need
            // not be called first.
            _listener.Dispose();
        }
    }
}
