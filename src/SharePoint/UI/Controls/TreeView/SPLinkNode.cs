/*
 * Shows an SPLink as a leaf tree node with the fixed label "Form" and the image key "form"; it
 * never gets child nodes.
 */
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint;
using System.Windows.Forms;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPLinkNode : SPTreeNodeBase<SPLink>
    {
        public SPLinkNode(SPLink o):base(o)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            this.Text = "Form";
            ImageKey = "form";
                           

        }
            
        
        public override void ShowChildren()
        {
            // Leaves the node empty each time children are requested.
            this.Nodes.Clear();

        }
    }
}
