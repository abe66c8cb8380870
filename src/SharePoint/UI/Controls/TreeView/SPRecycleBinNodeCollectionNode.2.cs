namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    #region Reference
    using Microsoft.SharePoint;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    #endregion
	internal class SPRecycleBinNodeCollectionNode : SPTreeNodeBase<SPRecycleBinItemCollection>
	{
		public SPRecycleBinNodeCollectionNode(SPRecycleBinItemCollection w) : base(w)
		{
			// The count is captured here. Items restored or deleted afterwards do not change the
			// label until a new node is built.
			this.Text = "Recycle Bin (" + w.Count.ToString() + ")";
			base.ImageKey = "RECYCBIN.GIF";
		}

		/// <summary>
		/// Clears first so that repeated expansion rebuilds the list rather than duplicating the
		/// items.
		/// </summary>
		public override void ShowChildren()
		{
			base.Nodes.Clear();
			foreach (SPRecycleBinItem item in this._sharepointObject)
			{
				base.Nodes.Add(new SPRecycleBinItemNode(item));
			}
		}
	}
}
