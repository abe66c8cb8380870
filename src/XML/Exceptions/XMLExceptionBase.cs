using System;
using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.XML.Exceptions
{
	/// <summary>
	/// Base class for all exceptions thrown by the XML classes.
	/// </summary>
    public abstract class XMLExceptionBase
        : SharePointSpyExceptionBase
    {
        /// <summary>
        /// Passes the message and inner exception unchanged to the shared base so callers can catch
        /// all XML errors together.
        /// </summary>
        public XMLExceptionBase(string Message, Exception inner)
            : base(Message, inner)
        {
        }
    }
}
