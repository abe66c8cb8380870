/*
 * Represents an SPWorkItem as a leaf tree node labelled with its text payload. ShowChildren only
 * removes any child nodes, so it never shows children.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPWorkItemNode:SPTreeNodeBase<SPWorkItem>
    {
        public SPWorkItemNode(SPWorkItem o)
            : base(o)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            Text = _SharePointObject.TextPayload;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
        }
    }
}
