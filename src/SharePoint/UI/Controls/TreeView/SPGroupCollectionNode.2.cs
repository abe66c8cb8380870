using Microsoft.SharePoint;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    class SPGroupCollectionNode : SPTreeNodeBase<SPGroupCollection>
    {
        public SPGroupCollectionNode(SPGroupCollection jobs)
            : base(jobs)
        {
            p_Init();
        }

        private void p_Init()
        {
            // The count is captured once at construction.
            Text = "Groups (" + _sharepointObject.Count + ")";
            ImageKey = "folder";
        }

        public override void ShowChildren()
        {
            // Clearing first keeps repeated expands from duplicating group nodes.
            Nodes.Clear();

            foreach (SPGroup group in _sharepointObject)
            {
                Nodes.Add(new SPGroupNode(group));
            }
        }

    }
}
