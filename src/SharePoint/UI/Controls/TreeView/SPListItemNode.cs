/*
 * Shows a list item, or a placeholder for a null item, in the tree. The constructor picks the
 * label and image. ShowChildren then adds five child nodes in a fixed order: the item's property
 * hashtable, workflows, versions, forward links and backward links. All five are rebuilt on each
 * call because the existing children are cleared first.
 */
using System.Collections.Generic;
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPListItemNode
        : SPTreeNodeBase<SPListItem>
    {
        public SPListItemNode(SPListItem o)
            : base(o)
        {
            p_Init();
        }

        private void p_Init()
        {
            // A null item still gets a node labelled "Null List Item" so the tree can show it;
            // expanding such a node shows no children.
            if (null != _SharePointObject)
            {
                // A null or empty Name falls back to DisplayName. For example, Name "" with
                // DisplayName "Report" gives the label "Report".
                if (!string.IsNullOrEmpty(_SharePointObject.Name))
                {
                    this.Text = _SharePointObject.Name;
                }
                else
                    this.Text = _SharePointObject.DisplayName;

                // Every branch, including default, assigns the same image key. Giving one file
                // system type its own icon means changing only that case.
                switch (_SharePointObject.FileSystemObjectType)
                {
                    case SPFileSystemObjectType.File:
                        this.ImageKey = "IMNHDR.GIF";
                        break;
                    case SPFileSystemObjectType.Folder:
                        this.ImageKey = "IMNHDR.GIF";
                        break;
                    case SPFileSystemObjectType.Invalid:
                        this.ImageKey = "IMNHDR.GIF";
                        break;
                    case SPFileSystemObjectType.Web:
                        this.ImageKey = "IMNHDR.GIF";
                        break;
                    default:
                        this.ImageKey = "IMNHDR.GIF";
                        break;
                }
            }
            else
                this.Text = "Null List Item";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            // Without this guard, a placeholder node would throw on the first property access.
            if (null == this._SharePointObject)
                return;
            Nodes.Add(new HashtableNode(this._SharePointObject.Properties));
            Nodes.Add(new SPWorkflowCollectionNode(this._SharePointObject.Workflows));
            Nodes.Add(new SPListItemVersionCollectionNode(this._SharePointObject.Versions));
            // Forward and backward links use the same node type, so the only difference between
            // these two children is their position.
            Nodes.Add(new SPLinkCollectionNode(this._SharePointObject.ForwardLinks));
            Nodes.Add(new SPLinkCollectionNode(this._SharePointObject.BackwardLinks));
        }
    }
}
