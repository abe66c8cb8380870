/*
 * Base type for the SharePoint exceptions; it only passes the message and inner exception to the
 * shared base.
 */
using System;
using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.SharePoint.Exceptions
{
    public abstract class SharePointExceptionBase : SharePointSpyExceptionBase
    {
        public SharePointExceptionBase(string Message, Exception inner) : base(Message, inner) { }
    }
}
