using System.Windows.Forms;

namespace LiveEventLogListener.Sharepoint.UI.Controls.ListView
{
    /// <summary>
    /// Common base for the rows of the SharePoint list views.
    /// </summary>
    abstract class SPListViewItemBase : ListViewItem
    {
        #region ctor
        protected SPListViewItemBase()
            : base()
        {
        }
        #endregion
    }
}
