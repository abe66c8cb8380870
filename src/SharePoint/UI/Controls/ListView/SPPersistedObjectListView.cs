/*
 * Shows one SharePoint persisted object as a single row in a list control.
 */
using System.Windows.Forms;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.ListView
{
    public partial class SPPersistedObjectListView : UserControl
    {
        public SPPersistedObjectListView() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is cleared before the row is added, so only the latest object is shown.
        /// BeginUpdate and EndUpdate hold redrawing until both steps are done.
        /// </summary>
        public void Add(SPPersistedObject item)
        {
            this.listBase1.BeginUpdate();
            this.listBase1.Items.Clear();
            this.listBase1.Items.Add(new SPPersistedObjectListViewItem(item));
            this.listBase1.EndUpdate();
        }

        public void Clear()
        {
            this.listBase1.Items.Clear();
        }
    }
}
