/*
 * Lists application pools in the tree under a fixed label. Child nodes, one per pool, are built
 * only when ShowChildren runs, not in the constructor.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPApplicationPoolCollectionNode
        : SPTreeNodeBase<SPApplicationPoolCollection>
    {
        public SPApplicationPoolCollectionNode(SPApplicationPoolCollection pools)
            : base(pools)
        {
            p_Init();
        }

        private void p_Init()
        {
            this.Text = "Application Pools";
            // An empty image key gives this node no named image.
            this.ImageKey = "";
        }

        public override void ShowChildren()
        {
            // Clearing first makes a repeated expansion rebuild the list instead of appending
            // duplicate pool nodes.
            Nodes.Clear();

            foreach (SPApplicationPool o in _SharePointObject)
                Nodes.Add(new SPApplicationPoolNode(o));
        }
    }
}
