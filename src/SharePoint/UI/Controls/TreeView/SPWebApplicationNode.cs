/*
 * Represents an SPWebApplication as a tree node labelled with its Name, or with its TypeName when
 * the name is null or empty. Its children are its running jobs, site collections and web.config
 * modifications.
 */
using System;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    class SPWebApplicationNode:SPTreeNodeBase<SPWebApplication>
    {
        public SPWebApplicationNode(SPWebApplication webapp):base(webapp)
        {
            this.p_Init();
        }

        private void p_Init()
        {
            if(!String.IsNullOrEmpty(_SharePointObject.Name))
            {
                Text=_SharePointObject.Name;
            }else
            {
                Text=_SharePointObject.TypeName;
            }
        }

        public override void ShowChildren()
        {
            // Clears first so repeated expansion rebuilds the three child nodes rather than
            // appending duplicates.
            Nodes.Clear();
            Nodes.Add(new SPRunningJobCollectionNode(_SharePointObject.RunningJobs));
            Nodes.Add(new SPSiteCollectionNode(_SharePointObject.Sites));
            Nodes.Add(new SPWebModificationCollectionNode(_SharePointObject.WebConfigModifications));
        }
    }
}
