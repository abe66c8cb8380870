/*
 * Wraps an exception, reusing its message and keeping it as the inner exception; ex must be
 * non-null.
 */
using System;
using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.SharePoint.STSADM.Exceptions
{
    class ProcessExitUnhandledException : SharePointSpyExceptionBase
    {
        public ProcessExitUnhandledException(Exception ex) : base(ex.Message,ex)
        {
        }
    }
}
