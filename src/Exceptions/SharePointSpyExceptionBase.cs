using System;

namespace LiveEventLogListener.Exceptions
{
    /// <summary>
    /// Basis-Exceptionklasse für eigene, unter bestimmten Umständen besondere 
    /// Behandlung benötigende Exceptions
    /// </summary>
    public abstract class SharePointSpyExceptionBase : System.ApplicationException
    {
        /// <summary>
        /// Construction logs the inner exception, so every subclass instance writes a log entry.
        /// </summary>
        public SharePointSpyExceptionBase(string Message, Exception inner)
            : base(Message, inner)
        {
            // Every construction writes the inner exception to the application log, even if the
            // exception is never thrown.
            Program.ApplicationLog.WriteEntry(inner);
        }
    }
}
