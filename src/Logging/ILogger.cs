using System;

namespace LiveEventLogListener.Logging
{
    /// <summary>
    /// The application's trace log, reached through Program.ApplicationLog.
    /// </summary>
    public interface ILogger
    {
        void FunctionBegin(string name);

        void FunctionEnd(string name);

        void WriteEntry(string message);

        void WriteEntry(string format, params object[] args);

        void WriteEntry(Exception ex);
    }
}
