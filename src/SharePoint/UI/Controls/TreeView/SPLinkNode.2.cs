using System.Windows.Forms;
using Microsoft.SharePoint;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
	internal class SPLinkNode : SPTreeNodeBase<SPLink>
	{
		public SPLinkNode(SPLink o): base(o)
		{
			p_Init();
		}

		private void p_Init()
		{
			// Every link node shows this same fixed text and image, not anything taken from the
			// link.
			Text = "Form";
			ImageKey = "form";
		}

		#region SPTreeNodeBase Members
		public override void ShowChildren()
		{
			// Removes the placeholder, so a link node ends up with no children.
			Nodes.Clear();
		}

		#endregion
	}
}
