/*
 * Lists a farm's web services, with the count in the label. A node can be built from an existing
 * collection, or from a farm whose collection is created here. Expanding it adds one child per
 * service, inside one BeginUpdate/EndUpdate pair.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPWebServiceCollectionNode
        : SPTreeNodeBase<SPWebServiceCollection>
    {
        public SPWebServiceCollectionNode(SPWebServiceCollection webServices)
            : base(webServices)
        {
            p_Init();
        }

        public SPWebServiceCollectionNode(SPFarm farm)
            : base(new SPWebServiceCollection(farm))
        {
            p_Init();
        }

        private void p_Init()
        {
            // The count is captured at construction and is not refreshed by ShowChildren.
            this.Text = "Web Services (" + _SharePointObject.Count.ToString() + ")";
        }

        public override void ShowChildren()
        {
            // This requires the node to be attached to a TreeView, otherwise the call dereferences
            // null.
            this.TreeView.BeginUpdate();
            Nodes.Clear();
            foreach (SPWebService w in _SharePointObject)
            {
                Nodes.Add(new SPWebServiceNode(w));
            }
           this.TreeView.EndUpdate();
        }
    }
}
