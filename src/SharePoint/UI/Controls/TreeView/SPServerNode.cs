/*
 * Shows a SharePoint farm server as a tree node named after the server. Its child nodes are built
 * when ShowChildren runs: the server's service instances, its persisted-object view, its farm, and
 * its property hashtable.
 */
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    /// <summary>
    /// Represents a SharePoint server in the SharePoint Server Topology (Farm).
    /// </summary>
    public class SPServerNode : SPTreeNodeBase<SPServer>
    {
        public SPServerNode(SPServer server) : base(server)
        {
            p_Init(server);
        }

        private void p_Init(SPServer server)
        {
            Text = server.Name;
            // WinForms resolves this key against the tree view's ImageList.
            ImageKey = "serverconfig.gif";
        }

        public SPServer Server
        {
            get { return _SharePointObject; }
        }

        public override void ShowChildren()
        {
            // Clearing first stops repeated calls from stacking duplicate child nodes.
            Nodes.Clear();
            Nodes.Add(new SPServiceInstancesCollectionNode(_SharePointObject.ServiceInstances));
            Nodes.Add(new SPPersistedObjectNode(_SharePointObject));
            Nodes.Add(new SPFarmTreeNode(_SharePointObject.Farm));
            Nodes.Add(new HashtableNode(_SharePointObject.Properties));
        }
    }
}
