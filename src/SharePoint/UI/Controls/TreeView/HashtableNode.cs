/*
 * Shows a Hashtable as a tree node captioned with its entry count, for example "Properties (3)"
 * for three entries. ShowChildren rebuilds the children from the table's entries each time it
 * runs.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    using System.Collections;
    using System.Windows.Forms;

    using Microsoft.SharePoint;

    using LiveEventLogListener.UI.Contols.TreeView;

    internal class HashtableNode : SPTreeNodeBase<Hashtable> {

        public HashtableNode(Hashtable o)
            : base(o) {
            p_Init();
        }

        private void p_Init() {
            Text = "Properties (" + _SharePointObject.Count.ToString() + ")";
        }

        #region IInteractiveTreeNode Members
        public override void ShowChildren() {
            // Clearing first keeps repeated expansions from stacking duplicate children.
            Nodes.Clear();

            // One child per entry: a collection (but a string) as a node listing its elements, any
            // other value, null too, as "key = value".
            foreach (object key in _SharePointObject.Keys) {
                object value = _SharePointObject[key];

                // A string is IEnumerable of its characters, so it is excluded here to stay a
                // single "key = value" line.
                if (value is IEnumerable && !(value is string)) {
                    IEnumerable enumerable = value as IEnumerable;

                    IEnumerator enumerator = enumerable.GetEnumerator();

                    Nodes.Add(new IEnumeratorNode(enumerator, key.ToString()));
                }
                else {
                    // String concatenation turns a null value into empty text, so a null entry
                    // shows as "key = ".
                    Nodes.Add(key.ToString() + " = " + value);
                }
            }
        }
        #endregion
    }
}
