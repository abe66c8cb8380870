/*
 * A list of tree nodes that all wrap SharePoint objects of type T.
 */
using System.Collections.Generic;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    public class GenericSPTreeNodeCollection<T> : List<SPTreeNodeBase<T>>
    {
    }
}
