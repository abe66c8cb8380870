using System.Windows.Forms;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    class SPServiceNode : SPTreeNodeBase<SPService>
    {
        public SPServiceNode(SPService service)
            : base(service)
        {
            p_Init();
        }

        private void p_Init()
        {
            this.Text = this._sharepointObject.TypeName;
        }

        public override void ShowChildren()
        {
            // Clearing first keeps repeated expansions from stacking duplicate children.
            Nodes.Clear();
            // The running-jobs node always comes first, followed by the service's persisted-object
            // node.
            Nodes.Add(new SPRunningJobCollectionNode(this._sharepointObject.RunningJobs));
            Nodes.Add(new SPPersistedObjectNode(this._sharepointObject));
        }
    }
}
