/*
 * Abstract base that passes a message and inner exception straight to SharePointSpyExceptionBase.
 */
using System;
using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.Plugins.Core.Exceptions
{
    public abstract class PluginExceptionBase : SharePointSpyExceptionBase
    {
        public PluginExceptionBase(string Message, Exception inner) : base(Message, inner) { }
    }
}
