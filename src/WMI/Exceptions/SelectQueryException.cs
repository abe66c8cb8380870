using System;

namespace LiveEventLogListener.WMI.Exceptions
{
    /// <summary>
    /// Raised when a WQL select query fails on a machine; the cause is kept as the inner exception.
    /// </summary>
    public class SelectQueryException : WMIExceptionBase
    {
        public SelectQueryException(string Message, Exception inner)
            : base(Message, inner)
        {
        }
    }
}
