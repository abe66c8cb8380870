/*
 * Tree node for a single SharePoint group, labelled by the group's name. ShowChildren replaces its
 * children with two nodes: one for the group's roles and one for its users, with null passed as
 * the user node's second argument.
 */
using Microsoft.SharePoint;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPGroupNode : SPTreeNodeBase<SPGroup>
    {

        public SPGroupNode(SPGroup o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = _SharePointObject.Name;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            Nodes.Add(new SPRoleCollectionNode(_SharePointObject.Roles));
            Nodes.Add(new SPUserCollectionNode(_SharePointObject.Users,null));
        }
    }
}
