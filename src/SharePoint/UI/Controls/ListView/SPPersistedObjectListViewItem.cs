/*
 * Shows one SharePoint persisted object as a list view row. The constructor stores the object and
 * fills the row once: the display name is the main text, followed by eight sub-items in a fixed
 * column order.
 */
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.ListView
{
    internal class SPPersistedObjectListViewItem : SPListViewItemBase
    {
        private readonly SPPersistedObject _Item;

        public SPPersistedObjectListViewItem(SPPersistedObject item)
        {
            _Item = item;
            p_Init();
        }

        private void p_Init()
        {
            Text = _Item.DisplayName;
            SubItems.Add(_Item.Farm.Name);
            SubItems.Add(_Item.Id.ToString());
            SubItems.Add(_Item.Name);
            SubItems.Add(_Item.Parent.Name);
            SubItems.Add(_Item.Properties.Count.ToString());
            SubItems.Add(_Item.Status.ToString());
            SubItems.Add(_Item.TypeName);
            SubItems.Add(_Item.Version.ToString());

            // Tag holds the same object that Item returns, so handlers that only see the
            // ListViewItem can still reach it.
            Tag = _Item;
        }

        public SPPersistedObject Item
        {
            get { return _Item; }
        }
    }
}
