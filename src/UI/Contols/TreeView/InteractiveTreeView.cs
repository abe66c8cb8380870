/*
 * Tree view whose selection is seen only as an interactive node.
 */
using System.Windows.Forms;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;



namespace LiveEventLogListener.UI.Contols.TreeView
{
    class InteractiveTreeView : System.Windows.Forms.TreeView
    {
        public new IInteractiveTreeNode SelectedNode
        {
            get
            {
                // A selected node that is not an IInteractiveTreeNode reads as null, so
                // HasSelectedNode is then false too.
                return base.SelectedNode as IInteractiveTreeNode;
            }
        }

        public bool HasSelectedNode
        {
            get
            {
                return !(null == this.SelectedNode);
            }
        }
    }
}
