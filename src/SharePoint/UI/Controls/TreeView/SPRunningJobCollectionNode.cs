/*
 * Tree node for a SharePoint running job collection, labelled for example "Running Jobs (2)". No
 * ImageKey is set here. ShowChildren clears its children and rebuilds them with one
 * SPRunningJobNode per job, so calling it again does not duplicate entries.
 */
using Microsoft.SharePoint.Administration;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    public class SPRunningJobCollectionNode : SPTreeNodeBase<SPRunningJobCollection>
    {
        public SPRunningJobCollectionNode(SPRunningJobCollection j)
            : base(j)
        {
            p_Init();
        }
        private void p_Init()
        {
            // The count is read once here, so the label does not change when ShowChildren later
            // reloads the children.
            Text = "Running Jobs (" + _SharePointObject.Count + ")";
        }
        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach ( SPRunningJob job in _SharePointObject )
            {
                Nodes.Add(new SPRunningJobNode(job));
            }
        }
    }
}
