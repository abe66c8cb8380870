/*
 * Adds a tool strip drop-down, captioned with the local machine name, that holds one text entry
 * for each event log found on this computer.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace LiveEventLogListener.UI.Contols.ToolStrips
{
    internal static class ToolStripHelper
    {
        public static void AddEventLogsToToolStrip(ToolStrip s)
        {
            ToolStripDropDownButton rootItem = new ToolStripDropDownButton(Environment.MachineName);
            s.Items.Add(rootItem);

            foreach (EventLog el in EventLog.GetEventLogs())
            {
                // The entries are plain text items with no click handler attached here.
                rootItem.DropDownItems.Add(el.LogDisplayName);
            }
        }
    }
}
