/*
 * Represents a set of list items as a counted node and, on expansion, fills it with one
 * SPListItemNode per item.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
  internal class SPListItemCollectionNode : SPTreeNodeBase<SPListItemCollection>
  {
    public SPListItemCollectionNode(SPListItemCollection o)
      : base(o)
    {
      this.p_Init();
    }

    private void p_Init()
    {
      // The label always says Items, so when SPListNode passes its Folders collection the node
      // reads Items with the folder count.
      this.Text = "Items (" + this._SharePointObject.Count.ToString() + ")";
    }

    public override void ShowChildren()
    {
      this.Nodes.Clear();
      foreach (SPListItem item in this._SharePointObject)
        this.Nodes.Add(new SPListItemNode(item));
    }
  }
}
