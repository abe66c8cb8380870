using System;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
	class SPSoloutionNode : LiveEventLogListener.Sharepoint.UI.Controls.TreeView.SPTreeNodeBase<SPSolution>
	{

		public SPSoloutionNode(SPSolution soloution)
			: base(soloution)
		{
			p_Init();
		}

		private void p_Init()
		{
			// A solution with a null or empty name falls back to its type name, so the label is
			// never blank.
			if (!String.IsNullOrEmpty(_sharepointObject.Name))
			{
				Text = _sharepointObject.Name;
			}
			else
			{
				Text = _sharepointObject.TypeName;
			}
		}

		public SPSolution Soloution
		{
			get { return _sharepointObject; }
		}

		/// <summary>
		/// Empty on purpose: a solution node has no children to load.
		/// </summary>
		public override void ShowChildren()
		{
		}
	}
}
