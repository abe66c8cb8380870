using System.Windows.Forms;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.Listeners.ULSLog;

namespace LiveEventLogListener.UI.Contols
{
    /// <summary>
    /// One list for the entries of event logs and ULS log files alike, in the event log columns: a
    /// ULS entry shows its level as the type, its event id as the instance id and its area as the
    /// source. Selecting a row raises OnItemSelected; activating it (double click, Enter) raises
    /// OnShowProperties with its entry.
    /// </summary>
    public class UnifiedSharePointList : UserControl
    {
        private ListBase listBase1;
        private int _count;

        /// <summary>
        /// Occurs when an entry is selected; the selected item's Tag is the entry.
        /// </summary>
        public event ItemSelectedHandler OnItemSelected;

        /// <summary>
        /// Occurs when an entry is activated, with the entry as the object to show.
        /// </summary>
        public event ULSLogList.ShowPropertiesEventhandler OnShowProperties;

        public delegate void ItemSelectedHandler(object sender, ItemSelectedEventArgs e);

        public class ItemSelectedEventArgs : ListViewItemSelectedEventArgs
        {
            public ItemSelectedEventArgs(ListViewItem selected)
                : base(selected)
            {
            }
        }

        /// <summary>
        /// When true, each entry added is scrolled into view.
        /// </summary>
        public bool EnsureNewItemVisiable { get; set; }

        public UnifiedSharePointList()
        {
            this.listBase1 = new ListBase();
            EventLogList.AddColumns(this.listBase1);
            this.listBase1.OnItemSelected += delegate(object sender, ListViewItemSelectedEventArgs e)
            {
                if (null != OnItemSelected)
                {
                    OnItemSelected(this, new ItemSelectedEventArgs(e.SelectedItem));
                }
            };
            this.listBase1.ItemActivate += delegate
            {
                if (null != OnShowProperties && this.listBase1.HasSelectedItem)
                {
                    OnShowProperties(this, new ULSLogList.ShowPropertiesEventArgs(this.listBase1.SelectedItem.Tag));
                }
            };
            this.Controls.Add(this.listBase1);
        }

        public void BeginUpdate()
        {
            this.listBase1.BeginUpdate();
        }

        public void EndUpdate()
        {
            this.listBase1.EndUpdate();
        }

        public void Add(EventLogEntryData e)
        {
            p_Add(new EventLogListViewItem(e, ++_count));
        }

        public void Add(ULSLogEntry e)
        {
            ListItemBase item = new ListItemBase();
            item.Text = (++_count).ToString();
            foreach (string column in new string[] { e.Category, e.Level, e.EventID, e.Message, e.Area, e.Timestamp.ToString(), e.Timestamp.ToString(), "", e.MachineName })
            {
                item.SubItems.Add(column);
            }
            item.ToolTipText = e.Message;
            item.Tag = e;
            p_Add(item);
        }

        private void p_Add(ListViewItem item)
        {
            this.listBase1.Items.Add(item);
            if (EnsureNewItemVisiable)
            {
                item.EnsureVisible();
            }
        }

        public void Clear()
        {
            this.listBase1.Items.Clear();
            _count = 0;
        }
    }
}
