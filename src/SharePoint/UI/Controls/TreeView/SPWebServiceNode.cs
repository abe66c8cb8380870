/*
 * Tree node for an SPWebService, labelled with the service's TypeName; ShowChildren rebuilds a
 * single child node wrapping its web application collection.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
	internal class SPWebServiceNode : LiveEventLogListener.SharePoint.UI.Controls.TreeView.SPTreeNodeBase<Microsoft.SharePoint.Administration.SPWebService>
	{
		public SPWebServiceNode(Microsoft.SharePoint.Administration.SPWebService webService)
			: base(webService)
		{
			p_Init();
		}

		private void p_Init()
		{
			Text = _SharePointObject.TypeName;
		}

		public override void ShowChildren()
		{
			// Clearing first keeps repeated ShowChildren calls from stacking duplicate children.
			Nodes.Clear();
			Nodes.Add(new SPWebApplicationCollectionNode(_SharePointObject.WebApplications));
		}
	}
}
