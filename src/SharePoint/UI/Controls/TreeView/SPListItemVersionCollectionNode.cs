using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPListItemVersionCollectionNode : SPTreeNodeBase<SPListItemVersionCollection>
    {
        public SPListItemVersionCollectionNode(SPListItemVersionCollection versions)
            : base(versions)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = "Versions (" + _SharePointObject.Count.ToString() + ")";
            ImageKey = "folder";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach (SPListItemVersion version in _SharePointObject)
            {
                Nodes.Add(new SPListItemVersionNode(version));
            }
        }
    }
}
