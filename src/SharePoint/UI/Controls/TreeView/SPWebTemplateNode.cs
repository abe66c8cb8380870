/*
 * Shows a site template as a leaf node, with the title as its label and the internal name as its
 * tooltip.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPWebTemplateNode
        : SPTreeNodeBase<SPWebTemplate>
    {
        public SPWebTemplateNode(SPWebTemplate template)
            : base(template)
        {
            p_Init();
        }

        private void p_Init()
        {
            this.Text = this._SharePointObject.Title;
            this.ToolTipText = this._SharePointObject.Name;
        }

        public override void ShowChildren()
        {
            // Templates get no children, so expansion only empties the node.
            Nodes.Clear();
        }
    }
}
