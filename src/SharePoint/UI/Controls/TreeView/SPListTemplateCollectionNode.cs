/*
 * Lists the templates of a collection under a counted node, rebuilding one SPListTemplateNode
 * child per template each time ShowChildren runs.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
  internal class SPListTemplateCollectionNode : SPTreeNodeBase<SPListTemplateCollection>
  {
    public SPListTemplateCollectionNode(SPListTemplateCollection o)
      : base(o)
    {
      this.p_Init();
    }

    private void p_Init()
    {
      // For a collection of 5 templates the label reads Templates (5); the number is fixed when
      // the node is built.
      this.Text = "Templates (" + this._SharePointObject.Count.ToString() + ")";
      this.ImageKey = "";
    }

    public override void ShowChildren()
    {
      this.Nodes.Clear();
      foreach (SPListTemplate spListTemplate in this._SharePointObject)
        this.Nodes.Add(new SPListTemplateNode(spListTemplate));
    }
  }
}
