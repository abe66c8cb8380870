/*
 * Tree node for a recycle bin item collection, labelled for example "Recycle Bin (3)" from the
 * count at construction. ShowChildren clears and then adds one SPRecycleBinItemNode per item, so
 * calling it again does not duplicate children.
 */
using Microsoft.SharePoint;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPRecycleBinNodeCollectionNode : SPTreeNodeBase<SPRecycleBinItemCollection>
    {

        public SPRecycleBinNodeCollectionNode(SPRecycleBinItemCollection w)
            : base(w)
        {
            Text = "Recycle Bin (" + w.Count + ")";
            ImageKey = "RECYCBIN.GIF";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach ( SPRecycleBinItem item in _SharePointObject )
            {
                Nodes.Add(new SPRecycleBinItemNode(item));
            }
        }    

    }
}
