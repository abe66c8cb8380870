/*
 * Tree node for a user profile property, labelled with the property's display name; it never gets
 * children, since ShowChildren only empties its node list.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    
    using Microsoft.Office.Server.UserProfiles;

    internal class SPUserProfilePropertyNode : SPTreeNodeBase<Property>
    {
        public SPUserProfilePropertyNode(Property o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            this.Text = _SharePointObject.DisplayName;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
        }

    }
}
