/*
 * Groups timer job definitions under one node labelled with their count.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
  internal class SPJobDefinitionsCollectionNode : SPTreeNodeBase<SPJobDefinitionCollection>
  {
    public SPJobDefinitionsCollectionNode(SPJobDefinitionCollection jobs)
      : base(jobs)
    {
      this.p_Init();
    }

    private void p_Init()
    {
      this.Text = "Job Definitions (" + this._SharePointObject.Count.ToString() + ")";
    }

    public override void ShowChildren()
    {
      // Emptying the node first lets ShowChildren run repeatedly and still leave exactly one child
      // per job, in the collection's enumeration order.
      this.Nodes.Clear();
      // Each definition is wrapped in an SPJobDefeinitionNode.
      foreach (SPJobDefinition job in this._SharePointObject)
        this.Nodes.Add(new SPJobDefeinitionNode(job));
    }
  }
}
