/*
 * Lists work items with the count in the label and a folder image. Expanding it adds one child
 * node per item.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPWorkItemCollectionNode
        : SPTreeNodeBase<SPWorkItemCollection>
    {
        public SPWorkItemCollectionNode(SPWorkItemCollection workItems)
            : base(workItems)
        {
            p_Init();
        }

        private void p_Init()
        {
            // The count is taken once at construction, so the label can go stale if items are
            // added or removed.
            this.Text = "Work Items (" + _SharePointObject.Count.ToString() + ")";
            this.ImageKey = "folder";
        }

        public override void ShowChildren()
        {
            // Clearing first stops repeated expansion from duplicating the work item nodes.
            Nodes.Clear();

            foreach (SPWorkItem o in _SharePointObject)
                Nodes.Add(new SPWorkItemNode(o));
        }
    }
}
