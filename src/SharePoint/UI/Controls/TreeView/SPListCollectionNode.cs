using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPListCollectionNode : SPTreeNodeBase<SPListCollection>
    {
        public SPListCollectionNode(SPListCollection lists)
            : base(lists)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = "Lists (" + _SharePointObject.Count.ToString() + ")";
            ImageKey = "allcontents.png";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach (SPList list in _SharePointObject)
            {
                Nodes.Add(new SPListNode(list));
            }
        }
    }
}
