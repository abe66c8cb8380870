namespace LiveEventLogListener.UI.Contols {
    using System;
    using System.Windows.Forms;
    using LiveEventLogListener.UI.Contols.ListView;
    using LiveEventLogListener.Listeners.EventLog;
    /// <summary>
    /// A ListView item corrisponding to an item in a EventLog
    /// </summary>
    public class EventLogListViewItem : ListItemBase {

        private EventLogEntryData e;

        /// <summary>
        /// Creates a EventLogListViewItem from an EventLogEntry
        /// </summary>
        public EventLogListViewItem(EventLogEntryData entry, int index) {
            this.e = entry;
            this.Text = index.ToString();
            this.p_AddSubItems();
        }

        /// <summary>
        /// Gets the EventLogEntryData corrisponding to this item
        /// </summary>
        public EventLogEntryData Entry {
            get { return this.e; }
        }

        /// <summary>
        /// Add the sub items and populate the item with data from the EventLogEntryData Entry
        /// </summary>
        private void p_AddSubItems() {
            // Sub item order is column order: category, type, instance id, message, source, time
            // generated, time written, user, machine. Keep it in step with the list's columns.
            this.SubItems.Add(e.Category);
            this.SubItems.Add(e.EntryType.ToString());
            this.SubItems.Add(e.InstanceId.ToString());
            this.SubItems.Add(e.Message);
            this.SubItems.Add(e.Source);
            this.SubItems.Add(e.TimeGenerated.ToString());
            this.SubItems.Add(e.TimeWritten.ToString());
            this.SubItems.Add(e.UserName);
            this.SubItems.Add(e.MachineName);

            string event_url = "http://go.microsoft.com/fwlink/events.asp?EvtSrc={0}&EvtCat={1}&EvtID={2}&EvtCatID={3}&EvtType={4}&EvtTypeID={5}&EvtRptTime={6}&CoName={7}&ProdName={8}&ProdVer={9}&FileName={10}";
            string url;

            // Builds the help link for this entry. The four trailing product fields are sent
            // empty. EvtTypeID takes the entry type's number, and the EvtRptTime slot takes
            // TimeGenerated formatted in the current culture.
            url = System.String.Format(event_url,
                            e.Source,
                            e.Category,
                            e.InstanceId,
                            e.CategoryNumber,
                            e.EntryType,
                            (int)e.EntryType,
                            e.TimeGenerated,
                            "",
                            "",
                            "",
                            "");

            // Name holds the help link, so two entries whose fields match end up with the same
            // Name.
            this.Name =
                url;
            this.ToolTipText = e.Message;
            this.Tag = e;

            // ColorItems is read once, when the item is built. Changing it later does not recolour
            // items that already exist.
            if (EventLogListViewItem.ColorItems) {
                this.BackColor = EventLogList.getListItemBackColour(e);
                this.ForeColor = EventLogList.getListItemForeColour(e);

                this.ImageIndex = EventLogList.getListItemImage(e);
            }
        }
    }
}
