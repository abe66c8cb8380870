using System;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.Sharepoint.UI.Controls.TreeView
{
    class SPWebApplicationNode : SPTreeNodeBase<SPWebApplication>
    {
        public SPWebApplicationNode(SPWebApplication webapp)
            : base(webapp)
        {
            p_Init();
        }

        private void p_Init()
        {
            // Falls back to the type name when the application has no name.
            if (!(String.IsNullOrEmpty(_sharepointObject.Name)))
                Text = _sharepointObject.Name;
            else
                Text = _sharepointObject.TypeName;

        }

        public override void ShowChildren()
        {
            // Each expand rebuilds exactly two children: running jobs, then site collections.
            Nodes.Clear();
            Nodes.Add(new SPRunningJobCollectionNode(_sharepointObject.RunningJobs));
            Nodes.Add(new SPSiteCollectionNode(_sharepointObject.Sites));
        }
    }
}
