/*
 * Tree node for a farm's servers: it shows the server count in its label, exposes the underlying
 * collection, and fills in one SPServerNode per server when ShowChildren runs.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPServersCollectionNode : SPTreeNodeBase<SPServerCollection>
    
    {
        public SPServersCollectionNode(SPServerCollection servers):base(servers)
        {
            p_Init();
        }

        private void p_Init()
        {
            // Count is taken at construction; five servers give "Servers (5)".
            Text = "Servers (" + _SharePointObject.Count + ")";
            ImageKey = "SERVERS.GIF";

        }

        public SPServerCollection Servers
        {
            get { return _SharePointObject; }
        }

        public override void ShowChildren()
        {
            // BeginUpdate and EndUpdate stop repainting while the children are rebuilt; TreeView
            // is null until the node sits in a tree, so this needs an attached node.
            TreeView.BeginUpdate();
            Nodes.Clear();
            foreach (SPServer server in _SharePointObject)
            {
                Nodes.Add(new SPServerNode(server));
            }
            TreeView.EndUpdate();
        }
    }
}
