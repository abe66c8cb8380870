/*
 * A tree node that wraps a dictionary enumerator and, on ShowChildren, replaces its children with
 * one DictionaryEntryNode for each entry the enumerator still yields.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    using System.Collections;

    class IDictionaryEnumeratorNode : SPTreeNodeBase<IDictionaryEnumerator>
    {
        #region Constructor...

        public IDictionaryEnumeratorNode(IDictionaryEnumerator o, string caption)
            : base(o)
        {
            Text = caption;
        }

        #endregion

        #region IInteractiveTreeNode Members

        public override void ShowChildren()
        {
            // Remove all child nodes before we begin...
            Nodes.Clear();

            // The enumerator is not reset, so a later call adds only the entries not yet read. An
            // entry whose node throws is skipped.
            while(_SharePointObject.MoveNext())
                try
                {
                    Nodes.Add(new DictionaryEntryNode(_SharePointObject.Entry));
                }
                catch { }
        }

        #endregion
    }
}
