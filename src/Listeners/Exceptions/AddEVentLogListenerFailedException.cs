using System;

namespace LiveEventLogListener.Listeners.Exceptions
{
    /// <summary>
    /// Indicate that the process failed to add an EventLogListener instance
    /// </summary>
    public class AddEVentLogListenerFailedException : ListenersExceptionBase
    {
        /// <summary>
        /// Carries the inner exception so the original cause of the failure is kept.
        /// </summary>
        public AddEVentLogListenerFailedException(string message,  Exception inner)
            : base(message, inner) { }
    }
}
