/*
 * Shows a snapshot table of listener threads, rebuilt from scratch whenever either collection is
 * assigned and each time the window is activated. Each rebuild locks a collection while
 * enumerating it, which excludes only code that locks the same object. When the user closes it the
 * form is hidden, not disposed, so the same instance can be shown again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LiveEventLogListener.Listeners;
using LiveEventLogListener.UI.Contols;

namespace LiveEventLogListener.UI
{
    /// <summary>
    /// Lists the event log and log file listeners it is handed: machine, log or folder, and the
    /// events each has received. Closing hides the window, so the owner can show it again.
    /// </summary>
    public class ActiveListeners : Form
    {
        private readonly ListBase listBase1 = new ListBase();
        private EventLogListenerThreadCollection _eventLogItems;
        private List<FileSystemListenerThread> _fileSystemItems;

        public ActiveListeners()
        {
            foreach (string name in new string[] { "Listener", "Machine", "Log / Folder", "Events Received" })
            {
                // Log / Folder is 220 wide and the other three 100, 520 in all inside the 540
                // pixel client area.
                this.listBase1.Columns.Add(name, name == "Log / Folder" ? 220 : 100);
            }
            this.Controls.Add(this.listBase1);
            this.Text = "Active Listeners";
            this.ClientSize = new System.Drawing.Size(540, 300);
            // The counts go on rising while the window is open.
            this.Activated += delegate { RefreshList(); };
        }

        public EventLogListenerThreadCollection EventLogItems
        {
            get { return _eventLogItems; }
            // Assigning refreshes at once; null is allowed and leaves that group out of the list.
            set { _eventLogItems = value; RefreshList(); }
        }

        public List<FileSystemListenerThread> FileSystemItems
        {
            get { return _fileSystemItems; }
            set { _fileSystemItems = value; RefreshList(); }
        }

        private void RefreshList()
        {
            // BeginUpdate and EndUpdate hold back repainting while every row is cleared and added
            // again.
            this.listBase1.BeginUpdate();
            this.listBase1.Items.Clear();
            if (null != _eventLogItems)
            {
                // Enumerating Values happens under SynchRoot, so it excludes only code that takes
                // that same lock.
                lock (_eventLogItems.SynchRoot)
                {
                    foreach (EventLogListenerThread t in _eventLogItems.Values)
                    {
                        // The received count is read at rebuild time; rows stay frozen until the
                        // next refresh.
                        this.listBase1.Items.Add(new ListViewItem(new string[] { "Event Log", t.MachineName, t.Log, t.Eventsreceived.ToString() }));
                    }
                }
            }
            if (null != _fileSystemItems)
            {
                // Here the list object itself is the lock.
                lock (_fileSystemItems)
                {
                    foreach (FileSystemListenerThread t in _fileSystemItems)
                    {
                        this.listBase1.Items.Add(new ListViewItem(new string[] { "Log Files", t.MachineName, t.Path, t.Eventsreceived.ToString() }));
                    }
                }
            }
            this.listBase1.EndUpdate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is turned into a hide; other close reasons go ahead.
            if (CloseReason.UserClosing == e.CloseReason)
            {
                e.Cancel = true;
                this.Hide();
            }
            // The base call raises FormClosing after Cancel is set, so handlers see the cancelled
            // close.
            base.OnFormClosing(e);
        }
    }
}
