/*
 * Tree node that shows a single value as its text, with null giving null text, and never has
 * children.
 */
namespace LiveEventLogListener.UI.Contols.DirectoryServices.Protocols
{
	public class ValueTypeNode : LiveEventLogListener.UI.Contols.TreeView.InteractiveTreeNodeBase<object>
	{
		public ValueTypeNode(object value)
			: base(value)
		{
			if (null == value)
				Text = null;
			else
				Text = value.ToString();
		}

		#region IInteractiveTreeNode Members

		/// <summary>
		/// Shows the children.
		/// </summary>
		public override void ShowChildren()
		{
			// Clearing on every expand keeps the node a leaf.
			this.Nodes.Clear();
		}

		#endregion

	}
}
