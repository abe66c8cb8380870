/*
 * Shows a SharePoint recycle bin item as a leaf tree node carrying the item's title.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    class SPRecycleBinItemNode : SPTreeNodeBase<SPRecycleBinItem> {
        public SPRecycleBinItemNode(SPRecycleBinItem w) : base(w) {
            Text = w.Title;
        }

        #region IInteractiveTreeNode Members

        public override void ShowChildren() {
            // Showing children only empties the node; nothing is added.
            Nodes.Clear();
        }

        #endregion
    }
}
