/*
 * Abstract base for listener exceptions; it passes message and inner exception up, where
 * construction logs the inner one.
 */
using System;

namespace LiveEventLogListener.Listeners.Exceptions
{
    public abstract class ListenersExceptionBase : LiveEventLogListener.Exceptions.SharePointSpyExceptionBase
    {
        public ListenersExceptionBase(string Message, Exception inner) : base(Message, inner) { }
    }
}
