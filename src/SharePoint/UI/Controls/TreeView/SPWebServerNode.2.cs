using System;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    class SPWebServerNode : SPTreeNodeBase<SPWebServer>
    {
        public SPWebServerNode(SPWebServer webServer)
            : base(webServer)
        {
            p_Init();
        }

        private void p_Init()
        {
            // Falls back to the admin port URL when the server has no name, so the node text is
            // never empty.
            if (!(String.IsNullOrEmpty(_sharepointObject.Name)))
                Text = _sharepointObject.Name;
            else
                Text = _sharepointObject.AdminPortUrl.ToString();
          
        }

        public override void ShowChildren()
        {
            // A web server node has no children; expanding it only clears any placeholder.
            Nodes.Clear();

        }
    }
}
