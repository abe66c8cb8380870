/*
 * Shows a directory search result's property collection as a tree node; ShowChildren adds one
 * plain node per property name, tagged with that name, each holding a value-collection node for
 * that property's values.
 */
using System;
using System.DirectoryServices;
using LiveEventLogListener.UI.Contols.TreeView;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols.DirectoryServices {
    public class ResultPropertyCollectionTreeNode : InteractiveTreeNodeBase<ResultPropertyCollection> {

        public ResultPropertyCollectionTreeNode(ResultPropertyCollection value): base(value) {
            // With 4 properties the label reads "Result Properties4".
            Text = "Result Properties" + value.Count.ToString();
        }

        #region IInteractiveTreeNode Members

        public override void ShowChildren
            () {
            Nodes.Clear();
            foreach (String strKey in _object.PropertyNames) {
                TreeNode parent = Nodes.Add(strKey);
                parent.Tag = strKey;
                parent.Nodes.Add(new ResultPropertyValueCollectionTreeNode(_object[strKey]));
            }
        }

        #endregion
    }
}
