/*
 * Abstract common base class for the SharePoint list view items.
 */
using System.Windows.Forms;

namespace LiveEventLogListener.SharePoint.UI.Controls.ListView
{
    internal abstract class SPListViewItemBase : ListViewItem
    {
        protected SPListViewItemBase()
            :base() { }
    }
}
