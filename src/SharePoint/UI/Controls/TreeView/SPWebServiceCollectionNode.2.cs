namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    #region Reference
    using Microsoft.SharePoint.Administration;
    #endregion
	internal class SPWebServiceCollectionNode : SPTreeNodeBase<SPWebServiceCollection>
	{
		public SPWebServiceCollectionNode(SPWebServiceCollection webServers) : base(webServers)
		{
			this.p_Init();
		}

		/// <summary>
		/// Builds the web service collection from the farm, so callers need only an SPFarm.
		/// </summary>
		public SPWebServiceCollectionNode(SPFarm farm) : base(new SPWebServiceCollection(farm))
		{
			this.p_Init();
		}

		private void p_Init()
		{
			// The count is fixed when the node is created. ShowChildren does not refresh this
			// text.
			this.Text = "Web Services (" + this._sharepointObject.Count.ToString() + ")";
		}

		public override void ShowChildren()
		{
			// Requires the node to be in a tree. Repainting is held off until every child has been
			// added.
			base.TreeView.BeginUpdate();
			base.Nodes.Clear();

			foreach (SPWebService webServer in this._sharepointObject)
			{
				base.Nodes.Add(new SPWebServiceNode(webServer));
			}
			base.TreeView.EndUpdate();
		}
	}
}
