/*
 * Tree node for a single web server, labelled with its name; it has no children.
 */
using System;
using System.Windows.Forms;
using Microsoft.SharePoint;
using LiveEventLogListener.SharePoint.UI.Controls.TreeView;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPWebServerNode : SPTreeNodeBase<SPWebServer>
    {
        public SPWebServerNode(SPWebServer webServer) : base (webServer)
        {
            p_Init();
        }

        private void p_Init()
        {
            // A null or empty name falls back to the admin port URL, so an unnamed server still
            // gets a label.
            if (!String.IsNullOrEmpty(_SharePointObject.Name))
            {
                this.Text = _SharePointObject.Name;
            }
            else
            {
                this.Text = _SharePointObject.AdminPortUrl.ToString();
            }
        }

        public override void ShowChildren()
        {
            this.Nodes.Clear();
        }
    }
}
