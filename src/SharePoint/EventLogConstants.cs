/*
 * Holds the event log source name for SharePoint server entries as a constant.
 */
namespace LiveEventLogListener.SharePoint
{
    static class EventLogConstants
    {
        public const string SharePoint_EVENT_LOG_SOURCE = "Office SharePoint Server";
    }
}
