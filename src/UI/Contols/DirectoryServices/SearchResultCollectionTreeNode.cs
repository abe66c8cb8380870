/*
 * Shows a directory search's SearchResultCollection as a node captioned with its size, for example
 * "Results 5". Each expansion rebuilds one SearchResultTreeNode child per result.
 */
namespace LiveEventLogListener.UI.Contols.DirectoryServices {
    using System.DirectoryServices;
    using System.Windows.Forms;
    using System.Collections;
    using LiveEventLogListener.UI.Contols.TreeView;

    public class SearchResultCollectionTreeNode : InteractiveTreeNodeBase<SearchResultCollection> {

        public SearchResultCollectionTreeNode(SearchResultCollection value) :
            base(value) {
            // The count is read once here, so the caption does not follow later changes.
            this.Text = "Results " + value.Count.ToString();
        }

        #region IInteractiveTreeNode Members
        public override void ShowChildren() {
            this.Nodes.Clear();

            IEnumerator e = this._object.GetEnumerator();

            while (e.MoveNext()) {
                // The "as" cast yields null for any item that is not a SearchResult, and that null
                // is passed on to the child node.
                SearchResult result = e.Current as SearchResult;

                this.Nodes.Add(new SearchResultTreeNode(result));
            }
        }
        #endregion
    }
}
