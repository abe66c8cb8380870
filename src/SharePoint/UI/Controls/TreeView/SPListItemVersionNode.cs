/*
 * Shows one version of a SharePoint list item as a tree node labelled with its version label.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPListItemVersionNode
        : SPTreeNodeBase<SPListItemVersion>
    {
        public SPListItemVersionNode(SPListItemVersion o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = _SharePointObject.VersionLabel;
        }

        public override void ShowChildren()
        {
            // Expanding a version node only empties it, so it never shows any children.
            Nodes.Clear();
        }
    }
}
