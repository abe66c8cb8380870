using System;
using System.IO;
using System.Windows.Forms;
using LiveEventLogListener.FileSystem;
using LiveEventLogListener.UI.Contols.ListView;
using LiveEventLogListener.UI.Contols.TreeView;

namespace LiveEventLogListener.UI.Contols
{
    public partial class FileSystemInfoExplorer : UserControl
    {
        #region events

        /// <summary>
        /// Occurs when [selected file changed].
        /// </summary>
        public event FileSystemInfoListView.SelectedFileChangeHander SelectedFileChanged;

        /// <summary>
        /// Occurs when [selected directory changed].
        /// </summary>
        public event DirectoryInfoTreeView.SelectedDirectoryChangedHandler SelectedDirectoryChanged;

        #endregion events

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemInfoExplorer"/> class.
        /// </summary>
        public FileSystemInfoExplorer()
        {
            InitializeComponent();
        }

        #region properties
        /// <summary>
        /// Gets a value indicating whether [has selected directory].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [has selected directory]; otherwise, <c>false</c>.
        /// </value>
        public Boolean HasSelectedDirectory
        {
            // Derived from the tree view's selection; no separate state is kept.
            get 
            {
                return (null != this.SelectedDirectory); 
            }

        }

        /// <summary>
        /// Gets a value indicating whether [has selected file].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [has selected file]; otherwise, <c>false</c>.
        /// </value>
        public Boolean HasSelectedFile
        {
            get
            {
                // Derived from the list view's selection, read through SelectedFile.
                return (null != this.SelectedFile);
            }
        }

        /// <summary>
        /// Gets or sets the currently selected Directory in the tree view.
        /// </summary>
        /// <value>The selected directory.</value>
        public DirectoryInfo SelectedDirectory
        {
            get 
            {
                return directoryInfoTreeView1.SelectedDirectory;
            }
            set 
            {
                directoryInfoTreeView1.SelectedDirectory = value;
            }
        }

        /// <summary>
        /// Gets the file selected in the list view, or null.
        /// </summary>
        public FileInfo SelectedFile
        {
            get
            {
                return fileSystemInfoListView1.SelectedFile;
            }
        }
        #endregion
        #region methods
        
        /// <summary>
        /// Changes the machine.
        /// </summary>
        /// <param name="newMachineName">New name of the machine.</param>
        public void ChangeMachine(string newMachineName)
        {
            // Requires a selected directory. With none, SelectedDirectory is null and this line
            // throws.
            string fullPath = this.SelectedDirectory.FullName;
            RemoteFileSystemHelper fsh = new RemoteFileSystemHelper(newMachineName);
            // The same full path is looked up on newMachineName, and the result becomes the tree's
            // selection.
            this.SelectedDirectory = fsh.getDirectory(fullPath);
        }
        #endregion
        #region listeners

        private void directoryInfoTreeView1_AfterSelect(
                    object sender,
                    LiveEventLogListener.UI.Contols.TreeView.DirectoryInfoTreeView.AfterSelectEventArgs e)
        {
            // The list view shows the directory of the selected tree node, and Refresh reloads its
            // entries.
            this.fileSystemInfoListView1.Directory = e.Node.Directory;
            this.fileSystemInfoListView1.Refresh();
        }

        private void directoryInfoTreeView1_SelectedDirectoryChanged(
            object sender,
            LiveEventLogListener.UI.Contols.TreeView.DirectoryInfoTreeView.SelectedDirectoryChangedEventArgs e)
        {
            if (
                        null != SelectedDirectoryChanged
            )
            {
                // Re-raised with the original sender, so handlers receive the inner tree view
                // rather than this control.
                SelectedDirectoryChanged(sender, e);
            }
        }

        private void fileSystemInfoListView1_SelectedFileChanged(
            object sender, 
            LiveEventLogListener.UI.Contols.ListView.FileSystemInfoListView.SelectedFileChangedEventArgs e)
        {
            if (
                  null != SelectedFileChanged
            )
            {
                // Re-raised with the original sender, so handlers receive the inner list view
                // rather than this control.
                SelectedFileChanged(sender, e);
            }
        } 
        #endregion
    }
}
