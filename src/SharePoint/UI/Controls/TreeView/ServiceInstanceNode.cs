/*
 * Wraps one SharePoint service instance as a leaf tree node. Showing its children just empties any
 * existing child nodes.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    #region Reference
    using Microsoft.SharePoint.Administration;
    #endregion
    internal class ServiceInstanceNode : SPTreeNodeBase<SPServiceInstance>
    {
        public ServiceInstanceNode(SPServiceInstance instance) : base(instance)
        {
        }

        public override void ShowChildren()
        {
            base.Nodes.Clear();
        }
    }
}
