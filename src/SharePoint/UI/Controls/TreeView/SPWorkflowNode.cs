/*
 * Shows an SPWorkflow as a node captioned with its author's name, read once when the node is
 * built. ShowChildren only clears the node, so it never gains children.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    using System.Windows.Forms;

    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Workflow;

    using LiveEventLogListener.UI.Contols.TreeView;

    internal class SPWorkflowNode : SPTreeNodeBase<SPWorkflow> {

        public SPWorkflowNode(SPWorkflow o)
            : base(o) {
            p_Init();
        }

        private void p_Init() {
            Text = _SharePointObject.AuthorUser.Name;
        }

        #region IInteractiveTreeNode Members
        public override void ShowChildren() {
            this.Nodes.Clear();
        }
        #endregion
    }
}
