using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPRoleCollectionNode : SPTreeNodeBase<SPRoleCollection>
    {
        public SPRoleCollectionNode(SPRoleCollection roles)
            : base(roles)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = "Roles (" + _SharePointObject.Count.ToString() + ")";
            ImageKey = "folder";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach (SPRole role in _SharePointObject)
            {
                Nodes.Add(new SPRoleNode(role));
            }
        }
    }
}
