/*
 * Gives static shortcuts into the local SharePoint farm: a directory listener over the farm's
 * diagnostics log folder, and lookup of persisted farm objects by id, where the string form parses
 * to a Guid and hands off to the Guid form.
 */
namespace LiveEventLogListener.SharePoint {
    using System;
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Administration;
    using Microsoft.SharePoint.Diagnostics;
    using LiveEventLogListener.UI.Contols.ListView;
    using LiveEventLogListener.SharePoint.XML;
    using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
    using LiveEventLogListener.Listeners.FileSystem;

    public static class SharePointHelper {

        /// <summary>
        /// Each read builds a new listener filtered to "*.log", so callers never share one
        /// instance.
        /// </summary>
        public static DirectoryListener LocalSharePointListener {
            get { return new LiveEventLogListener.Listeners.FileSystem.DirectoryListener(SPDiagnosticsService.Local.LogLocation, "*.log"); }
        }

        public static SPPersistedObject OpenByGuid(string id) {
            // The Guid constructor throws on null or on text not in a Guid format, before the farm
            // is queried.
            return SharePointHelper.OpenByGuid(new Guid(id));
        }

        public static SPPersistedObject OpenByGuid(Guid id) {
            return SPFarm.Local.GetObject(id);
        }
    }
}
