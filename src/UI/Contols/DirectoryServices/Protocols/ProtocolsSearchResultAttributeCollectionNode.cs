/*
 * A tree node for the attribute collection of an LDAP search result. Its label gives the attribute
 * count, taken once in the constructor. ShowChildren rebuilds the children from the collection,
 * one ProtocolsDirectoryAttributeNode for each attribute in enumeration order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.DirectoryServices.Protocols;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.UI.Contols.DirectoryServices.Protocols
{
    public class ProtocolsSearchResultAttributeCollectionNode : InteractiveTreeNodeBase<SearchResultAttributeCollection>
    {
        public ProtocolsSearchResultAttributeCollectionNode(SearchResultAttributeCollection value)
            : base(value)
        {
            this.Text = "Attributes: " + value.Count.ToString();
        }

        public override void ShowChildren()
        {
            // Cleared first so that showing the children again replaces them and does not add
            // duplicates.
            Nodes.Clear();
            System.Collections.IEnumerator attrEnum = _object.GetEnumerator();
            while (attrEnum.MoveNext())
            {
                // The collection is dictionary based, so each enumerated item is a DictionaryEntry
                // whose Value holds the DirectoryAttribute.
                DictionaryEntry entry = (DictionaryEntry)attrEnum.Current;
                DirectoryAttribute attribute = entry.Value as DirectoryAttribute;
                ProtocolsDirectoryAttributeNode nd = new ProtocolsDirectoryAttributeNode(attribute);
                this.Nodes.Add(nd);
            }
        }

    }
}
