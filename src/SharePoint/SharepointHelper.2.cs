using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using System.Windows.Forms;
using LiveEventLogListener.Listeners.FileSystem;
namespace LiveEventLogListener.Sharepoint
{
    public static class SharepointHelper
    {
        /// <summary>
        /// Every read builds a new listener on the current diagnostics log folder; keep the
        /// instance returned.
        /// </summary>
        public static DirectoryListener LocalSharepointListener
        {
            get
            {
                DirectoryListener listener = new DirectoryListener(SPDiagnosticsService.Local.LogLocation, "*.log");
                return listener;
            }
        }


    }
}
