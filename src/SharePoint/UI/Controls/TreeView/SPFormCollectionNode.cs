/*
 * Displays a forms collection as a node whose label carries the form count; expanding it rebuilds
 * one SPFormNode child per form.
 */
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
  internal class SPFormCollectionNode : SPTreeNodeBase<SPFormCollection>
  {
    public SPFormCollectionNode(SPFormCollection forms)
      : base(forms)
    {
      this.p_Init();
    }

    private void p_Init()
    {
      // The count is read only here, so the label keeps the construction-time number even if forms
      // change later.
      this.Text = "Forms (" + this._SharePointObject.Count.ToString() + ")";
      this.ImageKey = "forms";
    }

    public override void ShowChildren()
    {
      this.Nodes.Clear();
      foreach (SPForm spForm in this._SharePointObject)
        this.Nodes.Add(new SPFormNode(spForm));
    }
  }
}
