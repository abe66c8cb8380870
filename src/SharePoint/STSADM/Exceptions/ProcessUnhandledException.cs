/*
 * Wraps any exception in a SharePointSpyExceptionBase, taking over its message and keeping the
 * original as the inner exception.
 */
using System;

using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.SharePoint.STSADM.Exceptions
{
    internal class ProcessUnhandledException : SharePointSpyExceptionBase
    {
        public ProcessUnhandledException(Exception ex): base(ex.Message, ex)
        {
        }
    }
}
