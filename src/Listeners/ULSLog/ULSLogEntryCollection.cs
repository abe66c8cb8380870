/*
 * A list of ULS log entries whose Add goes through the lock inherited from PartialThreadSafeList.
 */
using Microsoft.SharePoint.Administration;
using LiveEventLogListener;
using LiveEventLogListener.Collections;

namespace LiveEventLogListener.Listeners.ULSLog
{
	public class ULSLogEntryCollection : PartialThreadSafeList<ULSLogEntry>
	{
        public ULSLogEntryCollection() {  }
    }
}
