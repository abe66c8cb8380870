/*
 * Tree node for one directory services property, labelled with the property name. Expanding
 * replaces its children with one text node holding the string form of the property's value.
 */
using System.Windows.Forms;
using System.DirectoryServices;

namespace LiveEventLogListener.UI.Contols.DirectoryServices
{
    public class PropertyValueCollectionTreeNode : LiveEventLogListener.UI.Contols.TreeView.InteractiveTreeNodeBase<PropertyValueCollection>
    {
        public PropertyValueCollectionTreeNode(PropertyValueCollection value) :
            base(value)
        {
            Text = value.PropertyName;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            Nodes.Add(_object.Value.ToString());
        }
    }
}
