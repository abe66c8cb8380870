/*
 * Builds WMI machine collections, either empty or holding one machine per SharePoint server, each
 * made by WMIMachineFactory from that server.
 */
using LiveEventLogListener.SharePoint;

namespace LiveEventLogListener.WMI {
    public static class WMIMachineCollectionFactory {
        public static WMIMachineCollection Create() {
            return new WMIMachineCollection();
        }
        public static WMIMachineCollection Create(SharePointServerCollecton SharePointServers) {
            WMIMachineCollection wmiMachineCollection = new WMIMachineCollection();

            // An empty server collection yields an empty machine collection; machines keep the
            // servers' enumeration order.
            foreach (Microsoft.SharePoint.Administration.SPServer sp_server in SharePointServers) {
                wmiMachineCollection.Add(WMIMachineFactory.Create(sp_server));
            }

            return wmiMachineCollection;
        }
    }
}
