/*
 * Tree node for a SharePoint site collection, labelled for example "Sites (5)" and shown with the
 * PORT_MAP.GIF image. ShowChildren clears the existing children and adds one SPSiteNode for each
 * SPSite the collection yields, so expanding it again rebuilds rather than appends.
 */
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPSiteCollectionNode : SPTreeNodeBase<SPSiteCollection>
    {
        public SPSiteCollectionNode(SPSiteCollection sites)
            : base(sites)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = "Sites (" + _SharePointObject.Count + ")";
            ImageKey = "PORT_MAP.GIF";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach ( SPSite site in _SharePointObject )
            {
                Nodes.Add(new SPSiteNode(site));
            }
        }
    }
}
