using System;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Farm explorer window: the farm tree on the left, the selected node's object in a property
    /// grid on the right.
    /// </summary>
    public partial class frmSharePointExplorer : Form
    {
        public frmSharePointExplorer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting it adds the object to the tree, as an expandable node where the tree has one
        /// for its type.
        /// </summary>
        public object SelectedObject
        {
            get { return propertyGrid1.SelectedObject; }
            set
            {
                if (value is SPFarm)
                    tree.Add((SPFarm)value);
                else if (value is SPServer)
                    tree.Add((SPServer)value);
                else if (value is SPServerCollection)
                    tree.Add((SPServerCollection)value);
                else
                {
                    // Any other object gets the tree's node made for its type, if there is one.
                    Type nodeType = Array.Find(typeof(ISPTreeNode).Assembly.GetTypes(), t => typeof(TreeNode).IsAssignableFrom(t) && !t.IsAbstract
                        && Array.Exists(t.GetConstructors(), c => 1 == c.GetParameters().Length && value.GetType() == c.GetParameters()[0].ParameterType));
                    if (null != nodeType)
                        tree.Add((TreeNode)Activator.CreateInstance(nodeType, value));
                    else
                        tree.Add(value);
                }
            }
        }

        /// <summary>
        /// Shows the servers of the farm this machine belongs to.
        /// </summary>
        public void InitForLocalFarm()
        {
            tree.InitForLocalFarm();
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ISPTreeNode node = tree.SelectedNode;
            propertyGrid1.SelectedObject = (null != node) ? node.SelectedObject : e.Node.Tag;
        }
    }
}
