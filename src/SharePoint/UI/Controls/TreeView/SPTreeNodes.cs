/*
 * Tree nodes that wrap SharePoint objects for browsing: each typed node passes its object to
 * SPTreeNodeBase, sets its label and image key in p_Init at construction, and fills its children
 * on demand in ShowChildren. Collection nodes turn each member into a node of the matching item
 * type, and item nodes add sub-collection or property nodes, so the tree grows one level per
 * ShowChildren call. Every ShowChildren clears Nodes first, so calling it again rebuilds the
 * children rather than duplicating them.
 */
using System.DirectoryServices;
using System.Windows.Forms;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint;
using LiveEventLogListener.UI.Contols.DirectoryServices;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.SharePoint.UI.Controls.TreeView
{
    internal class SPServersObjectModelCollectionNode : SPTreeNodeBase<System.Collections.ObjectModel.Collection<SPServer>>
    {
        public SPServersObjectModelCollectionNode(System.Collections.ObjectModel.Collection<SPServer> servers)
            : base(servers)
        { p_Init(); }

        void p_Init()
        {
            // The label shows the collection size read once at construction, e.g. three servers
            // give "Servers (3)"; it is not updated when ShowChildren later enumerates the
            // collection.
            Text = "Servers (" + _SharePointObject.Count.ToString() + ")";
            ImageKey = "SERVERS.GIF";
        }

        public System.Collections.ObjectModel.Collection<SPServer> Servers { get { return _SharePointObject; } }

        public override void ShowChildren()
        {
            // BeginUpdate and EndUpdate hold repainting while the children are rebuilt; TreeView
            // is only set once the node sits in a tree, so this must not be called on a detached
            // node.
            TreeView.BeginUpdate();
            Nodes.Clear();
            foreach (SPServer server in _SharePointObject)
            {
                Nodes.Add(new SPServerNode(server));
            }
            TreeView.EndUpdate();
        }
    }

    internal class SharePointTraceCategoryNode : TreeNode
    {
        public SharePointTraceCategoryNode(string categoryName)
        {
            Text = categoryName;
            p_Init();
        }

        void p_Init()
        {
            // Three fixed text children are added at construction, so the node shows as expandable
            // without any object behind it.
            Nodes.Add("Big");
            Nodes.Add("Medium");
            Nodes.Add("Small");
        }
    }

    internal class SPFolderCollectionNode : SPTreeNodeBase<SPFolderCollection>
    {
        public SPFolderCollectionNode(SPFolderCollection folders)
            : base(folders)
        { p_Init(); }

        void p_Init()
        {
            Text = "Folders" ;
            ImageKey = "folder";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach (SPFolder folder in _SharePointObject)
            {
                Nodes.Add(new SPFolderNode(folder));
            }
        }
    }

    internal class SPRoleNode : SPTreeNodeBase<SPRole>
    {
        public SPRoleNode(SPRole o)
            : base(o)
        { p_Init(); }

        void p_Init()
        {
            Text = _SharePointObject.Name;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            // A role's only child is a node for its user collection; the second constructor
            // argument is passed as null.
            Nodes.Add(new SPUserCollectionNode(_SharePointObject.Users, null));
        }
    }

    internal class SPModuleCollectionNode : SPTreeNodeBase<SPModuleCollection>
    {
        public SPModuleCollectionNode(SPModuleCollection modules)
            : base(modules)
        { p_Init(); }

        void p_Init()
        {
            Text = "Modules (" + _SharePointObject.Count.ToString() + ")";
            ImageKey = "folder";
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            foreach (SPModule module in _SharePointObject)
            {
                Nodes.Add(new SPModuleNode(module));
            }
        }                
    }

    internal class SPModuleNode : SPTreeNodeBase<SPModule>
    {
        public SPModuleNode(SPModule o)
            : base(o)
        { p_Init(); }

        void p_Init()
        {
            Text = _SharePointObject.Name;
        }

        public override void ShowChildren()
        {
            // Modules have no child level here; clearing still removes anything added earlier.
            Nodes.Clear();    
        }
    }

    internal class SPSolutionLanguagePackNode : SPTreeNodeBase<SPSolutionLanguagePack>
    {
        public SPSolutionLanguagePackNode(SPSolutionLanguagePack o)
            : base(o)
        { p_Init(); }

        void p_Init()
        {
            Text = _SharePointObject.DisplayName;
            ImageKey = "SPSALERT.GIF";
        }

        public override void ShowChildren()
        {
            TreeView.BeginUpdate();
            Nodes.Clear();
            // A single child exposes the language pack's Properties table through HashtableNode.
            Nodes.Add(new HashtableNode(_SharePointObject.Properties));
            TreeView.EndUpdate();
        }
    }

    internal class SPPersistedFileNode : SPTreeNodeBase<SPPersistedFile>
    {
        public SPPersistedFileNode(SPPersistedFile o)
            : base(o)
        { p_Init(); }

        void p_Init()
        {
            Text = _SharePointObject.Name;
        }

        public override void ShowChildren()
        {
            Nodes.Clear();
            Nodes.Add(new HashtableNode(_SharePointObject.Properties));
        }
    }
}
