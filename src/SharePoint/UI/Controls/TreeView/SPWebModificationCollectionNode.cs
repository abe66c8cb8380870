/*
 * Tree node for a collection of web.config modifications, labelled with their count, whose
 * children are built as one SPWebConfigModificationNode per modification when ShowChildren runs.
 */
using System.Collections.ObjectModel;
using Microsoft.SharePoint.Administration;
using System.Windows.Forms;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{    internal class SPWebModificationCollectionNode :
    SPTreeNodeBase<Collection<SPWebConfigModification>>
    {
        public SPWebModificationCollectionNode(Collection<SPWebConfigModification> modifications)
            : base(modifications)
        {
            p_Init();
        }

        private void p_Init()
        {
            // The count is read only here, so three modifications give "Web.Config Modifications
            // (3)" even if the collection changes later.
            this.Text = "Web.Config Modifications (" + _SharePointObject.Count.ToString() + ")";
        }

        public override void ShowChildren()
        {
            // Clearing first keeps repeated calls from adding every modification node twice.
            Nodes.Clear();
            foreach (SPWebConfigModification modification in this._SharePointObject)
            {
                Nodes.Add(new SPWebConfigModificationNode(modification));
            }
        }

    
    }
}
