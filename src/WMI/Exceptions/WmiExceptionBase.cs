using System;

namespace LiveEventLogListener.WMI.Exceptions
{
    /// <summary>
    /// provides the base class for WMI exceptions
    /// </summary>
   public abstract class WMIExceptionBase : LiveEventLogListener.Exceptions.SharePointSpyExceptionBase
    {
        /// <summary>
        /// Passes the message and cause unchanged to the base exception.
        /// </summary>
        public WMIExceptionBase(string Message, Exception inner)
            : base(Message, inner)
        {
        }
    }
}
