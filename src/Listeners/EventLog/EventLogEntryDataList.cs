/*
 * Gives a named list type for EventLogEntryData items, adding no members.
 */
using System.Collections.Generic;

namespace LiveEventLogListener.Listeners.EventLog
{
    public class EventLogEntryDataList : List<EventLogEntryData>
    {
    }
}
