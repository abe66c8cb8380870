/*
 * Tree node for a farm's web servers, labelled with their count; expanding it rebuilds one child
 * node per server.
 */
using System.Windows.Forms;
using Microsoft.SharePoint;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPWebServerCollectionNode : SPTreeNodeBase<SPWebServerCollection>
    {
        public SPWebServerCollectionNode(SPWebServerCollection webServers)
            : base(webServers)
        {
            p_Init();
        }

        private void p_Init()
        {
            // The count is read once here, for example three servers give "Web Servers (3)", and
            // ShowChildren does not update it.
            this.Text = "Web Servers (" + _SharePointObject.Count.ToString() + ")";
        }

        /// <summary>
        /// Shows children of this node.
        /// </summary>
        public override void ShowChildren()
        {
            // Needs the node to be in a tree, since TreeView is used to suspend redraw.
            TreeView.BeginUpdate();
            this.Nodes.Clear();
            foreach (SPWebServer  webServer in this._SharePointObject)
            {
                this.Nodes.Add(new SPWebServerNode(webServer));
            }
            TreeView.EndUpdate();
        }
    }
}
