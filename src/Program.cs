using LiveEventLogListener.Logging;

namespace LiveEventLogListener
{
    static class Program
    {
        /// <summary>
        /// The application's log, created before anything else.
        /// </summary>
        public static readonly ILogger ApplicationLog = new Log();
    }
}
