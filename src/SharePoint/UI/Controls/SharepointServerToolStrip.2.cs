using System.Windows.Forms;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls
{
    class SharepointServerToolStrip : ToolStrip
    {
        public void InitForLocalFarm()
        {
            // Only removes existing items; nothing for the local farm is added here.
            Items.Clear();
        }

        /// <summary>
        /// Adds a button for the farm, then one top-level button per server, since no parent menu
        /// item is passed on.
        /// </summary>
        public void Add(SPFarm farm)
        {
            ToolStripDropDownButton button = new
            ToolStripDropDownButton(farm.Name);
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
            // Without a parent menu item, the server gets its own top-level drop-down button;
            // otherwise it becomes a sub-item of that menu.
            if (null == button)
            {
                current = new
                ToolStripDropDownButton(server.Name);
                Items.Add(current);
            }
            else
            {
                current = button.DropDownItems.Add(server.Name);
            }
            // Item names include the server name, so two servers with the same name get items with
            // the same Name.
            current.Name = "ts_DDButton_SPServer_"+server.Name;
            current.Tag = server;
            // Servers whose role is Invalid are listed but disabled.
            current.Enabled = (server.Role != SPServerRole.Invalid);
            AddCollectionsToMenuITem(current, server);
        }

        public void Add(SPServerCollection Servers)
        {
            Add(Servers, null);
        }

        public void Add(SPServerCollection Servers, ToolStripMenuItem button)
        {
            foreach (SPServer current in Servers)
            {
                Add(current, button);
            }
        }

        /// <summary>
        /// The cast requires a drop-down item; both items Add creates are one.
        /// </summary>
        public void AddCollectionsToMenuITem(ToolStripItem menu, SPServer server)
        {
            ToolStripMenuItem servicesMenu = new ToolStripMenuItem("Services");
            ((ToolStripDropDownItem)menu).DropDownItems.Add(servicesMenu);
          
            foreach (SPServiceInstance instance in server.ServiceInstances)
            {
                AddCollectionsToMenuITem(servicesMenu, instance);
            }
        }
        public void AddCollectionsToMenuITem(ToolStripMenuItem menu, SPServiceInstance service)
        {
            // Each service instance appears only as its manage link URL, with no tag or handler.
            menu.DropDownItems.Add(service.ManageLink.Url);

        }
    }
}
