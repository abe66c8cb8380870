/*
 * Represents a folder as a lazily expanded tree node. A node for a non-null directory starts with
 * one placeholder child so the tree shows an expand marker. The first AddChildren call swaps that
 * placeholder for one child node per subdirectory. A null directory yields a node labelled "Null"
 * with no children.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace LiveEventLogListener.UI.Contols.TreeView
{
    public class DirectoryInfoTreeNode:TreeNode
    {
        private const string IMAGE_KEY_FOLDER="folder_closed";
        private const string IMAGE_KEY_FOLDER_OPEN="folder_closed";
        protected DirectoryInfo _dir;
        /// <summary>
        /// Set on the first AddChildren call, so later calls return without reading the file system
        /// again.
        /// </summary>
        protected bool _AlreadyExpanded=false;

        public DirectoryInfoTreeNode(DirectoryInfo dir)
        {
            _dir=dir;
            if(null != _dir)
            {
                p_Init();
            }else
            {
                this.Text="Null";
            }
        }

        private void p_Init()
        {
            Text=_dir.Name;
            // The placeholder exists only to make the node expandable; showChildren removes it.
            Nodes.Add("placeholder");
            this.ImageKey=IMAGE_KEY_FOLDER;
            this.SelectedImageKey=IMAGE_KEY_FOLDER;
        }

        public void AddChildren()
        {
            if(!_AlreadyExpanded)
            {
                _AlreadyExpanded=true;
                showChildren();
            }else
            {
                return;
            }
        }

        private void showChildren()
        {
            // The placeholder is removed before listing, so a folder that cannot be read ends up
            // with no children at all.
            this.Nodes.Clear();
           
            try
            {
                foreach(DirectoryInfo d in _dir.GetDirectories())
                {
                    this.Nodes.Add(new DirectoryInfoTreeNode(d));
                }
            }catch(UnauthorizedAccessException)
            {
                this.BackColor=System.Drawing.Color.RosyBrown;
            }
        }        

        public DirectoryInfo Directory
        {
            get{return _dir;}
        }
    }
}
