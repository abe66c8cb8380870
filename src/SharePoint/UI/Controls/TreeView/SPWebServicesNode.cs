/*
 * Wraps a SharePoint web-service collection as a tree node, built from the collection itself or
 * from a farm. Showing children replaces the node's child list with one SPWebServiceNode per
 * service in the wrapped collection.
 */
using Microsoft.SharePoint.Administration;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPWebServicesNode : SPTreeNodeBase<Microsoft.SharePoint.Administration.SPWebServiceCollection>
    {
        public SPWebServicesNode(Microsoft.SharePoint.Administration.SPWebServiceCollection o)
            : base(o)
        {
            //nothing to do here
        }

        /// <summary>
        /// The server argument is ignored and the base receives null as the wrapped object.
        /// </summary>
        public SPWebServicesNode(Microsoft.SharePoint.Administration.SPServer o)
            : base(null)
        {
            //no web services
        }

        /// <summary>
        /// Builds a new collection from the farm and wraps it.
        /// </summary>
        public SPWebServicesNode(Microsoft.SharePoint.Administration.SPFarm o)
            : base(new Microsoft.SharePoint.Administration.SPWebServiceCollection(o))
        {
        }

        private void p_Init()
        {

        }

        /// <summary>
        /// One node per web service of the collection.
        /// </summary>
        public override void ShowChildren()
        {
            // Clearing first means each call rebuilds the child list instead of adding duplicates.
            Nodes.Clear();
            foreach (SPWebService webService in _SharePointObject)
            {
                Nodes.Add(new SPWebServiceNode(webService));
            }
        }
    }
}
