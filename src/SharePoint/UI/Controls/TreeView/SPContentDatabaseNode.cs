/*
 * Presents a content database as a tree node labelled with its display name; the label is set once
 * at construction and expanding the node yields no children.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
  internal class SPContentDatabaseNode : SPTreeNodeBase<SPContentDatabase>
  {
    public SPContentDatabaseNode(SPContentDatabase o)
      : base(o)
    {
      this.p_Init();
    }

    private void p_Init()
    {
      this.Text = "Content Database (" + this._SharePointObject.DisplayName + ")";
      this.ImageKey = "MAPPED.GIF";
    }

    public override void ShowChildren()
    {
      this.Nodes.Clear();
    }
  }
}
