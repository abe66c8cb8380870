using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
	class SPContentDatabaseCollectionNode : LiveEventLogListener.Sharepoint.UI.Controls.TreeView.SPTreeNodeBase<SPContentDatabaseCollection>
	{
		public SPContentDatabaseCollectionNode(SPContentDatabaseCollection o)
			: base(o)
		{
		}

		/// <summary>
		/// Public and not called by the constructor, so the label and placeholder appear only if a
		/// caller runs this.
		/// </summary>
		public void p_Init()
		{
			Text = "Content Databases";
			AddPlaceHolderNode();
		}

		public override void ShowChildren()
		{
			// Each content database becomes its own node, rebuilt on every expand.
			Nodes.Clear();
			foreach (SPContentDatabase database in _sharepointObject)
			{
				Nodes.Add(new SPContentDatabaseNode(database));
			}
		}
	}
}
