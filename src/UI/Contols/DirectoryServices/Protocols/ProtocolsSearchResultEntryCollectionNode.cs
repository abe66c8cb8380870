/*
 * Tree node for an LDAP search result collection from System.DirectoryServices.Protocols. The
 * label shows the entry count at construction, for example "Search Results: 2". ShowChildren
 * clears and rebuilds the children from the stored collection, adding one
 * ProtocolsSearchResultEntryNode per entry.
 */
using System.Collections;
using System.DirectoryServices.Protocols;
using System.Windows.Forms;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.UI.Contols.DirectoryServices.Protocols
{
    public class ProtocolsSearchResultEntryCollectionNode : InteractiveTreeNodeBase<SearchResultEntryCollection>
    {
        public ProtocolsSearchResultEntryCollectionNode(SearchResultEntryCollection value)
            : base(value)
        {
            this.Text = "Search Results: " + value.Count.ToString();
        }
        #region Overrides of InteractiveTreeNodeBase

        public override void ShowChildren()
        {
            this.Nodes.Clear();
            IEnumerator iter = base._object.GetEnumerator();
            while (iter.MoveNext())
            {
                // The non-generic enumerator yields object, so each entry is cast back to
                // SearchResultEntry.
                var item = iter.Current as SearchResultEntry;
                ProtocolsSearchResultEntryNode node = new ProtocolsSearchResultEntryNode(item);
                this.Nodes.Add(node);
            }
        }

        #endregion
    }
}
