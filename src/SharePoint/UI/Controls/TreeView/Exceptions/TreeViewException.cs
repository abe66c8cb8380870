using System;
using LiveEventLogListener.SharePoint.UI.Exceptions;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView.Exceptions
{
    /// <summary>
    /// Raised by the farm explorer tree when an action needs a node and none is selected.
    /// </summary>
    internal class TreeViewException : UIException
    {
        public TreeViewException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
