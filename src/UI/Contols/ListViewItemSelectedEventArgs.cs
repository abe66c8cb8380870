/*
 * Event data carrying the list item reported as selected; the public readonly field and the
 * SelectedItem property return the same reference.
 */
using System;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols
{
    public class ListViewItemSelectedEventArgs : EventArgs
    {
        public readonly ListViewItem _SelectedItem;

        public ListViewItemSelectedEventArgs(ListViewItem selected)
        {
            _SelectedItem = selected;
        }

        public ListViewItem SelectedItem
        {
            get { return _SelectedItem; }
        }
    }
}
