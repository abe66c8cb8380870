/*
 * Shows a file as a node named after the file.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
  internal class SPFileNode : SPTreeNodeBase<SPFile>
  {
    public SPFileNode(SPFile o)
      : base(o)
    {
      this.p_Init();
    }

    private void p_Init()
    {
      this.Text = this._SharePointObject.Name;
    }

    public override void ShowChildren()
    {
      // Clearing first means repeated expansions rebuild a single property child instead of adding
      // duplicates.
      this.Nodes.Clear();
      // The only child lists the file's property table.
      this.Nodes.Add(new HashtableNode(this._SharePointObject.Properties));
    }
  }
}
