using Microsoft.SharePoint;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    class SPAlertNode : SPTreeNodeBase<SPAlert>
    {
        public SPAlertNode(SPAlert o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = _sharepointObject.Title;
            ImageKey = "SPSALERT.GIF";
        }

        public override void ShowChildren()
        {
            // An alert node has no children.
            Nodes.Clear();
        }
    }
}
