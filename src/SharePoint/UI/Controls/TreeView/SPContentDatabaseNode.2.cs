using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
	/// <summary>
	/// Leaf node for one content database, labelled with its display name.
	/// </summary>
	class SPContentDatabaseNode : LiveEventLogListener.Sharepoint.UI.Controls.TreeView.SPTreeNodeBase<SPContentDatabase>
	{
		#region Constructors (1) 

		public SPContentDatabaseNode(SPContentDatabase o)
			: base(o)
		{
			p_Init();
		}

		#endregion Constructors 

		#region Private Methods (1) 

		private void p_Init()
		{
			Text = "Content Database (" + _sharepointObject.DisplayName + ")";
			// The icon is looked up by this key in the tree's image list.
			ImageKey = "MAPPED.GIF";
		}

		#endregion Private Methods 

		#region Public Methods (1) 

		public override void ShowChildren()
		{
			// Clearing with nothing re-added leaves the node empty when expanded.
			Nodes.Clear();
		}

		#endregion Public Methods 
	}
}
