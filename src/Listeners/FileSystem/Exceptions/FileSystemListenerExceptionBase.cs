/*
 * Abstract base for file-system listener exceptions; it only forwards the message and inner
 * exception to its base constructor.
 */
using System;
using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.Listeners.FileSystem.Exceptions
{
	public abstract class FileSystemListenerExceptionBase: SharePointSpyExceptionBase
	{
		public FileSystemListenerExceptionBase(string Message, Exception inner)
			: base(Message, inner) {
		}
	}
}
