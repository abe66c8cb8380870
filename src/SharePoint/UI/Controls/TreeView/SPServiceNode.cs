/*
 * Shows an SPService as a node labelled with its type name. When children are requested, it
 * rebuilds two child nodes over the same service: its running-jobs collection and a
 * persisted-object view.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPServiceNode : SPTreeNodeBase<SPService>
    {
        public SPServiceNode(SPService service):base(service)
        {
            this.p_Init();
        }
        
        private void p_Init()
        {

            this.Text = this._SharePointObject.TypeName;
        }

        public override void ShowChildren()
        {
            // Clearing first keeps repeated calls from adding duplicate pairs.
            this.Nodes.Clear();
            this.Nodes.Add(new SPRunningJobCollectionNode(this._SharePointObject.RunningJobs));
            this.Nodes.Add(new SPPersistedObjectNode(this._SharePointObject));

        }
    }
}
