using System.Collections.Generic;
using LiveEventLogListener.UI.Contols.TreeView;
using System.DirectoryServices;

namespace LiveEventLogListener.UI.Contols.DirectoryServices
{
    /// <summary>
    /// Shows the results values specified for Active Directory lookups
    /// </summary>
    public class ResultPropertyValueCollectionTreeNode : InteractiveTreeNodeBase<ResultPropertyValueCollection>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResultPropertyValueCollectionTreeNode"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public ResultPropertyValueCollectionTreeNode(ResultPropertyValueCollection value):base(value)
        {
            // value must not be null. Two values give the label "Result Values 2".
            this.Text = "Result Values " + value.Count.ToString();
        }

        /// <summary>
        /// Populate the Child nodes
        /// </summary>
        public override void ShowChildren()
        {
            // Cleared first, so showing the children again does not duplicate them.
            this.Nodes.Clear();
            System.Collections.IEnumerator e = this._object.GetEnumerator();
            while (e.MoveNext()) 
            {
                // Each value becomes a text-only child via ToString. For a byte array, this shows
                // the type name rather than its contents.
                Nodes.Add(e.Current.ToString());
            }
        }
    }
}
