/*
 * Shows a SharePoint solution collection as a tree node labelled with its count, exposes the
 * collection through a property and builds one solution node per solution on demand.
 */
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    class SPSoloutionCollectionNode : SPTreeNodeBase<SPSolutionCollection> {
        public SPSoloutionCollectionNode(SPSolutionCollection soloutions) : base(soloutions) {
            p_Init();
        }

        private void p_Init() {
            Text = "Soloutions (" + _SharePointObject.Count.ToString() + ")";
        }

        public SPSolutionCollection Soloutions {
            get {
                return _SharePointObject;
            }
        }
        #region IInteractiveTreeNode Members

        public override void ShowChildren() {
            // ShowChildren calls through TreeView, so the node must already be in a tree view;
            // BeginUpdate and EndUpdate bracket the rebuild so the tree repaints once.
            this.TreeView.BeginUpdate();
            Nodes.Clear();
            foreach (SPSolution soloution in _SharePointObject) {
                Nodes.Add(new SPSoloutionNode(soloution));
            }
            this.TreeView.EndUpdate();
        }

        #endregion
    }
}
