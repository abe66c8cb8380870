/*
 * Shows a timer job under its display name. When expanded, it shows a single plain text child with
 * the job's last run time.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPJobDefeinitionNode
        : SPTreeNodeBase<SPJobDefinition>
    {
        public SPJobDefeinitionNode(SPJobDefinition job)
            : base(job)
        {
            this.Text = job.DisplayName;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            // DateTime.ToString uses the current culture's format, so this text differs between
            // machines with different regional settings.
            Nodes.Add(this._SharePointObject.LastRunTime.ToString());
        }
    }
}
