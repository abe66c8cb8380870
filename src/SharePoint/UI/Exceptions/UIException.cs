/*
 * UI-layer exception that passes its message and inner exception to SharePointExceptionBase.
 */
using System;
using LiveEventLogListener.SharePoint.Exceptions;

namespace LiveEventLogListener.SharePoint.UI.Exceptions
{

    internal class UIException : SharePointExceptionBase
    {
        public UIException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
