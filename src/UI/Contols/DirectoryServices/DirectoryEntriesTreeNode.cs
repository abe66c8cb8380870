/*
 * Tree node for a DirectoryEntries collection, labelled from its schema filter, whose ShowChildren
 * clears and refills its children from the collection.
 */
using System.DirectoryServices;
using System.Windows.Forms;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.UI.Contols.DirectoryServices
{
    public class DirectoryEntriesTreeNode : InteractiveTreeNodeBase<DirectoryEntries>
    {
        public DirectoryEntriesTreeNode(DirectoryEntries value)
            : base(value)
        {
            Text = value.SchemaFilter.ToString();
        }

        public override void ShowChildren()
        {
            this.Nodes.Clear();
            foreach (object o in _object)
            {
                DirectoryEntry entry = o as DirectoryEntry;
                // Members that are DirectoryEntry objects get DirectoryEntryTreeNode children; any
                // other member becomes a plain text node of its ToString value.
                if (null != entry) { Nodes.Add(new DirectoryEntryTreeNode(entry)); }
                else { this.Nodes.Add(o.ToString()); }
            }
        }
    }
}
