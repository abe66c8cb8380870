using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    /// <summary>
    /// Node for a farm: its servers, services, web services (with their web applications) and
    /// solutions.
    /// </summary>
    public class SPFarmTreeNode : SPTreeNodeBase<SPFarm>
    {
        public SPFarmTreeNode(SPFarm farm)
            : base(farm)
        {
            p_Init();
        }

        private void p_Init()
        {
            Text = "Farm (" + _SharePointObject.Name + ")";
            ImageKey = "STSICON.GIF";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            Nodes.Add(new SPServersCollectionNode(_SharePointObject.Servers));
            Nodes.Add(new SPServicesCollectionNode(_SharePointObject.Services));
            Nodes.Add(new SPWebServiceCollectionNode(_SharePointObject));
            Nodes.Add(new SPSoloutionCollectionNode(_SharePointObject.Solutions));
        }
    }
}
