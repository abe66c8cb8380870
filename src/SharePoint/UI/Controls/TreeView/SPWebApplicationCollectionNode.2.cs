using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    class SPWebApplicationCollectionNode : SPTreeNodeBase<SPWebApplicationCollection>
    {
        public SPWebApplicationCollectionNode(SPWebApplicationCollection webapp)
            : base(webapp)
        {
            p_Init();
        }

        private void p_Init()
        {
            // The count in the label is read once at construction and is not refreshed on expand.
            Text = "Web Applications (" + _sharepointObject.Count + ")";
            // The placeholder lets the tree show an expand marker before the applications are
            // loaded.
            AddPlaceHolderNode();
        }

        public override void ShowChildren()
        {
            // Clearing first drops the placeholder and avoids duplicates when the node is expanded
            // again.
            Nodes.Clear();

            foreach (SPWebApplication app in _sharepointObject)
            {
                Nodes.Add(new SPWebApplicationNode(app));
            }
           
        }

    }
}
