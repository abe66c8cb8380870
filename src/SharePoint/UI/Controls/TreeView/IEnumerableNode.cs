/*
 * Wraps any IEnumerable in a node with a caller-given caption. On expansion it holds one child
 * that walks the sequence.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    using System.Collections;
    using System.Windows.Forms;

    using Microsoft.SharePoint;

    using LiveEventLogListener.UI.Contols.TreeView;

    #region Add to TreeView as an Extra

    internal class IEnumerableNode : SPTreeNodeBase<IEnumerable> {

        public IEnumerableNode(IEnumerable o, string caption)
            : base(o) {
            this.Text = caption;
        }

        #region IInteractiveTreeNode Members
        public override void ShowChildren() {
            Nodes.Clear();

            // A fresh enumerator is taken on every call, so each expansion walks the sequence from
            // its start. The single child reuses this node's caption.
            Nodes.Add(new IEnumeratorNode(_SharePointObject.GetEnumerator(), Text));
        }
        #endregion
    }
    #endregion

}
