/*
 * Shows SharePoint servers as checkbox rows and runs actions on them. Servers come in through Add
 * or InitForLocalFarm, each wrapped in a SharePointServerListViewItem.
 * CollectionToServerCollection turns the checked or selected rows back into server collections,
 * and the selected set is turned into WMI machines for the Server Info menu. The Select menu
 * handlers change only checkboxes, while the Server Info and explorer handlers act only on
 * selected rows, so checking a row does not add it to those actions. Hovering a row pops up a list
 * of that server's service instances.
 */
using System;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;
using System.Collections;
using LiveEventLogListener.SharePoint.UI.Controls.ListView;

namespace LiveEventLogListener.SharePoint.UI.Controls
{
    public partial class SharePointServerListView : UserControl
    {
        public SharePointServerListView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Maps a server's role to an index in imageList1 as loaded in InitializeComponent:
        /// WebFrontEnd 0, Application 1, SingleServer 2. Invalid and any role not listed both give
        /// 11, the last of the twelve images.
        /// </summary>
        public static int getImageIndex(SPServer server)
        {
            switch (server.Role)
            {
                case SPServerRole.Invalid:
                    return 11;
                case SPServerRole.WebFrontEnd:
                    return 0;
                case SPServerRole.Application:
                    return 1;
                case SPServerRole.SingleServer:
                    return 2;
                default:
                    return 11;
            }
        }

        #region Utilities
        /// <summary>
        /// Adds a server to the list
        /// </summary>
        public void Add(SPServer server)
        {
            // Adds one row without BeginUpdate or column resizing, so every call can repaint. No
            // duplicate check is made: adding the same server twice gives two rows.
            this.listView1.Items.Add(new SharePointServerListViewItem(server));
        }

        public void Add(SPServerCollection Servers)
        {
            // Redraw stays off until EndUpdate. Columns are resized to their content only after
            // every server is in, so widths fit the longest value. Rows already in the list are
            // kept.
            this.listView1.BeginUpdate();

            foreach (SPServer server in Servers)
            {
                this.Add(server);
            }
            this.listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.listView1.EndUpdate();
        }

        public void Clear()
        {
            this.listView1.Items.Clear();
        }

        public void InitForLocalFarm()
        {
            // Clearing first makes the list show only the local farm's servers rather than adding
            // them after earlier rows.
            this.listView1.Items.Clear();
            this.Add(SPFarm.Local.Servers);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Builds a new collection on each call, in the order of the passed rows, and returns an
        /// empty one for no rows. The foreach casts every element to SharePointServerListViewItem,
        /// so a row of any other type raises InvalidCastException.
        /// </summary>
        private SharePointServerCollecton CollectionToServerCollection(ICollection col)
        {
            SharePointServerCollecton retval = new SharePointServerCollecton();

            foreach (SharePointServerListViewItem item in col)
            {
                retval.Add(item.Server);
            }
            return retval;
        }

        /// <summary>
        /// Rebuilt from the current checkboxes on every read, so two reads give two separate
        /// collections.
        /// </summary>
        public SharePointServerCollecton CheckedServers
        {
            get { return CollectionToServerCollection(this.listView1.CheckedItems); }
        }

        public SharePointServerCollecton SelectedServers
        {
            get { return CollectionToServerCollection(this.listView1.SelectedItems); }
        }

        /// <summary>
        /// Each read rebuilds the selected servers and passes them to the factory. The WMI handlers
        /// read it twice, once for the count check and once for the loop, so each read reflects the
        /// selection at that moment.
        /// </summary>
        public LiveEventLogListener.WMI.WMIMachineCollection SelectedServersForWMI
        {
            get { return LiveEventLogListener.WMI.WMIMachineCollectionFactory.Create(this.SelectedServers); }
        }

        #endregion

        #region Event Handling
        /// <summary>
        /// Checks the servers of the item's role (its Tag) and unchecks the others.
        /// </summary>
        private void SelectByRole_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag holds an SPServerRole boxed in the designer, and this cast unboxes it. A
            // menu item whose Tag is not a role would throw here.
            SPServerRole role=(SPServerRole)((ToolStripItem)sender).Tag;
            foreach (SharePointServerListViewItem item in this.listView1.Items)
            {
                // Every row is set, so matching rows become checked and all others unchecked; this
                // replaces the checked set rather than adding to it.
                item.Checked = (role == item.Server.Role);
            }
        }

        private void allToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                item.Checked = true;
            }
        }

        private void noneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Flips each checkbox; rows checked true, false, false become false, true, true.
        /// </summary>
        private void invertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.listView1.Items)
            {
                item.Checked = !item.Checked;
            }
        }

        private void networkConnectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns before any window is created when no row is selected, so no empty parent
            // opens.
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            // One MDI parent holds a child query window for each selected machine, titled with the
            // machine name and " Network Connections". The parent is shown before its children are
            // attached.
            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                frmWQLQuery.ShowQueryResults(wmiMachine.GetNetworkConnections(), wmiMachine.Name + " Network Connections");
            }
        }

        private void userSessionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the network handler: skip on empty selection, then one parent with
            // one child per machine.
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                // The result of GetUserSessions goes to the child window, titled with the machine
                // name and " User Sessions".
                frmWQLQuery.ShowQueryResults(wmiMachine.GetUserSessions(), wmiMachine.Name + " User Sessions");
            }
        }

        private void currentTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                // Each machine's GetCurrentTime result fills its own child window, so three
                // selected servers give three windows under one parent.
                frmWQLQuery.ShowQueryResults(wmiMachine.GetCurrentTime(), wmiMachine.Name + " Current Time");
            }
        }

        private void proxyServersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                // Shows GetProxyServers per machine; the title suffix " Proxy Servers" tells the
                // children apart within the shared parent.
                frmWQLQuery.ShowQueryResults(wmiMachine.GetProxyServers(), wmiMachine.Name + " Proxy Servers");
            }
        }

        private void sessionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                // Shows GetSessions per machine, titled with the machine name and " Sessions".
                frmWQLQuery.ShowQueryResults(wmiMachine.GetSessions(), wmiMachine.Name + " Sessions");
            }
        }

        private void sharesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                // Shows GetShares per machine, titled with the machine name and " Shares".
                frmWQLQuery.ShowQueryResults(wmiMachine.GetShares(), wmiMachine.Name + " Shares");
            }
        }

        /// <summary>
        /// The sender is the popup that listView1_ItemMouseHover wired to this handler; it is
        /// hidden and then disposed as soon as the pointer leaves it.
        /// </summary>
        private void newView_MouseLeave(object sender, EventArgs e)
        {
            ((Control)sender).Hide();
            ((Control)sender).Dispose();
        }

        private void listView1_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            SharePointServerListViewItem item = e.Item as SharePointServerListViewItem;

            if (null!=item)
            {
                // A new popup is built on every hover and lives until the pointer leaves it and
                // newView_MouseLeave disposes it.
                SharePoint.UI.Controls.ListView.SPPersistedObjectListView newView =
                    new LiveEventLogListener.SharePoint.UI.Controls.ListView.SPPersistedObjectListView();

                foreach (SPServiceInstance instance in item.Server.ServiceInstances)
                {
                    newView.Add(instance);
                }

                newView.MouseLeave += new EventHandler(newView_MouseLeave);
                // Cursor.Position is in screen coordinates, and they are used as Left and Top as
                // they stand.
                newView.Left = Cursor.Position.X;
                newView.Top = Cursor.Position.Y;
                newView.Show();
            }
            else
            {
                // Rows that are not SharePointServerListViewItem get no popup; only their ToString
                // text is logged.
                Program.ApplicationLog.WriteEntry("Not adding Type of " + e.Item.ToString() + " to list");
            }
        }

        private void viewInSharePointTreeExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A shared MDI parent is used only when more than one server is selected. With three
            // selected, one parent and three children open. With one, the explorer opens as a
            // standalone form. With none, the loop does nothing and no parent is made.
            bool oneWindow = (this.SelectedServers.Count > 1);

            LiveEventLogListener.UI.frmSharePointExplorerMDIParent parent = null;

            if (oneWindow)
            {
                parent = new LiveEventLogListener.UI.frmSharePointExplorerMDIParent();
                parent.Show();
            }

            foreach (SPServer server in this.SelectedServers)
            {
                LiveEventLogListener.UI.frmSharePointExplorer frmSharePointExplorer = new LiveEventLogListener.UI.frmSharePointExplorer();
                // The server and title are set before Show so the form opens on this server.
                // Refresh then repaints the form at once.
                frmSharePointExplorer.SelectedObject = server;
                frmSharePointExplorer.Text = server.Name;
                
                if (oneWindow)
                {
                    frmSharePointExplorer.MdiParent = parent;
                }

                frmSharePointExplorer.Show();
                frmSharePointExplorer.Refresh();
            }
        }

        private void installedSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                // Shows GetInstalledSoftware per machine under one new parent, titled with the
                // machine name and " Installed Software".
                frmWQLQuery.ShowQueryResults(wmiMachine.GetInstalledSoftware(), wmiMachine.Name + " Installed Software");
            }
        }

        private void diskInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                // Shows GetLogicalDisk per machine, titled with the machine name and " Logical
                // Disk", although the menu item reads Logical Disk Info.
                frmWQLQuery.ShowQueryResults(wmiMachine.GetLogicalDisk(), wmiMachine.Name + " Logical Disk");
            }
        }

        private void hotFixesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedServersForWMI.Count < 1)
            {
                return;
            }

            LiveEventLogListener.UI.WQLQueryMDIParent parent = new LiveEventLogListener.UI.WQLQueryMDIParent();

            parent.Show();

            foreach (LiveEventLogListener.WMI.WMIMachine wmiMachine in this.SelectedServersForWMI)
            {
                LiveEventLogListener.UI.frmWQLQuery frmWQLQuery = new LiveEventLogListener.UI.frmWQLQuery();
                frmWQLQuery.MdiParent = parent;
                // Shows GetHotFixes per machine, titled with the machine name and " HotFixes".
                frmWQLQuery.ShowQueryResults(wmiMachine.GetHotFixes(), wmiMachine.Name + " HotFixes");
            }
        }        
        #endregion
    }
}
