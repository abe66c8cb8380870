/*
 * Tree node captioned by the given text whose children are the ToString values of everything the
 * wrapped enumerator yields when ShowChildren runs.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    using System.Collections;


    // ReSharper disable InconsistentNaming
    internal class IEnumeratorNode : SPTreeNodeBase<IEnumerator>
    // ReSharper restore InconsistentNaming
    {
        public IEnumeratorNode(IEnumerator o, string caption)
            : base(o)
        {
            this.Text = caption;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            // The enumerator is not reset, so once it has been read to the end, a later call
            // leaves the node empty.
            while (_SharePointObject.MoveNext())
            {
                Nodes.Add(_SharePointObject.Current.ToString());
            }

        }

    }
}
