/*
 * Shows a SharePoint folder as a tree node named after the folder; ShowChildren rebuilds its
 * children as nodes for the folder's property table, files and subfolders, plus its list item when
 * the folder belongs to a list.
 */
using System;
using Microsoft.SharePoint;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView {
    class SPFolderNode : SPTreeNodeBase<SPFolder> {
        public SPFolderNode(SPFolder o) : base(o) { 
            p_Init();
        }

        private void p_Init() {
            Text = _SharePointObject.Name;
        }
        #region IInteractiveTreeNode Members

        public override void ShowChildren() {
            Nodes.Clear();
            Nodes.Add(new HashtableNode(_SharePointObject.Properties));
            Nodes.Add(new SPFilesCollectionNode(_SharePointObject.Files));
            Nodes.Add(new SPFolderCollectionNode(_SharePointObject.SubFolders));
            // A folder whose ParentListId is the empty Guid has no parent list, so no list item
            // node is added.
            if(!_SharePointObject.ParentListId.Equals(Guid.Empty))
                Nodes.Add(new SPListItemNode(_SharePointObject.Item));
        }

        #endregion
    }
}
