/*
 * Declares an empty class with no fields, members or behaviour.
 */
namespace LiveEventLogListener.Listeners.SharePointUsageEventLog {
    class UsageEventLogEntry {
    }
}
