/*
 * Tree node for one service instance, labelled with its type name; expanding it shows the owning
 * service and the instance's persisted-object view.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPServiceInstanceNode : SPTreeNodeBase<SPServiceInstance>
    {
        public SPServiceInstanceNode(SPServiceInstance instance):base(instance)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = _SharePointObject.TypeName;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();

            // Always exactly two children: the service the instance belongs to, and the same
            // instance shown as a persisted object.
            Nodes.Add(new SPServiceNode(_SharePointObject.Service));
            Nodes.Add(new SPPersistedObjectNode(_SharePointObject));
        }
    }
}
