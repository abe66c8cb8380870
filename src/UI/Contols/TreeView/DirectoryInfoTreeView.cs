/*
 * Shows one volume's folder tree and turns node selection into two events. Setting
 * SelectedDirectory clears the tree, adds the directory's root and walks the path one name at a
 * time, loading and expanding each level and taking the child whose name matches ignoring case,
 * then selects the deepest node reached. AfterSelect is raised for every selected directory node,
 * SelectedDirectoryChanged only when the full path differs from the last one held in _selected.
 * Subfolders of other nodes are loaded as they are expanded.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LiveEventLogListener.UI.Contols.TreeView
{
    /// <summary>
    /// A tree of folders built from DirectoryInfoTreeNode: the root of the selected directory's
    /// volume, opened down to the selected directory. Subfolders load as a node is expanded.
    /// </summary>
    public class DirectoryInfoTreeView : UserControl
    {
        #region events

        public event AfterSelectHandler AfterSelect;

        /// <summary>
        /// Occurs when the selected directory becomes another one.
        /// </summary>
        public event SelectedDirectoryChangedHandler SelectedDirectoryChanged;

        public delegate void AfterSelectHandler(object sender, AfterSelectEventArgs e);

        public delegate void SelectedDirectoryChangedHandler(object sender, SelectedDirectoryChangedEventArgs e);

        public class AfterSelectEventArgs : EventArgs
        {
            public readonly DirectoryInfoTreeNode Node;

            public AfterSelectEventArgs(DirectoryInfoTreeNode node)
            {
                Node = node;
            }
        }

        public class SelectedDirectoryChangedEventArgs : EventArgs
        {
            public readonly DirectoryInfo Directory;

            public SelectedDirectoryChangedEventArgs(DirectoryInfo directory)
            {
                Directory = directory;
            }
        }

        #endregion events

        private System.Windows.Forms.TreeView treeView1;
        /// <summary>
        /// Last directory reported by SelectedDirectoryChanged; written only in
        /// treeView1_AfterSelect and reset by the setter.
        /// </summary>
        private DirectoryInfo _selected;

        public DirectoryInfoTreeView()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.BeforeExpand += treeView1_BeforeExpand;
            this.treeView1.AfterSelect += treeView1_AfterSelect;
            this.Controls.Add(this.treeView1);
        }

        /// <summary>
        /// Gets or sets the directory selected in the tree; setting it rebuilds the tree from the
        /// directory's root, and null empties the tree.
        /// </summary>
        public DirectoryInfo SelectedDirectory
        {
            get { return _selected; }
            set
            {
                this.treeView1.BeginUpdate();
                this.treeView1.Nodes.Clear();
                // Cleared so the selection made below counts as a change even when it is the same
                // path as before.
                _selected = null;
                if (null != value)
                {
                    DirectoryInfoTreeNode node = new DirectoryInfoTreeNode(value.Root);
                    this.treeView1.Nodes.Add(node);
                    // For C:\Logs\App the root C:\ is 3 characters, leaving "Logs\App", which
                    // splits into "Logs" and "App"; empty entries are dropped, and the root itself
                    // gives no parts, so the root node is selected.
                    string[] parts = value.FullName.Substring(value.Root.FullName.Length).Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string part in parts)
                    {
                        // Each level is loaded and opened before its children are searched, so the
                        // path shows down to the target.
                        node.AddChildren();
                        node.Expand();
                        DirectoryInfoTreeNode child = null;
                        foreach (DirectoryInfoTreeNode n in node.Nodes)
                        {
                            // Ignoring case, a path given as c:\logs still finds the folder listed
                            // as Logs.
                            if (string.Equals(n.Directory.Name, part, StringComparison.OrdinalIgnoreCase))
                            {
                                child = n;
                                break;
                            }
                        }
                        if (null == child)
                        {
                            // A part with no matching child ends the walk, and the deepest match
                            // is selected instead, so SelectedDirectory can then return that
                            // ancestor rather than the value set.
                            break;
                        }
                        node = child;
                    }
                    // When the tree raises AfterSelect for this, the handler below sets _selected
                    // and raises the events.
                    this.treeView1.SelectedNode = node;
                }
                this.treeView1.EndUpdate();
            }
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            DirectoryInfoTreeNode node = e.Node as DirectoryInfoTreeNode;
            if (null != node)
            {
                // Subfolders are loaded only when a node is about to open.
                node.AddChildren();
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DirectoryInfoTreeNode node = e.Node as DirectoryInfoTreeNode;
            // Nodes of any other type raise neither event.
            if (null == node)
            {
                return;
            }
            if (null != AfterSelect)
            {
                AfterSelect(this, new AfterSelectEventArgs(node));
            }
            // The != on FullName is ordinal and case-sensitive, so C:\Logs after C:\logs still
            // counts as a change.
            if (null == _selected || _selected.FullName != node.Directory.FullName)
            {
                _selected = node.Directory;
                if (null != SelectedDirectoryChanged)
                {
                    SelectedDirectoryChanged(this, new SelectedDirectoryChangedEventArgs(_selected));
                }
            }
        }
    }
}
