/*
 * Shows one column of a DataRow as a list view item: the column caption is the text and the cell
 * value's string form is the single subitem. It keeps the column, the row and the raw value so
 * callers can look them up later.
 */
using System.Data;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols.ListView
{
    class DataRowListItem:System.Windows.Forms.ListViewItem
    {
        private readonly DataColumn _col;
        private readonly DataRow _row;
        private readonly object _value;

        public DataRowListItem(DataColumn col, DataRow row)
        {
            this.Text = col.Caption;
            // A DBNull cell shows as an empty subitem, because DBNull.ToString returns an empty
            // string.
            _value=row[col];
            this.SubItems.Add(_value.ToString());
            _row=row;
            _col = col;
        }

        public DataColumn Column
        {
            get{return _col;}
        }

        public DataRow Row
        {
            get{return _row;}
        }

        public object Value
        {
            get { return _value; }
        }
    }
}
