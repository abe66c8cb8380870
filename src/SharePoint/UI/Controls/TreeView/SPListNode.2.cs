using Microsoft.SharePoint;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
	class SPListNode : LiveEventLogListener.Sharepoint.UI.Controls.TreeView.SPTreeNodeBase<SPList>
	{
		public SPListNode(SPList o)
			:base(o)
		{
			p_Init();
		}

		private void p_Init()
		{
			Text = _sharepointObject.Title;
		}

		public override void ShowChildren()
		{
			// Three fixed children: items, folders and forms; items and folders share one
			// collection node type.
			Nodes.Clear();
			Nodes.Add(new SPListItemCollectionNode(_sharepointObject.Items));
			Nodes.Add(new SPListItemCollectionNode(_sharepointObject.Folders));
			Nodes.Add(new SPFormCollectionNode(_sharepointObject.Forms));
		}
	}
}
