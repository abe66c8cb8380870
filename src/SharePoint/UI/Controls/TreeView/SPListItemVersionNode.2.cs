namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    #region Reference
	using Microsoft.SharePoint;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
    #endregion
	internal class SPListItemVersionNode : SPTreeNodeBase<SPListItemVersion>
	{
		#region Constructors
		public SPListItemVersionNode(SPListItemVersion o) : base(o)
		{
			this.p_Init();
		}

		private void p_Init()
		{
			// The version label is the only text shown for a version.
			Text = this._sharepointObject.VersionLabel;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Versions are leaves, so expanding one only clears any existing children.
		/// </summary>
		public override void ShowChildren()
		{
			base.Nodes.Clear();
		}
		#endregion
	}
}
