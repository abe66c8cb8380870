using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Listeners.ULSLog
{
    public static class ULSLogHelper
    {
        /// <summary>
        /// The folder the local farm's diagnostics service writes its ULS logs to.
        /// </summary>
        public static string getLogLocation()
        {
            return SPDiagnosticsService.Local.LogLocation;
        }
    }
}
