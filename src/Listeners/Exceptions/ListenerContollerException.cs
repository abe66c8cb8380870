/*
 * Wraps an exception and reuses its message; the base constructor chain logs the inner exception.
 */
using System;

namespace LiveEventLogListener.Listeners.Exceptions
{
    public class ListenerContollerException : ListenersExceptionBase
    {
        public ListenerContollerException(Exception ex) : base(ex.Message, ex) { }
    }
}
