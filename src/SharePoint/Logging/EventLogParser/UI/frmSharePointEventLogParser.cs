using System;
using System.Diagnostics;
using System.Windows.Forms;
using LiveEventLogListener.Listeners.EventLog;
using LiveEventLogListener.UI.Contols;

namespace LiveEventLogListener.SharePoint.Logging.EventLogParser.UI
{
    /// <summary>
    /// Lists the entries that SharePoint wrote to this machine's event logs, the ones whose source
    /// is EventLogConstants.SharePoint_EVENT_LOG_SOURCE; the selected entry's properties are shown
    /// beside the list.
    /// </summary>
    public class frmSharePointEventLogParser : Form
    {
        internal readonly EventLogList eventLogList1 = new EventLogList();
        internal readonly PropertyGrid propertyGrid1 = new PropertyGrid();
        internal readonly ToolStripLabel lblStatus = new ToolStripLabel();

        public frmSharePointEventLogParser()
        {
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("&Refresh", LiveEventLogListener.Properties.Resources.refresh, delegate { ReadEventLogs(); });
            tools.Items.Add(this.lblStatus);

            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            this.eventLogList1.Dock = DockStyle.Fill;
            this.propertyGrid1.Dock = DockStyle.Fill;
            this.propertyGrid1.ToolbarVisible = false;
            split.Panel1.Controls.Add(this.eventLogList1);
            split.Panel2.Controls.Add(this.propertyGrid1);
            this.eventLogList1.OnItemSelected += delegate(object sender, ListViewItemSelectedEventArgs e)
            {
                this.propertyGrid1.SelectedObject = e.SelectedItem.Tag;
            };

            this.Controls.Add(split);
            this.Controls.Add(tools);
            this.Text = "SharePoint Usage Log Parser";
            this.ClientSize = new System.Drawing.Size(800, 500);
            split.SplitterDistance = 540;
            this.Load += delegate { ReadEventLogs(); };
        }

        /// <summary>
        /// Lists the SharePoint entries of every event log of this machine, replacing those shown.
        /// </summary>
        internal void ReadEventLogs()
        {
            int count = 0;
            this.eventLogList1.Clear();
            foreach (EventLog log in EventLog.GetEventLogs())
            {
                using (log)
                {
                    try
                    {
                        foreach (EventLogEntry entry in log.Entries)
                        {
                            if (entry.Source == EventLogConstants.SharePoint_EVENT_LOG_SOURCE)
                            {
                                this.eventLogList1.Add(new EventLogEntryData(entry));
                                count++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A log this user may not read (Security) is skipped.
                        Program.ApplicationLog.WriteEntry(ex);
                    }
                }
            }
            this.lblStatus.Text = count + " entries";
        }
    }
}
