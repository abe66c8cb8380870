/*
 * Base type for the ULS log listener's exceptions; it only passes the message and inner exception
 * to the shared base.
 */
using System;
using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.Listeners.ULSLog.Exceptions
{
    public abstract class ULSLogExceptionBase : SharePointSpyExceptionBase
    {
        public ULSLogExceptionBase(string Message, Exception inner) : base(Message, inner) { }
    }
}
