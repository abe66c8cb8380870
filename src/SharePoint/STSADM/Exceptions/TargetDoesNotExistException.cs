/*
 * Exception for a missing target that carries the path that was not found alongside the message,
 * exposed read-only through Target.
 */
using LiveEventLogListener.Exceptions;

namespace LiveEventLogListener.SharePoint.STSADM.Exceptions
{
    public class TargetDoesNotExistException : SharePointSpyExceptionBase
    {
        private readonly string _fileNameAndPath;
        /// <summary>
        /// No inner exception is ever attached.
        /// </summary>
        public TargetDoesNotExistException(string message, string fileNameAndPath) : base(message,null) 
        {
            _fileNameAndPath = fileNameAndPath;
        }

        public string Target
        {
            get
            {
                return _fileNameAndPath;
            }
        }
    }
}
