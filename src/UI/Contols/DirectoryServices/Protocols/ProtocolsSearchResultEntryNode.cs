/*
 * Shows one LDAP search result entry, labelled with its distinguished name. When expanded, it
 * holds exactly one child, a node over the entry's attribute collection, and rebuilds that child
 * each time.
 */
using System.DirectoryServices.Protocols;
using LiveEventLogListener.UI.Contols.TreeView;
using LiveEventLogListener.UI.Contols.ListView;

namespace LiveEventLogListener.UI.Contols.DirectoryServices.Protocols
{
    public class ProtocolsSearchResultEntryNode : InteractiveTreeNodeBase<SearchResultEntry>
    {

        public ProtocolsSearchResultEntryNode(SearchResultEntry value)
            : base(value)
        {
            // The label comes from the constructor argument, not from the base field, so it is set
            // even before any base initialization is relied on.
            this.Text = value.DistinguishedName;
        }

        public override void ShowChildren()
        {
            this.Nodes.Clear();
            ProtocolsSearchResultAttributeCollectionNode a =
                new ProtocolsSearchResultAttributeCollectionNode(_object.Attributes);
            this.Nodes.Add(a);
        }
    }
}
