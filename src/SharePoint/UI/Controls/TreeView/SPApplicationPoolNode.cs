using System.Collections;
using Microsoft.SharePoint.Administration;
using Hashtable=System.Collections.Hashtable;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
	/// <summary>
	/// Represents a <see cref="SPApplicationPool"/> object.
	/// </summary>
	internal class SPApplicationPoolNode : SPTreeNodeBase<SPApplicationPool>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SPApplicationPoolNode"/> class.
		/// </summary>
		/// <param name="o">A <see cref="SPApplicationPool"/> object</param>
		public SPApplicationPoolNode(SPApplicationPool o) : base( o )
		{
			p_Init();
		}

		private void p_Init()
		{
			Text = _SharePointObject.DisplayName;
		}

		/// <summary>
		/// Overriden
		/// </summary>
		public override void ShowChildren()
		{
			// Clearing first means repeated expansion rebuilds the list instead of adding a second
			// property table node.
			Nodes.Clear();

			// The pool's stored property table is the only child node shown.
			this.Nodes.Add( new HashtableNode( this._SharePointObject.Properties ));
		}
	}
}
