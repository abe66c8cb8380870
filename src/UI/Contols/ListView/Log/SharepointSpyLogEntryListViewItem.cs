/*
 * List view row for one log entry, with the time in the first column and the message in the
 * second.
 */
using System;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols.ListView.Log
{
    class SharepointSpyLogEntryListViewItem : ListViewItem
    {
        public SharepointSpyLogEntryListViewItem(DateTime time, string message)
        {
            // Uses the current culture's default date format, so the displayed text differs by
            // machine settings.
            Text = time.ToString();
            SubItems.Add(message);
        }
    }
}
