namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    #region Reference
    using Microsoft.SharePoint;
    #endregion
	internal class SPRecycleBinItemNode : SPTreeNodeBase<SPRecycleBinItem>
	{
		public SPRecycleBinItemNode(SPRecycleBinItem w) : base(w)
		{
			// Uses the item's title as is. Nothing is substituted when the title is empty.
			this.Text = w.Title;
		}

		public override void ShowChildren()
		{
			// A recycle bin item is a leaf, so expanding it only clears any existing children.
			base.Nodes.Clear();
		}
	}
}
