using System;
using System.Windows.Forms;
using LiveEventLogListener.Listeners.ULSLog;

namespace LiveEventLogListener.UI.Contols
{
    /// <summary>
    /// A list of ULS log entries, one row per entry in the ULS file's column order. Selecting a row
    /// raises OnShowProperties with its entry.
    /// </summary>
    public class ULSLogList : UserControl
    {
        private ListBase listBase1;

        /// <summary>
        /// Occurs when the properties of an entry are to be shown.
        /// </summary>
        public event ShowPropertiesEventhandler OnShowProperties;

        public delegate void ShowPropertiesEventhandler(object sender, ShowPropertiesEventArgs e);

        /// <summary>
        /// Carries the object whose properties are to be shown.
        /// </summary>
        public class ShowPropertiesEventArgs : EventArgs
        {
            private readonly object _PropertiesObject;

            public ShowPropertiesEventArgs(object propertiesObject)
            {
                _PropertiesObject = propertiesObject;
            }

            public object PropertiesObject
            {
                get { return _PropertiesObject; }
            }
        }

        public ULSLogList()
        {
            this.listBase1 = new ListBase();
            foreach (string name in new string[] { "#", "Timestamp", "Process", "Thread", "Area", "Category", "Event ID", "Level", "Message", "Correlation", "Machine" })
            {
                this.listBase1.Columns.Add(name, name == "Message" ? 300 : name == "#" ? 40 : 90);
            }
            this.listBase1.OnItemSelected += delegate(object sender, ListViewItemSelectedEventArgs e)
            {
                if (null != OnShowProperties)
                {
                    OnShowProperties(this, new ShowPropertiesEventArgs(e.SelectedItem.Tag));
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

        public void Add(ULSLogEntry e)
        {
            ListItemBase item = new ListItemBase();
            item.Text = (this.listBase1.Items.Count + 1).ToString();
            foreach (string column in new string[] { e.Timestamp.ToString(), e.Process, e.Thread, e.Area, e.Category, e.EventID, e.Level, e.Message, e.Correlation, e.MachineName })
            {
                item.SubItems.Add(column);
            }
            item.ToolTipText = e.Message;
            item.Tag = e;
            this.listBase1.Items.Add(item);
        }

        public void Clear()
        {
            this.listBase1.Items.Clear();
        }
    }
}
