/*
 * Tree node for a SharePoint alert, labelled with its title; expanding it only clears any
 * children.
 */
using System.Windows.Forms;
using Microsoft.SharePoint;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPAlertNode : SPTreeNodeBase<SPAlert>
    {
        public SPAlertNode(SPAlert o) : base (o)
        {
            p_Init();
        }

        private void p_Init()
        {
            this.Text = this._SharePointObject.Title;
            // The image is looked up by this key in the tree's image list.
            this.ImageKey = "SPSALERT.GIF";
        }
        public override void ShowChildren()
        {
            this.Nodes.Clear();
        }
    }
}
