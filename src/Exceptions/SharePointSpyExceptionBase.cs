using System;

namespace LiveEventLogListener.Exceptions
{
    public abstract class SharePointSpyExceptionBase : System.ApplicationException
    {
        /// <summary>
        /// Construction logs the inner exception, so every subclass instance writes a log entry.
        /// </summary>
        public SharePointSpyExceptionBase(string Message, Exception inner)
            : base(Message, inner)
        {
            Program.ApplicationLog.WriteEntry(inner);
        }
    }
}
