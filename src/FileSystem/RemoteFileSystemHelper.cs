using System;
using System.IO;

namespace LiveEventLogListener.FileSystem
{
    /// <summary>
    /// Reaches the file system of a machine: this machine's paths as they are, another machine's
    /// through its administrative share (c:\dir becomes \\machine\c$\dir).
    /// </summary>
    public class RemoteFileSystemHelper
    {
        private readonly string _machineName;

        public RemoteFileSystemHelper(string machineName)
        {
            _machineName = machineName;
        }

        public DirectoryInfo getDirectory(string path)
        {
            if (string.IsNullOrEmpty(_machineName) || _machineName == "." ||
                string.Equals(_machineName, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return new DirectoryInfo(path);
            }
            return new DirectoryInfo(@"\\" + _machineName + @"\" + path.Replace(':', '$'));
        }
    }
}
