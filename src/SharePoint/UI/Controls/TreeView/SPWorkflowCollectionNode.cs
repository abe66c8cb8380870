/*
 * Tree node for a workflow collection, labelled with its count and a folder image; ShowChildren
 * rebuilds one SPWorkflowNode child per workflow.
 */
using System.Windows.Forms;
using Microsoft.SharePoint.Workflow;
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
	class SPWorkflowCollectionNode : LiveEventLogListener.SharePoint.UI.Controls.TreeView.SPTreeNodeBase<SPWorkflowCollection>
	{

		public SPWorkflowCollectionNode(SPWorkflowCollection workflows)
			: base(workflows)
		{
			p_Init();
		}

		private void p_Init()
		{
			// The count is read once here, so the label keeps the size at construction time.
			Text = "Workflows (" + _SharePointObject.Count.ToString() + ")";
			ImageKey = "folder";
		}

		public override void ShowChildren()
		{
			// Clearing first makes repeated calls replace the children rather than append
			// duplicates.
			Nodes.Clear();
			foreach (SPWorkflow item in _SharePointObject)
			{
				Nodes.Add(new SPWorkflowNode(item));
			} 
		}
	}
}
