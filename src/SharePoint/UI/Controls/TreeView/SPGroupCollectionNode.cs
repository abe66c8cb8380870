/*
 * Tree node for a SharePoint group collection. Its label carries the group count as read at
 * construction. ShowChildren clears the children first, so repeated calls rebuild the list with
 * one SPGroupNode per group instead of adding duplicates.
 */
using Microsoft.SharePoint;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPGroupCollectionNode : SPTreeNodeBase<SPGroupCollection>
    {
        public SPGroupCollectionNode(SPGroupCollection groups)
            : base(groups)
        {
            p_Init();
        }
        private void p_Init()
        {
            Text = "Groups (" + _SharePointObject.Count + ")";
            ImageKey = "folder";
        }
        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach ( SPGroup group in _SharePointObject )
            {
                Nodes.Add(new SPGroupNode(group));
            }
        }
    }
}
