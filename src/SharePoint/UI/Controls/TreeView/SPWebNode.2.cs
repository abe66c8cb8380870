namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    #region Reference
    using Microsoft.SharePoint;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    #endregion
	/// <summary>
	/// Tree node for one web. Its children are built only when ShowChildren is called.
	/// </summary>
	internal class SPWebNode : SPTreeNodeBase<SPWeb>
	{
		#region Constructors
		public SPWebNode(SPWeb w) : base(w)
		{
			// Falls back to Name when the title is null or empty, so the node never shows blank
			// text for an untitled web.
			if (!string.IsNullOrEmpty(_sharepointObject.Title))
			{
				this.Text = this._sharepointObject.Title;
			}
			else
			{
				this.Text = this._sharepointObject.Name;
			}
		}

		/// <summary>
		/// Clears first so that expanding the node again rebuilds the children instead of appending
		/// duplicates. The order of the Add calls is the order shown in the tree.
		/// </summary>
		public override void ShowChildren()
		{
			base.Nodes.Clear();
			base.Nodes.Add(new HashtableNode(this._sharepointObject.AllProperties));
			base.Nodes.Add(new SPPropertyBagNode(this._sharepointObject.Properties));
			base.Nodes.Add(new SPFolderCollectionNode(this._sharepointObject.Folders));
			base.Nodes.Add(new SPFieldCollectionNode(this._sharepointObject.Fields));
			base.Nodes.Add(new SPFilesCollectionNode(this._sharepointObject.Files));
			base.Nodes.Add(new SPAlertCollectionNode(this._sharepointObject.Alerts));
			base.Nodes.Add(new SPListCollectionNode(this._sharepointObject.Lists));
			base.Nodes.Add(new SPListTemplateCollectionNode(this._sharepointObject.ListTemplates));
			base.Nodes.Add(new SPModuleCollectionNode(this._sharepointObject.Modules));
			base.Nodes.Add(new SPRoleCollectionNode(this._sharepointObject.Roles));
			base.Nodes.Add(new SPGroupCollectionNode(this._sharepointObject.Groups));
			base.Nodes.Add(new SPRecycleBinNodeCollectionNode(this._sharepointObject.RecycleBin));
			// A null label leaves the collection node to choose its own text. The two calls below
			// name their nodes so the three user lists can be told apart.
			base.Nodes.Add(new SPUserCollectionNode(this._sharepointObject.Users, null));
			base.Nodes.Add(new SPUserCollectionNode(this._sharepointObject.AllUsers, "All Users"));
			base.Nodes.Add(new SPUserCollectionNode(this._sharepointObject.SiteUsers, "Site Users"));

			// Plain grouping node with no object behind it. The associated member, owner and
			// visitor groups are shown beneath it.
			TreeNode groupNodeCollection = base.Nodes.Add("Additional Group Information");
			SPGroupNode associatedMemberNode = new SPGroupNode(this._sharepointObject.AssociatedMemberGroup);
			SPGroupNode associatedOwnerNode = new SPGroupNode(this._sharepointObject.AssociatedOwnerGroup);
			SPGroupNode associatedVisitorNode = new SPGroupNode(this._sharepointObject.AssociatedVisitorGroup);
			groupNodeCollection.Nodes.Add(associatedMemberNode);
			groupNodeCollection.Nodes.Add(associatedOwnerNode);
			groupNodeCollection.Nodes.Add(associatedVisitorNode);

			// Subwebs come last, so the web's own details appear above its children.
			base.Nodes.Add(new SPWebCollectionNode(this._sharepointObject.Webs));
		}
		#endregion
	}
}
