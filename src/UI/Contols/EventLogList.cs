using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using LiveEventLogListener.Listeners.EventLog;

namespace LiveEventLogListener.UI.Contols
{
    /// <summary>
    /// A list of event log entries, one EventLogListViewItem per entry, and the colours and images
    /// that an entry's type gives its row.
    /// </summary>
    public class EventLogList : UserControl
    {
        private ListBase listBase1;

        /// <summary>
        /// Occurs when an entry is selected; the selected item's Tag is the entry.
        /// </summary>
        public event ListBase.ItemSelectedHandler OnItemSelected;

        public EventLogList()
        {
            this.listBase1 = new ListBase();
            AddColumns(this.listBase1);
            this.listBase1.OnItemSelected += delegate(object sender, ListViewItemSelectedEventArgs e)
            {
                if (null != OnItemSelected)
                {
                    OnItemSelected(this, e);
                }
            };
            this.Controls.Add(this.listBase1);
        }

        /// <summary>
        /// Adds the columns an EventLogListViewItem fills, in its sub item order.
        /// </summary>
        internal static void AddColumns(ListBase list)
        {
            foreach (string name in new string[] { "#", "Category", "Type", "Instance Id", "Message", "Source", "Time Generated", "Time Written", "User", "Machine" })
            {
                list.Columns.Add(name, name == "Message" ? 300 : name == "#" ? 40 : 90);
            }
        }

        public void Add(EventLogEntryData e)
        {
            this.listBase1.Items.Add(new EventLogListViewItem(e, this.listBase1.Items.Count + 1));
        }

        public void Clear()
        {
            this.listBase1.Items.Clear();
        }

        public static Color getListItemBackColour(EventLogEntryData e)
        {
            switch (e.EntryType)
            {
                case EventLogEntryType.Error:
                case EventLogEntryType.FailureAudit:
                    return Color.MistyRose;
                case EventLogEntryType.Warning:
                    return Color.LightYellow;
                default:
                    return SystemColors.Window;
            }
        }

        public static Color getListItemForeColour(EventLogEntryData e)
        {
            return EventLogEntryType.Error == e.EntryType ? Color.DarkRed : SystemColors.WindowText;
        }

        /// <summary>
        /// The index in ListBase's image list: error, warning, else information.
        /// </summary>
        public static int getListItemImage(EventLogEntryData e)
        {
            switch (e.EntryType)
            {
                case EventLogEntryType.Error:
                    return 0;
                case EventLogEntryType.Warning:
                    return 1;
                default:
                    return 2;
            }
        }
    }
}
