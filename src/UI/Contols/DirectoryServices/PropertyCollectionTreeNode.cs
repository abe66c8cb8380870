/*
 * Tree node for a directory entry's property collection, labelled for example "Properties 12".
 * ShowChildren builds one plain child per property name, with the name as its text and the key as
 * its Tag. Each child holds a single PropertyValueCollectionTreeNode for that property's values,
 * looked up by name.
 */
using System.Collections.Generic;
using System.DirectoryServices;
using System.Windows.Forms;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.UI.Contols.DirectoryServices
{
    public class PropertyCollectionTreeNode : InteractiveTreeNodeBase<PropertyCollection>
    {

        public PropertyCollectionTreeNode(PropertyCollection value)
            : base(value)
        {
            Text = "Properties " + value.Count;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            // Children are rebuilt from PropertyNames on each call after the clear, so repeated
            // expansion does not duplicate them.
            System.Collections.ICollection keys = _object.PropertyNames;
            foreach ( object key in keys )
            {
                string name = key.ToString();
                TreeNode n = Nodes.Add(name);
                n.Tag = key;
                n.Nodes.Add(new PropertyValueCollectionTreeNode(_object[name]));

            }
        }
    }
}
