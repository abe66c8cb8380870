/*
 * Shows an SPWeb as a tree node and, on expansion, fills it with one child node per facet of the
 * web: its properties, folders, fields, files, alerts, lists, templates, modules, roles, groups,
 * recycle bin and users. Every collection is read from the web when ShowChildren runs, not when
 * the node is built. The list is cleared and rebuilt in a fixed order each time, with the subwebs
 * always last.
 */
namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    using System;
    using System.Windows.Forms;

    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Workflow;

    using LiveEventLogListener.UI.Contols.TreeView;
    using LiveEventLogListener.SharePoint.UI.Controls.TreeView;

    internal class SPWebNode : SPTreeNodeBase<SPWeb> {

        public SPWebNode(SPWeb w)
            : base(w) {
            // A null or empty Title falls back to the web's Name.
            if (!String.IsNullOrEmpty(_SharePointObject.Title)) {
                Text = _SharePointObject.Title;
            }
            else {
                Text = _SharePointObject.Name;
            }
        }

        #region IInteractiveTreeNode Members

        public override void ShowChildren() {
            Nodes.Clear();

            Nodes.Add(new HashtableNode(_SharePointObject.AllProperties));
            Nodes.Add(new SPPropertyBagNode(_SharePointObject.Properties));
            Nodes.Add(new SPFolderCollectionNode(_SharePointObject.Folders));
            Nodes.Add(new SPFieldCollectionNode(_SharePointObject.Fields));
            Nodes.Add(new SPFilesCollectionNode(_SharePointObject.Files));
            Nodes.Add(new SPAlertCollectionNode(_SharePointObject.Alerts));
            Nodes.Add(new SPListCollectionNode(_SharePointObject.Lists));
            Nodes.Add(new SPListTemplateCollectionNode(_SharePointObject.ListTemplates));
            Nodes.Add(new SPModuleCollectionNode(_SharePointObject.Modules));
            Nodes.Add(new SPRoleCollectionNode(_SharePointObject.Roles));
            Nodes.Add(new SPGroupCollectionNode(_SharePointObject.Groups));
            Nodes.Add(new SPRecycleBinNodeCollectionNode(_SharePointObject.RecycleBin));
            // Three separate user collections come from Users, AllUsers and SiteUsers. Only the
            // last two get a caption here.
            Nodes.Add(new SPUserCollectionNode(_SharePointObject.Users, null));
            Nodes.Add(new SPUserCollectionNode(_SharePointObject.AllUsers, "All Users"));
            Nodes.Add(new SPUserCollectionNode(_SharePointObject.SiteUsers, "Site Users"));


            // Nodes.Add(string) returns the plain TreeNode it creates, which serves as a parent
            // for the three associated groups below.
            TreeNode n = Nodes.Add("Additional Group Information");

            SPGroupNode member = new SPGroupNode(_SharePointObject.AssociatedMemberGroup);
            SPGroupNode owner = new SPGroupNode(_SharePointObject.AssociatedOwnerGroup);
            SPGroupNode visitor = new SPGroupNode(_SharePointObject.AssociatedVisitorGroup);

            n.Nodes.Add(member);
            n.Nodes.Add(owner);
            n.Nodes.Add(visitor);


            Nodes.Add(new SPWebCollectionNode(_SharePointObject.Webs));
        }
        #endregion
    }
}
