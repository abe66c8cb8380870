/*
 * Shows a running timer job as a leaf node labelled with its job definition title; ShowChildren
 * only empties it.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPRunningJobNode : SPTreeNodeBase<SPRunningJob>
    {
        public SPRunningJobNode(SPRunningJob job):base(job)
        {
            this.Text = job.JobDefinitionTitle;
        }
        public override void ShowChildren()
        {
            this.Nodes.Clear();
        }

    }
}
