/*
 * Tree node showing an exception, with its message as text, the full ToString output as tooltip,
 * and red text; ShowChildren leaves it without children.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    using System;
    using System.Drawing;

    internal class ExceptionNode : SPTreeNodeBase<Exception>
    {
        public ExceptionNode(Exception o)
            : base(o)
        {
            this.Text = o.Message;
            this.ToolTipText = o.ToString();
            this.ForeColor = Color.Red;

        }

        public override void ShowChildren()
        {
            Nodes.Clear();
        }
    }
}
