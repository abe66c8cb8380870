/*
 * Shows a SharePoint service collection as a tree node labelled with its service count. Its child
 * nodes, one SPServiceNode per service, are built only when ShowChildren is called.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    #region Reference
    using Microsoft.SharePoint.Administration;
    #endregion
	internal class SPServicesCollectionNode : SPTreeNodeBase<SPServiceCollection>
	{
		#region Public Properties
		public SPServiceCollection Services
		{
			get
			{
				return this._SharePointObject;
			}
		}

		#endregion

		#region Constructors
		public SPServicesCollectionNode(SPServiceCollection services) : base(services)
		{
			this.p_Init();
		}

        /// <summary>
        /// Init function: Displays child count in text box
        /// </summary>
        void p_Init()
        {
            // The count is read once, at construction, so the label can go stale. ShowChildren
            // rebuilds the children but never refreshes this text.
            this.Text = "Services (" + this._SharePointObject.Count.ToString() + ")";
        }
        #endregion

		#region Overrides
		public override void ShowChildren()
		{
			base.TreeView.BeginUpdate();
			// Clearing first means that repeated expansion replaces the children rather than
			// duplicating them.
			base.Nodes.Clear();

			foreach (SPService service in this._SharePointObject)
			{
				base.Nodes.Add(new SPServiceNode(service));
			}
			base.TreeView.EndUpdate();
		}
		#endregion
	}
}
