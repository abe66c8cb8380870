using System.Collections.Generic;

namespace LiveEventLogListener.Listeners.ULSLog
{
    /// <summary>
    /// Represents a collection of ULS log files.
    /// </summary>
    public class ULSLogCollection : List<ULSLog>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ULSLogCollection"/> class.
        /// </summary>
        public ULSLogCollection() { }
    }

}
