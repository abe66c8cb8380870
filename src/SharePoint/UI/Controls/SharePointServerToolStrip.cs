/*
 * Builds a toolbar that mirrors a SharePoint farm. Each farm gets a drop-down button, and each
 * server gets either its own top-level button or an item under a given menu item. Under each
 * server sits a "Services" submenu that lists its service instances. Add(SPFarm) creates the farm
 * button but passes no parent for its servers, so they appear as top-level buttons beside it
 * rather than inside it. InitForLocalFarm only empties the items.
 */
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls
{
    class SharePointServerToolStrip : System.Windows.Forms.ToolStrip
    {
        public void InitForLocalFarm()
        {
            Items.Clear();
        }

        public void Add(SPFarm farm)
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton(farm.Name);            
            Items.Add(button);
            button.Tag = farm;
            Add(farm.Servers);
        }

        public void Add(SPServer server)
        {
            Add(server, null);
        }

        public void Add(SPServer server, ToolStripMenuItem button)
        {
            ToolStripItem current;
            if (null == button)
            {
                current = new ToolStripDropDownButton(server.Name);
                Items.Add(current);
            }
            else
            {
                current = button.DropDownItems.Add(server.Name);
            }
            // The item name is built from the server name alone, so two servers with the same name
            // get the same item name.
            current.Name = "ts_DDButton_SPServer_" + server.Name;
            current.Tag = server;
            // A server whose role is Invalid still appears and still gets its Services submenu,
            // but its item is disabled.
            current.Enabled = (SPServerRole.Invalid != server.Role);
            AddCollectionsToMenuITem(current, server);
        }

        public void Add(SPServerCollection Servers)
        {
            Add(Servers, null);
        }

        public void Add(SPServerCollection Servers, ToolStripMenuItem button)
        {
            foreach ( SPServer server in Servers )
            {
                Add(server, button);
            }
        }

        public void AddCollectionsToMenuITem(ToolStripItem menu, SPServer server)
        {
            // The cast below throws InvalidCastException if menu is not a ToolStripDropDownItem.
            ToolStripMenuItem servicesMenu = new ToolStripMenuItem("Services");
            ((ToolStripDropDownItem)menu).DropDownItems.Add(servicesMenu);
            foreach ( SPServiceInstance instance in server.ServiceInstances )
            {
                AddCollectionsToMenuITem(servicesMenu, instance);
            }
        }

        public void AddCollectionsToMenuITem(ToolStripMenuItem menu, SPServiceInstance service)
        {
            // Each service is shown by its management link URL rather than its name; one without a
            // link by its display name.
            menu.DropDownItems.Add(null == service.ManageLink ? service.DisplayName : service.ManageLink.Url);
        }
    }
}
