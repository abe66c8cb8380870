using System.Windows.Forms;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Utilities;


namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    public class SPServerNode : SPTreeNodeBase<SPServer>
    {
        public SPServerNode(SPServer server) : base(server)
        {
            p_Init(server);
        }

        private void p_Init(SPServer server)
        {
            this.Text = server.Name;
            this.ImageKey = "serverconfig.gif";
        }

        public SPServer Server
        {
            get { return this._sharepointObject; }
        }

        /// <summary>
        /// Children appear in a fixed order: service instances, stored-object details, farm, then
        /// the property table.
        /// </summary>
        public override void ShowChildren()
        {
            // Cleared first so that expanding the node again rebuilds its four children instead of
            // appending duplicates.
            this.Nodes.Clear();
            
            this.Nodes.Add(
                new SPServiceInstancesCollectionNode(this._sharepointObject.ServiceInstances));
            this.Nodes.Add(
                new SPPersistedObjectNode(_sharepointObject));

            this.Nodes.Add(
                new SPFarmTreeNode(_sharepointObject.Farm));

            this.Nodes.Add(
                new HashtableNode(this._sharepointObject.Properties));
        
        }
    }
}
