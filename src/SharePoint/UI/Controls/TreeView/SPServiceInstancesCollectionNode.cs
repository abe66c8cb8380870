/*
 * Tree node for a SharePoint service instance collection. Its label carries the count read at
 * construction, for example "Service Instances (3)". ShowChildren rebuilds the children on demand,
 * one SPServiceInstanceNode per instance.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPServiceInstancesCollectionNode : SPTreeNodeBase<SPServiceInstanceCollection>
    {
        public SPServiceInstancesCollectionNode(SPServiceInstanceCollection services)
            : base(services)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            this.Text = "Service Instances (" + this._SharePointObject.Count + ")";
            this.ImageKey = "SERVICES.GIF";
        }

        #region Overrides of SPTreeNodeBase<SPServiceInstanceCollection>

        public override void ShowChildren()
        {
            // TreeView is the owning control, so the node must already be in a tree; BeginUpdate
            // and EndUpdate hold off repainting while the children are rebuilt.
            this.TreeView.BeginUpdate();
            this.Nodes.Clear();
            foreach (SPServiceInstance si in this._SharePointObject)
            {
                this.Nodes.Add(new SPServiceInstanceNode(si));
            }
            this.TreeView.EndUpdate();
        }

        #endregion
    }
}
