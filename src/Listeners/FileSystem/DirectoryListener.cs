using System;
using System.Collections.Generic;
using System.IO;
using LiveEventLogListener.Listeners.ULSLog;

namespace LiveEventLogListener.Listeners.FileSystem
{
    /// <summary>
    /// Watches the files of a folder that match a filter and raises LineWritten for each line
    /// appended to them. Files already there are read from their end; new files from their start.
    /// </summary>
    public class DirectoryListener : IDisposable
    {
        private readonly FileSystemWatcher _watcher;
        private readonly ULSLogCollection _logs = new ULSLogCollection();

        public event Action<string> LineWritten;

        public DirectoryListener(string directory, string filter)
        {
            _watcher = new FileSystemWatcher(directory, filter);

            foreach (string file in Directory.GetFiles(directory, filter))
            {
                _logs.Add(new ULSLog.ULSLog(Path.GetFullPath(file), new FileInfo(file).Length));
            }

            _watcher.Created += p_FileWritten;
            _watcher.Changed += p_FileWritten;
        }

        public bool Enabled
        {
            get { return _watcher.EnableRaisingEvents; }
            set { _watcher.EnableRaisingEvents = value; }
        }

        /// <summary>
        /// Runs on the watcher's threads; the lock keeps each file's lines in order.
        /// </summary>
        private void p_FileWritten(object sender, FileSystemEventArgs e)
        {
            try
            {
                lock (_logs)
                {
                    string file = Path.GetFullPath(e.FullPath);
                    ULSLog.ULSLog log = _logs.Find(l => l.FileName == file);

                    if (null == log)
                    {
                        log = new ULSLog.ULSLog(file, 0);
                        _logs.Add(log);
                    }

                    foreach (string line in log.ReadNewLines())
                    {
                        LineWritten?.Invoke(line);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.ApplicationLog.WriteEntry(ex);
            }
        }

        public void Dispose()
        {
            _watcher.EnableRaisingEvents = false;
            _watcher.Dispose();
        }
    }
}
