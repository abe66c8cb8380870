/*
 * Wraps an exception caught while handling a process exit, taking over its message and keeping the
 * original as the inner exception.
 */
using System;
using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.Sharepoint.STSADMN.Exceptions
{
    internal class ProcessExitUnhandledException : SharePointSpyExceptionBase
    {
        public ProcessExitUnhandledException(Exception ex)
            : base(ex.Message, ex)
        {
        }
    }
}
