/*
 * Builds WMIMachine instances from either a SharePoint server or a ULS log entry. Each overload
 * passes a machine name string to the same constructor.
 */
using LiveEventLogListener.Listeners.ULSLog;

namespace LiveEventLogListener.WMI
{
    internal static class WMIMachineFactory
    {
        public static WMIMachine Create(Microsoft.SharePoint.Administration.SPServer server)
        {
            return new WMIMachine(server.Name);
        }

        public static WMIMachine Create(ULSLogEntry e)
        {
            // The log entry's recorded machine name is used as the target.
            return new WMIMachine(e.MachineName);
        }
    }
}
