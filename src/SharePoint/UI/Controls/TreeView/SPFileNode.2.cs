using System.Windows.Forms;
using Microsoft.SharePoint;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
	/// <summary>
	/// Node for a file, labelled with the file name.
	/// </summary>
	class SPFileNode : LiveEventLogListener.Sharepoint.UI.Controls.TreeView.SPTreeNodeBase<SPFile>
	{

		#region Constructors (1) 

		public SPFileNode(SPFile o)
			: base(o)
		{
			p_Init();
		}

		#endregion Constructors 

		#region Private Methods (1) 

		private void p_Init()
		{
			Text = _sharepointObject.Name;
		}

		#endregion Private Methods 

		#region Public Methods (1) 

		public override void ShowChildren()
		{
			Nodes.Clear();
			// The only child is the file's property table, which loads its entries when expanded.
			Nodes.Add(new HashtableNode(_sharepointObject.Properties));
		}

		#endregion Public Methods 
	}
}
