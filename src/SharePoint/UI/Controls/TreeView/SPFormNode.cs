/*
 * Shows a form as a leaf node with the fixed label "Form" and the "form" image. Expanding it only
 * clears children.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPFormNode
        : SPTreeNodeBase<SPForm>
    {
        public SPFormNode(SPForm o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            this.Text = "Form";
            this.ImageKey = "form";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            
        }
    }
}
