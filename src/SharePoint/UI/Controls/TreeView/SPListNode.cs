/*
 * Shows a list by its title; expanding it adds three children in fixed order: items, folders, then
 * forms.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
  internal class SPListNode : SPTreeNodeBase<SPList>
  {
    public SPListNode(SPList o)
      : base(o)
    {
      this.p_Init();
    }

    private void p_Init()
    {
      this.Text = this._SharePointObject.Title;
    }

    public override void ShowChildren()
    {
      this.Nodes.Clear();
      this.Nodes.Add(new SPListItemCollectionNode(this._SharePointObject.Items));
      // Folders is also an SPListItemCollection, so it reuses the item collection node and each
      // folder appears as an SPListItemNode.
      this.Nodes.Add(new SPListItemCollectionNode(this._SharePointObject.Folders));
      this.Nodes.Add(new SPFormCollectionNode(this._SharePointObject.Forms));
    }
  }
}
