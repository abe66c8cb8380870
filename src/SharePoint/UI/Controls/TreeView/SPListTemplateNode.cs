using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPListTemplateNode : SPTreeNodeBase<SPListTemplate>
    {
        public SPListTemplateNode(SPListTemplate template)
            : base(template)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = _SharePointObject.Name;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
        }
    }
}
