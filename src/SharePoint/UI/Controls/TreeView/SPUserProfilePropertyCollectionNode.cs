/*
 * Tree node for a user profile property collection, labelled with its count, e.g. "Properties:
 * 12". Expanding replaces the placeholder with one SPUserProfilePropertyNode per property, in
 * enumeration order.
 */
using Microsoft.Office.Server.UserProfiles;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPUserProfilePropertyCollectionNode : SPTreeNodeBase<PropertyCollection>
    {
        public SPUserProfilePropertyCollectionNode(PropertyCollection o) : base(o)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            this.Text = "Properties: " + this._SharePointObject.Count.ToString();
        }

        public override void ShowChildren()
        {
            Nodes.Clear();

            foreach (Property p in _SharePointObject)
            {
                Nodes.Add(new SPUserProfilePropertyNode(p));
            }
        }
    }
}
