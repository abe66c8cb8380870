/*
 * Shows a property bag with its entry count in the label. When expanded, it lists each entry as a
 * plain "key = value" text child.
 */
using Microsoft.SharePoint.Utilities;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPPropertyBagNode
        : SPTreeNodeBase<SPPropertyBag>
    {
        public SPPropertyBagNode(SPPropertyBag o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            // The count is read once at construction, so the label does not change if the bag
            // changes later.
            this.Text = "Property Bag (" + _SharePointObject.Count.ToString() + ")";
            this.ImageKey = "SPSALERT.GIF";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();

            foreach (string s in _SharePointObject.Keys)
            {
                // For example, key "x" with value "1" becomes the child text "x = 1".
                Nodes.Add(s + " = " + _SharePointObject[s]);
            }
        }
    }
}
