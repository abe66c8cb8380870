/*
 * Tree node showing a SharePoint field by its title; expanding only clears the placeholder,
 * leaving no children.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPFieldNode : SPTreeNodeBase<SPField>
    {
        public SPFieldNode(SPField o) : base(o)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            this.Text = this._SharePointObject.Title;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            return;
        }
    }
}
